/*
 * Runs a waffle iron that cooks one waffle at a time through stageCooking: 0 loaded or idle, 1
 * cooking, 2 ready, 3 burnt. CreateWaffle places batter and loads the timer, a click closes the
 * iron, and Update counts delayCook down to mark the waffle ready. A second click moves the waffle
 * into the first free slot of trayWaffle. Outside the tutorial, a ready waffle left until
 * delayCook reaches -10 burns and is released from the stove. The level 22 tutorial also advances
 * its step counter here and widens the collider on steps 2 and 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoveWaffle : MonoBehaviour {

	public int level;
	public Vector2 positionWaffleCook;
	public GameObject PrefebWaffle;
	public Sprite[] stoveSP = new Sprite[2];
	public float scalePlusFloat = 1.1f;
	public float setUpdelayCook;
	public float delayCook;

	public GameObject waffle;
	public bool haveWaffle;
	public int stageCooking;
	public TrayWaffle trayWaffle;
	Vector2 scalePlus;
	Vector2 scaleOrigin;

	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;
	SpriteRenderer sp;
	public AudioClip WaffleClose_Audio;
	public AudioClip WaffleReady_Audio;
	public AudioClip SomtumPlate_Audio;
	public AudioClip WaffleBurn_Audio;
	int coutAchivement;
	// UI
	public Image barTimeUi;
	float bar;
	float maxBar;
	float x;

	// Use this for initialization
	void Start () {
		SetUpStoveWaffle();
		// Both scales are captured once, so ScalePlus and ScaleReduce toggle between the starting
		// scale and 1.1 times it. For example, a starting scale of 2 becomes 2.2.
		scalePlus = new Vector2(transform.localScale.x * scalePlusFloat,transform.localScale.y * scalePlusFloat);
		scaleOrigin = new Vector2(transform.localScale.x,transform.localScale.y);
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
		sp = GetComponent<SpriteRenderer>();
	}

	public void ScalePlus(){
		transform.localScale = scalePlus;
	}

	public void ScaleReduce(){
		transform.localScale = scaleOrigin;
	}

	// Update is called once per frame
	void Update () {
		// haveWaffle just mirrors whether the waffle reference is set, recomputed each frame.
		if(waffle != null){
			haveWaffle = true;

		}else{
			haveWaffle = false;
		}

		if(!PauseMenuGame.pauseGame){
			switch(stageCooking){
			case 0: // nothing
				BarTime();
				break;

			case 1: // cooking
				BarTime();
				if(delayCook > 0){
					delayCook -= Time.deltaTime;

				}else if(delayCook < 0 || delayCook == 0){
					waffle.GetComponent<IcepopWaffle>().stageWaffle = 1;
					stageCooking = 2;
					IcePopSoundManager.Instance.PlaysoundFX(WaffleReady_Audio, 2f);
					waffle.GetComponent<SpriteRenderer>().enabled = true;
					waffle.GetComponent<IcepopWaffle>().spElement.enabled = true;
					if(coreGame.tutorial && coreGame.level == 22 && !coreGame.endGame && coreTutorial.countTutorial == 3){
						coreTutorial.countTutorial++;
					}

					// Plus Achivement
					if(coutAchivement == 0){
						if(PlayerPrefs.GetInt("noMake100Waffle") < 100 && PlayerPrefs.GetInt("make100Waffle") == 0){
							int valua = PlayerPrefs.GetInt("noMake100Waffle");
							valua++;
							PlayerPrefs.SetInt("noMake100Waffle",valua);
							coutAchivement = 1;
						}
					}
				}
				break;

			case 2: // complete
				if(!coreGame.tutorial){
					// The countdown continues from its value at readiness (0 or a little below)
					// down to -10, giving roughly 10 seconds to collect the waffle before it
					// burns.
					if(delayCook > -10){
						delayCook -= Time.deltaTime;

					}else{
						waffle.GetComponent<IcepopWaffle>().stageWaffle = 2;
						stageCooking = 3;
						IcePopSoundManager.Instance.PlaysoundFX(WaffleBurn_Audio, 2f);
						waffle.GetComponent<SpriteRenderer>().enabled = true;
						waffle.GetComponent<IcepopWaffle>().spElement.enabled = true;
						waffle.GetComponent<IcepopWaffle>().startTray = new Vector2(waffle.transform.localPosition.x,waffle.transform.localPosition.y);
						// Layer 0 and the null reference hand the burnt waffle off as a separate
						// object at its current spot, recorded in startTray. The stove keeps
						// stageCooking 3.
						waffle.layer = 0;
						waffle = null;
						coutAchivement = 0;
					}
				}
				break;
			}
		}

		// stoveSP is indexed by stageCooking, so it needs an entry for every stage the stove
		// reaches.
		sp.sprite = stoveSP[stageCooking];

		// tutorial
		if(coreGame.tutorial){
			if(coreGame.level == 22){
				if(coreTutorial.countTutorial == 2){
					GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f,-0.8f);
					GetComponent<BoxCollider2D>().size = new Vector2(4.6f,4.8f);

				}else if(coreTutorial.countTutorial == 4){
					GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f,-0.8f);
					GetComponent<BoxCollider2D>().size = new Vector2(4.6f,4.8f);

				}else{
					GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f, 0);
					GetComponent<BoxCollider2D>().size = new Vector2(2.2f,3.2f);
				}

			}

		}else{
			GetComponent<BoxCollider2D>().offset = new Vector2(-0.05f, 0);
			GetComponent<BoxCollider2D>().size = new Vector2(2.2f,3.2f);
		}
	}

	/// <summary>
	/// Higher saved levels cook faster: 9, 8, 7 and 5 seconds. Other values keep the inspector
	/// setUpdelayCook.
	/// </summary>
	void SetUpStoveWaffle(){
		level = PlayerPrefs.GetInt("LevelStoveWaffleIcePop");
		switch (level) {
		case 0:
			setUpdelayCook = 9;
			break;

		case 1:
			setUpdelayCook = 8;
			break;

		case 2:
			setUpdelayCook = 7;
			break;

		case 3:
			setUpdelayCook = 5;
			break;
		}
	}
		
	void OnMouseDown(){
		if(!PauseMenuGame.pauseGame){
			if(haveWaffle && stageCooking == 0){
				stageCooking = 1;
				waffle.GetComponent<SpriteRenderer>().enabled = false;
				waffle.GetComponent<IcepopWaffle>().spElement.enabled = false;
				IcePopSoundManager.Instance.PlaysoundFX(WaffleClose_Audio, 3f);

				if(coreGame.tutorial && coreGame.level == 22 && !coreGame.endGame && coreTutorial.countTutorial == 2){
					coreTutorial.countTutorial += 1;
				}

			}else if(haveWaffle && stageCooking == 2){
				// Setting o to the length ends the loop after the first empty slot. If the tray is
				// full, nothing changes and the waffle stays ready and can still burn.
				for(int o = 0; o < trayWaffle.waffleInTray.Length;o++){
					if(trayWaffle.waffleInTray[o] == null){
						IcePopSoundManager.Instance.PlaysoundFX(SomtumPlate_Audio, 3f);
						trayWaffle.waffleInTray[o] = waffle;
						waffle.transform.localPosition = trayWaffle.positionWaffle[o];
						waffle.GetComponent<IcepopWaffle>().startTray = new Vector2(waffle.transform.localPosition.x, waffle.transform.localPosition.y);
						waffle.transform.localScale = new Vector3(0.35f,0.35f,1);
						waffle.layer = 0;
						waffle = null;
						stageCooking = 0;
						o = trayWaffle.waffleInTray.Length;
						coutAchivement = 0;

						if(coreGame.tutorial && coreGame.level == 22 && !coreGame.endGame && coreTutorial.countTutorial == 4){
							coreTutorial.countTutorial += 1;
						}
					}
				}

			}
		}
	}


	public void CreateWaffle(){
		if(!haveWaffle){
			waffle = Instantiate (PrefebWaffle, transform.position, Quaternion.identity);
			waffle.transform.localPosition = new Vector2(transform.position.x + 0.05f,transform.position.y - 0.44f);
			// Layer 2 is Unity's Ignore Raycast layer, so clicks pass through the raw waffle to
			// the stove.
			waffle.layer = 2;
			waffle.GetComponent<IcepopWaffle>().stoveScript = GetComponent<StoveWaffle>();

			if(coreGame.tutorial){
				// The tutorial always uses a fixed 3 second cook.
				delayCook = 3;

			}else{
				delayCook = setUpdelayCook;
			}

			stageCooking = 0;
		}


	}

	/// <summary>
	/// x cancels out, so the fill equals delayCook divided by setUpdelayCook. For example, 2 s left
	/// of 8 gives 0.25, and a 3 s tutorial cook with a 9 s setup starts at one third. BarTime runs
	/// only in stages 0 and 1, so negative times are never drawn.
	/// </summary>
	void BarTime(){
		x = 100 / setUpdelayCook;
		maxBar = setUpdelayCook * x;
		bar = delayCook * x;
		float y = bar / maxBar;
		barTimeUi.fillAmount = y;
	}


}
