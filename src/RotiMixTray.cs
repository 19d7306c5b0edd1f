/*
 * Tracks whether the mixing tray holds a roti and creates one from a RotiDrag dropped on it.
 * Trigger callbacks remember the first overlapping object named RotiDrag and allow placing when it
 * is not at stateRoti 4 and the tray is empty; leaving clears both. CreateRoti spawns the prefab,
 * copies the egg and banana flags, links it to this tray and shrinks the collider to zero.
 */
using UnityEngine;

public class RotiMixTray : MonoBehaviour {

	public RotiDrag roti;
	public GameObject rotiPrefab;
	public bool hasRoti = false;

	// Use this for initialization
	void Start () {
		hasRoti = false;	
	}

	public void CreateRoti(){
		if(!hasRoti){
			hasRoti = true;
			GameObject newRoti =  Instantiate(rotiPrefab,transform.position,Quaternion.identity);
			// The clone has no parent, so this local position is also its world position.
			newRoti.transform.localPosition =new Vector2(1.8f, -0.28f);
			if(roti.hasEgg){
				newRoti.transform.GetComponent<RotiMixDrag>().hasEgg = true;
			}
			if(roti.hasBanana){
				newRoti.transform.GetComponent<RotiMixDrag>().hasBanana = true;
			}
			newRoti.transform.GetComponent<RotiMixDrag>().rotiMixTray = transform.GetComponent<RotiMixTray>();

			GetComponent<BoxCollider2D>().size = new Vector2(0f,0f);
		}
	}



	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name == "RotiDrag"){
			if(roti == null){
				roti = other.gameObject.GetComponent<RotiDrag>();
				if(roti.stateRoti != 4 && !hasRoti){
					roti.canPlaceMixTray = true;
				}
			}
		}
	}

	void OnTriggerStay2D(Collider2D other){
		if(other.gameObject.name == "RotiDrag"){
			if(roti == null){
				roti = other.gameObject.GetComponent<RotiDrag>();
				if(roti.stateRoti != 4 && !hasRoti){
					roti.canPlaceMixTray = true;
				}
			}
		}
	}


	void OnTriggerExit2D(Collider2D other){
		if(other.gameObject.name == "RotiDrag"){
			if(roti != null){
				roti.canPlaceMixTray = false;
				roti = null;
			}
		}
	}
}
