/*
 * Fries the roti once hasRotiInPan is set, and forwards drag input to it. Update counts
 * delayFryRoti down from 8, switching to sprite 2 below 7, sprite 3 below 0, and sprite 4 with
 * fryRoti false at -10.
 */
using UnityEngine;

public class RotiPan : MonoBehaviour {

	public bool hasRotiInPan = false , fryRoti = false;
	public RotiDrag rotiDrag;
	public float delayFryRoti;
	// Use this for initialization
	void Start () {
		hasRotiInPan = false;
		delayFryRoti = 8f;
	}
	
	// Update is called once per frame
	void Update () {
		if(hasRotiInPan){
			// Example: starting at 8, sprite 2 appears after 1 second, sprite 3 after 8 and sprite
			// 4 after 18.
			if(delayFryRoti > -10f){
				delayFryRoti -= Time.deltaTime;
				fryRoti = true;
				if(delayFryRoti < 7f && delayFryRoti >0f){
					if(rotiDrag.GetComponent<SpriteRenderer>().sprite != rotiDrag.rotiDragSP[2]){
						rotiDrag.SetSpriteRoti(2);
					}
				}else if(delayFryRoti< 0f && delayFryRoti > -10f){
					if(rotiDrag.GetComponent<SpriteRenderer>().sprite != rotiDrag.rotiDragSP[3]){
						rotiDrag.SetSpriteRoti(3);
					}
				}


			}else{
				if(rotiDrag.GetComponent<SpriteRenderer>().sprite != rotiDrag.rotiDragSP[4]){
					rotiDrag.SetSpriteRoti(4);
				}				
				fryRoti = false;
			}

		}
	}

	public void OnMouseDrag(){
		if(rotiDrag.candrag){
			rotiDrag.OnMouseDrag();
		}
	}

	public void OnMouseUp(){
		if(rotiDrag.candrag){
			rotiDrag.OnMouseUp();
		}
	}
}
