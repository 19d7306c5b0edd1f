/*
 * Keeps a saved count of how many times a bowl can still be used, and drives the bowl sprite, the
 * ice pop's size and a collider from it. Start finds the core game manager, then SetUp binds the
 * first two children, reads the saved level, picks the capacity and loads or seeds the count in
 * PlayerPrefs under keys built from playerPrefNameIcePop. Each frame Update saves the count, reads
 * the linked UI bar's fill and picks one of four scale and position pairs for the ice pop.
 * UseTimeTray spends one use, and RefillCall charges stage money and counts back up over time.
 * Mouse drags and releases reach the child drag component only once the flavor's unlock level is
 * reached.
 */
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogicIcePopBowl : MonoBehaviour {

	public IcePopBowlDrag icepopDrag;
	
	/// <summary>
	/// Indexed by the saved level, so it needs an entry for every level SetUp can read.
	/// </summary>
	public Sprite[] bowlIcePopSP = new Sprite[4];
	/// <summary>
	/// Paired entry by entry with scaleIcepop; Update picks index 0 for the fullest bar and 3 for
	/// nearly empty.
	/// </summary>
	public Vector3[] positonIcepop = new Vector3[4];
	public Vector3[] scaleIcepop = new Vector3[4];
	
	public string playerPrefNameIcePop;
	
	public bool refill;
	
	public int setUpTimeToUse;
	/// <summary>
	/// Uses left: UseTimeTray lowers it, Refill raises it back to setUpTimeToUse, and Update saves
	/// it each unpaused frame.
	/// </summary>
	public int timeToUse;
	
	public string levelIcePop;
	public string firstTime;
	public string timeToUsePlayerPref;
	
	public SpriteRenderer bowl;
	public SpriteRenderer icePop;
	
	public int level;
	public UiIcePopState uiIcePopState;
	
	private CoreGameManagerIcePop coreGame;
	private CoreTutorialIcePop coreTutorial;

	/// <summary>
	/// Last fill read from the UI bar; it keeps its old value while the UI is missing or inactive.
	/// </summary>
	public float amountBar;
	
    void Start(){

    	// The manager object may be absent, leaving coreGame and coreTutorial null; Update then
    	// skips the collider changes.
    	if(GameObject.Find("CounterCoreGame")!=null){
            coreGame=GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
            coreTutorial=coreGame.GetComponent<CoreTutorialIcePop>();
    	}

   		SetUp();
    }

    void SetUp () {

		bowl=GetComponent<SpriteRenderer>();
		int a=0;
			// Children are matched by order: the first holds the drag component, which is pointed
			// back at this bowl, and the second is the ice pop sprite. Any later children are
			// ignored.
			foreach(Transform child in transform){
				
				switch(a){

					case 0:
						icepopDrag=child.gameObject.GetComponent<IcePopBowlDrag>();
						icepopDrag.bowlOnDrag=gameObject.GetComponent<LogicIcePopBowl>();
					break;

					case 1:
						icePop=child.gameObject.GetComponent<SpriteRenderer>();
					break;
				}
				
				a++;
			}

		// All three keys derive from playerPrefNameIcePop, so bowls with the same name share saved
		// state.
		levelIcePop="Level"+playerPrefNameIcePop+"IcePop";
		firstTime="FirstTime"+playerPrefNameIcePop;
		timeToUsePlayerPref="TimeToUse"+playerPrefNameIcePop;	

		// A missing key reads as 0, so a new save starts at level 0 with 10 uses. A level above 3
		// leaves setUpTimeToUse at its previous value.
		level=PlayerPrefs.GetInt(levelIcePop);

		switch(level){
			case 0:
				setUpTimeToUse=10;
			break;	

			case 1:
				setUpTimeToUse=12;
			break;	

			case 2:
				setUpTimeToUse=15;
			break;	
			case 3:
				setUpTimeToUse=20;
			break;	
		}

		// The first-time flag stays 0 until set here, so the first run starts at full capacity and
		// saves it. Later runs restore the saved count, even if the level and capacity changed in
		// between.
		if(PlayerPrefs.GetInt(firstTime)==0){
			timeToUse=setUpTimeToUse;	
			PlayerPrefs.SetInt(firstTime,1);
			PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
		}else{
			timeToUse=PlayerPrefs.GetInt(timeToUsePlayerPref);
		}

		bowl.sprite=bowlIcePopSP[level];
		refill=false;

		if(uiIcePopState!=null)uiIcePopState.SetUpUi(level);

    }
	
	void Update () {
		// The count is saved only while unpaused and once the first-time flag exists.
		if(!PauseMenuGame.pauseGame){
			if(PlayerPrefs.GetInt(firstTime)==1){
				PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
			}
		}

		if(uiIcePopState!=null&&uiIcePopState.gameObject.activeSelf){
			amountBar=uiIcePopState.barStateUse.GetComponent<Image>().fillAmount;
		}

		// Example: a fill of 0.55 falls in the 0.5 to 0.7 band and uses entry 1. A fill of 0 or
		// less hides the pop by scaling x and y to zero.
		if(amountBar>=0.7f){
			icePop.transform.localScale=scaleIcepop[0];
			icePop.transform.localPosition=positonIcepop[0];
		}else if(amountBar>=0.5f&&amountBar<0.7f){
			icePop.transform.localScale=scaleIcepop[1];
			icePop.transform.localPosition=positonIcepop[1];
		}else if(amountBar>=0.3f&&amountBar<0.5f){
			icePop.transform.localScale=scaleIcepop[2];
			icePop.transform.localPosition=positonIcepop[2];
		}else if(amountBar<0.3f&&amountBar>0f){
			icePop.transform.localScale=scaleIcepop[3];
			icePop.transform.localPosition=positonIcepop[3];
		}else if(amountBar<=0){
			icePop.transform.localScale=new Vector3(0,0,1);
			icePop.transform.localPosition=positonIcepop[3];
		}

		// Only the bowl named IcePop_Bowl_1 changes its collider. It gets a large 5.6 box at
		// tutorial step 4 of level 1 and the normal 2.1 by 1.3 box otherwise. During tutorials at
		// other levels the collider is left as it is.
		if(transform.name=="IcePop_Bowl_1"&&coreGame!=null){
			if(coreGame.tutorial){
				if(coreGame.level==1){
					if(coreTutorial.countTutorial==4){
						GetComponent<BoxCollider2D>().offset=new Vector2(0,0.3f);
						GetComponent<BoxCollider2D>().size=new Vector2(5.6f,5.6f);
					}else{
						GetComponent<BoxCollider2D>().offset=new Vector2(0,0.4f);
						GetComponent<BoxCollider2D>().size=new Vector2(2.1f,1.3f);
					}
				}
			}else{
				GetComponent<BoxCollider2D>().offset=new Vector2(0,0.4f);
				GetComponent<BoxCollider2D>().size=new Vector2(2.1f,1.3f);
			}
		}

	}
	
    /// <summary>
    /// BlueJelly, CrispyWater and Corn unlock at game levels 3, 11 and 19. Below that level a drag
    /// is not forwarded, and outside the tutorial it opens the unlock prompt.
    /// </summary>
    void OnMouseDrag(){
    	switch(playerPrefNameIcePop){
    		case "BlueJelly":
    			if(coreGame.level<3){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(0);	
    			}else{
    				icepopDrag.OnMouseDrag();
    			}
    		break;

    		case "CrispyWater":
    			if(coreGame.level<11){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(0);	
    			}else{
    				icepopDrag.OnMouseDrag();
    			}
    		break;

    		case "Corn":
    			if(coreGame.level<19){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(0);
    			}else{
    				icepopDrag.OnMouseDrag();
    			}
    		break;

    		default:
    			icepopDrag.OnMouseDrag();
    		break;
    	}
    }
    
    /// <summary>
    /// Applies the same unlock gate as OnMouseDrag, forwarding the release instead.
    /// </summary>
    void OnMouseUp(){
    	switch(playerPrefNameIcePop){
    		case "BlueJelly":
    			if(coreGame.level<3){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(0);	
    			}else{
    				icepopDrag.OnMouseUp();
    			}
    		break;

    		case "CrispyWater":
    			if(coreGame.level<11){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(0);	
    			}else{
    				icepopDrag.OnMouseUp();
    			}
    		break;

    		case "Corn":
    			if(coreGame.level<19){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(0);	
    			}else{
    				icepopDrag.OnMouseUp();
    			}
    		break;

    		default:
    			icepopDrag.OnMouseUp();
    		break;
    	}
    }

    /// <summary>
    /// Restores full capacity and saves it straight away, whatever the pause state or first-time
    /// flag.
    /// </summary>
    public void EndFinishedRefillEndGame(){
		timeToUse=setUpTimeToUse;
		PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
    }


	public void UseTimeTray(){
		timeToUse--;
		// Saved here only once the first-time flag exists; Update saves it again each frame.
		if(PlayerPrefs.GetInt(firstTime)==1){
			PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
		}
	}

	public void RefillCall(){
		StartCoroutine("Refill");
	}
	
	/// <summary>
	/// Takes 10 from the stage money first. It then adds uses every 1.5 seconds in steps of level
	/// plus one, with smaller steps near the end so it lands exactly on capacity. Example: level 2
	/// from 9 of 15 goes to 12, then 15.
	/// </summary>
	IEnumerator Refill(){

		CoreGameManagerIcePop.moneyTotalInStage-=10;

		// UiIcePopState reads refill to blink its panel and to stop the empty pulse while
		// counting.
		refill=true;
		switch(PlayerPrefs.GetInt(levelIcePop)){
			case 0:
				while(timeToUse<setUpTimeToUse){
					timeToUse++;
					yield return new WaitForSeconds(1.5f);	
				}
			break;	

			case 1:
				while(timeToUse<setUpTimeToUse){
					if(setUpTimeToUse-timeToUse>=2){
						timeToUse+=2;
					}else{
						timeToUse+=1;
					}
					yield return new WaitForSeconds(1.5f);	
				}
			break;	

			case 2:
				while(timeToUse<setUpTimeToUse){
					if(setUpTimeToUse-timeToUse>=3){
						timeToUse+=3;
					}else if(setUpTimeToUse-timeToUse==2){
						timeToUse+=2;
					}else{
						timeToUse+=1;
					}
					yield return new WaitForSeconds(1.5f);	
				}
			break;	
			case 3:
				while(timeToUse<setUpTimeToUse){
					if(setUpTimeToUse-timeToUse>=4){
						timeToUse+=4;
					}else if(setUpTimeToUse-timeToUse==3){
						timeToUse+=3;
					}else if(setUpTimeToUse-timeToUse==2){
						timeToUse+=2;
					}else{
						timeToUse+=1;
					}
					yield return new WaitForSeconds(1.5f);	
				}
			break;	

		}

		// refill is cleared only when the count ends exactly at capacity.
		if(timeToUse==setUpTimeToUse){
			print("stop");
			refill=false;
			yield return null;
		}
	}

	public void CallBring(){
		StartCoroutine("Bring");
	}

	/// <summary>
	/// Blinks the bowl and ice pop off and on twice, starting 2.6 seconds after the call and ending
	/// visible.
	/// </summary>
	IEnumerator Bring(){
		yield return new WaitForSeconds(2.6f);
		bowl.enabled=false;
		icePop.enabled=false;
		yield return new WaitForSeconds(0.5f);
		bowl.enabled=true;
		icePop.enabled=true;
		yield return new WaitForSeconds(0.5f);
		bowl.enabled=false;
		icePop.enabled=false;
		yield return new WaitForSeconds(0.5f);
		bowl.enabled=true;
		icePop.enabled=true;
		yield return null;
	}
}
