/*
 * Kneads dough on the first click and moves it to the pan on a later one. While KneadFlour is set,
 * a 2 second countdown eases the dough circle toward scale 0.6 and then sets hasRoti. A click with
 * the pan empty then hides the circle, fills the pan and sets its roti to sprite 1.
 */
using UnityEngine;

public class StorageRoti : MonoBehaviour {

	public Transform RotiCircleTrans;
	public bool hasRoti = false , KneadFlour = false;
	public float delayKneadFlour;
	public RotiPan panroti;

	// Use this for initialization
	void Start () {
		hasRoti = false;
		KneadFlour = false;
		delayKneadFlour = 2f;
	}
	
	// Update is called once per frame
	void Update () {
		if(KneadFlour){
			if(delayKneadFlour > 0){
				delayKneadFlour -= Time.deltaTime;
				RotiCircleTrans.transform.localScale = Vector3.Lerp(RotiCircleTrans.transform.localScale , new Vector2(0.6f,0.6f) , Time.deltaTime*2);
			}else{
				KneadFlour = false;
				hasRoti = true;
				delayKneadFlour = 2f;
			}
		}
		

	}

	void OnMouseDown(){
		if(!hasRoti && !KneadFlour){
			KneadFlour = true;
		}else if (hasRoti && !panroti.hasRotiInPan){
				KneadFlour = false;
				hasRoti = false;
			RotiCircleTrans.transform.localScale = new Vector2(0f,0f);
			panroti.hasRotiInPan = true;
			panroti.rotiDrag.SetSpriteRoti(1);
		}
	}
}
