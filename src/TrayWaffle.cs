/*
 * Holds the slots where StoveWaffle places finished waffles: it fills waffleInTray and reads
 * positionWaffle. The slot count comes from the saved "LevelTrayWaffleIcePop": 1, 2 or 3. Slots
 * are built 0.2 s after Start by moving prefeb and cloning it as extra markers under the tray.
 * Below game level 22, the tray is set to layer 0 and a click shows the unlock prompt.
 */
using UnityEngine;

public class TrayWaffle : MonoBehaviour {

	public int level;
	public Vector2[] positionWaffle;
	public GameObject[] waffleInTray;
	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;
	public GameObject prefeb;

	// Use this for initialization
	void Start () {
		// Until SetUp runs 0.2 s later, both arrays keep their inspector contents.
		Invoke("SetUp",0.2f);
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();

		if(coreGame.level < 22){
			gameObject.layer = 0;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void SetUp(){
		level = PlayerPrefs.GetInt("LevelTrayWaffleIcePop");
		switch(level){
		case 0: 
			positionWaffle = new Vector2[1];
			waffleInTray = new GameObject[1];
			// At level 0, the single marker is placed on the tray's own world position.
			prefeb.transform.position = new Vector2(transform.position.x,transform.position.y);
			positionWaffle[0] = new Vector2(prefeb.transform.position.x,prefeb.transform.position.y);
			break;

		case 1:
			positionWaffle = new Vector2[2];
			waffleInTray = new GameObject[2];
			// The existing marker moves to local x -1.8 and the clone sits at 0, so slots are 1.8
			// apart in the tray's space. Clones get scale (1.2, 3, 1) after parenting.
			prefeb.transform.localPosition = new Vector3(-1.8f,0,0);
			GameObject instant1 = Instantiate(prefeb,transform.position,Quaternion.identity)as GameObject;
			instant1.transform.SetParent(gameObject.transform);
			instant1.transform.localScale = new Vector3(1.2f,3,1);
			instant1.transform.localPosition = new Vector3(0,0,0);
			// Slots are stored as world positions. StoveWaffle writes them to a waffle's
			// localPosition, which matches world space because waffles are instantiated without a
			// parent.
			positionWaffle[0] = new Vector2(prefeb.transform.position.x,prefeb.transform.position.y);
			positionWaffle[1] = new Vector2(instant1.transform.position.x,instant1.transform.position.y);
			break;

		case 2:
			positionWaffle = new Vector2[3];
			waffleInTray = new GameObject[3];
			// At level 2, the three markers sit at local x -3.6, -1.8 and 0.
			prefeb.transform.localPosition = new Vector3(-3.6f,0,0);
			GameObject instant2 = Instantiate(prefeb,transform.position,Quaternion.identity)as GameObject;
			instant2.transform.SetParent(gameObject.transform);
			instant2.transform.localScale = new Vector3(1.2f,3,1);
			instant2.transform.localPosition = new Vector3(-1.8f,0,0);
			GameObject instant3 = Instantiate(prefeb,transform.position,Quaternion.identity)as GameObject;
			instant3.transform.SetParent(gameObject.transform);
			instant3.transform.localScale = new Vector3(1.2f,3,1);
			instant3.transform.localPosition = new Vector3(0,0,0);
			positionWaffle[0] = new Vector2(prefeb.transform.position.x,prefeb.transform.position.y);
			positionWaffle[1] = new Vector2(instant2.transform.position.x,instant2.transform.position.y);
			positionWaffle[2] = new Vector2(instant3.transform.position.x,instant3.transform.position.y);
			break;
		}
	}

	void OnMouseDown(){
		if(!PauseMenuGame.pauseGame){
			// Clicks do something only below level 22 and outside the tutorial.
			if(coreGame.level < 22){
				if(!coreGame.tutorial){
					coreGame.ShowUnlockNextLevel(4);
				}
			}
		}
	}
}
