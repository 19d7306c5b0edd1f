/*
 * A tray that, once unlocked, claims the first bowl touching it that has no tray yet, linking the
 * tray and bowl both ways; haveDish follows whether a bowl is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrayIcePop : MonoBehaviour {
	
	public bool lockTray=true;
	public bool haveDish;

	private GameObject lockIcon;
	
	public GameObject bowl;

    void Start(){

    }
 
    void Update () {
		
		if(bowl==null){
			haveDish=false;
		}

		if(bowl!=null){
			haveDish=true;
		}
	}

	/// <summary>
	/// Takes the first child as the lock icon and hides it when the tray is unlocked.
	/// </summary>
	public void SetUpTrayLock(){
		int a=0;
		foreach(Transform child in transform){
			if(a==0){
				lockIcon=child.gameObject;
				a++;
			}else{
				break;
			}
		}
		if(!lockTray){
			lockIcon.SetActive(false);
		}

		haveDish=false;
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag=="BowlIcePop"&&!lockTray&&other.gameObject.GetComponent<BowlIcePop>().tray==null&&bowl==null){
			haveDish=true;
			bowl=other.gameObject;
			bowl.GetComponent<BowlIcePop>().tray=gameObject;
		}
	}

	void OnTriggerStay2D(Collider2D other) {
		if(other.gameObject.tag=="BowlIcePop"&&!lockTray&&other.gameObject.GetComponent<BowlIcePop>().tray==null&&bowl==null){
			haveDish=true;
			bowl=other.gameObject;
			bowl.GetComponent<BowlIcePop>().tray=gameObject;
		}
	}
}
