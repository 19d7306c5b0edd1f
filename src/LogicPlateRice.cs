/*
 * Spawns an empty rice dish on the first unlocked, empty plate slot when this object is clicked.
 * Start reads upgrade levels from PlayerPrefs, collects up to three child TrayCurryRice slots and
 * unlocks the first `level` of them. OnMouseDown then scans those slots in order. Update sets
 * canTouch and, on tutorial level 1, enlarges the collider during tutorial step 1.
 */
using UnityEngine;

public class LogicPlateRice : MonoBehaviour
{
	public GameObject prefebDish;
	public int levelPlat;
	public int levelRice;
	public int level;
	public int riceLevel;
	public GameObject[] Trays;
	int coutTray;
	bool canTouch;
	CoreGameManagerCurryRice coreGame;
	CoreTutorialCurryRice coreTutorial;
	public AudioClip PlatePlace_Audio;
	int countTutorial;

	public PotRice potRice;
	// Use this for initialization
	void Start () {
		SetUpLogicTray ();
		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice> ();
		coreTutorial = GameObject.Find ("CounterCoreGame").GetComponent<CoreTutorialCurryRice> ();
	}

	void Update()
	{
		if (!coreGame.tutorial) {
			canTouch = true;
		} else if (coreGame.tutorial){
			// Only tutorial level 1 restricts clicks (until endGame) and resizes the collider.
			// Other levels always allow clicks.
			switch (coreGame.level) 
			{
			case 1:
			{
				if(!coreGame.endGame){
					canTouch = true;
				}else{
					canTouch = false;
				}
				if(coreTutorial.countTutorial == 1)
				{
					GetComponent<BoxCollider2D>().offset= new Vector2 (0f,-0.05f);
					GetComponent<BoxCollider2D>().size= new Vector2 (3.3f,3.3f);
				}else
				{
					GetComponent<BoxCollider2D>().offset= new Vector2 (0f,-0.15f);
					GetComponent<BoxCollider2D>().size= new Vector2 (1.85f,1.35f);
				}
				
				break;
			}
			default:
			{
				canTouch = true;
				break;
			}
			}
		}

	}

	void SetUpLogicTray()
	{
		levelPlat = PlayerPrefs.GetInt ("LevelTrayCurryRice");

		// Values 0, 1 and 2 unlock 1, 2 and 3 slots. Any other value leaves level at 0, so no slot
		// unlocks and clicks spawn nothing.
		switch (levelPlat) 
		{
		case 0:
		{
			level = 1;
			break;
		}
		case 1:
		{
			level = 2;
			break;
		}
		case 2:
		{
			level = 3;
			break;
		}
		}

		levelRice = PlayerPrefs.GetInt ("LevelRiceCurryRice");
		// Only rice upgrade 3 sets riceLevel. Otherwise new dishes start without rice and need the
		// pot.
		switch (levelRice) 
		{
		case 3:
		{
			riceLevel = 3;
			break;
		}
		}

		coutTray = transform.childCount;
		
		Trays = new GameObject[coutTray];
		int i = 0;
		// Only the first three children are stored. Trays is sized by childCount, so any further
		// entries stay null, and level must not exceed the number of stored slots.
		Transform[] s = new Transform[gameObject.transform.childCount];
		foreach (Transform child in transform){
			if(i < 3)
			{
				s[i] = child;
				Trays[i] = s[i].gameObject;
				i++;
			}
			
		}
		for (int t = 0; t < level; t++) 
		{
			Trays[t].GetComponent<TrayCurryRice>().lockTray = false;
			Trays[t].GetComponent<TrayCurryRice>().SetUpTrayLock();
		}
		

		
	}
	
	void OnMouseDown()
	{
		if(!PauseMenuGame.pauseGame && canTouch)
		{
			for (int i = 0; i < level; i++) 
			{
				if(!Trays[i].GetComponent<TrayCurryRice>().lockTray && !Trays[i].GetComponent<TrayCurryRice>().haveDish)
				{
					RadkhaoSoundManager.Instance.PlaysoundFX (PlatePlace_Audio, 4);
					
					// The dish is placed at the slot's world position plus 0.02 in x and 0.32 in
					// y. That same spot becomes the dish's return position.
					GameObject cup = Instantiate (prefebDish, transform.position, Quaternion.identity) as GameObject;
					
					// set postion from transform of obj
					cup.transform.localPosition = new Vector2 (Trays [i].transform.position.x + 0.02f, Trays [i].transform.position.y + 0.32f);
					
					// set variable on third cs
					cup.GetComponent<DishRice> ().startVector = cup.transform.localPosition;
					
					switch (riceLevel) 
					{
					case 3:
					{
						cup.GetComponent<DishRice>().rice = 1;
						break;
					}
					}
					
					
					// Setting i to level ends the loop, so one click places at most one dish, in
					// the lowest free slot.
					i = level;
					
					if(coreGame.tutorial && coreGame.level == 1 && !coreGame.endGame)
					{
						if(countTutorial == 0 && coreTutorial.countTutorial == 1)
						{
							coreTutorial.countTutorial+=1;
							countTutorial = 1;
						}
					}
				}
			}
			
			
		}

	}
}
