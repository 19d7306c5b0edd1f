/*
 * Lets the player drag a soda bottle onto a bowl to pour into it, tracking uses in PlayerPrefs
 * under keys built from playerPrefNameSodaWater. Start records the home position, binds the first
 * two children as the bottle sprite and its shadow, picks the capacity from the saved level and
 * loads or seeds the count. The trigger callbacks remember one bowl and set canPlace when it has
 * ice and no soda. OnMouseUp snaps the bottle home and, if canPlace is set, writes the soda type
 * into the bowl and spends a use. Each frame Update saves the count, raises the sorting order
 * while dragging, copies the UI bar fill and feeds the animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SodaWaterDrag : MonoBehaviour {

	public string playerPrefNameSodaWater;
	
	/// <summary>
	/// Written into the bowl's sodaWater on a pour; type 2 also needs game level 5 before it can be
	/// dragged.
	/// </summary>
	public int tpyeSoda;
	public bool draging;
	/// <summary>
	/// Set only when the remembered bowl had ice and no soda; cleared when that bowl leaves.
	/// </summary>
	public bool canPlace;
	/// <summary>
	/// Sent to the animator's drag parameter: 1 while dragging, 0 after release.
	/// </summary>
	public int ss;
	
	public Animator anim;
	public BowlIcePop bowl;
	
	public Image sadaImage;
	public UiIceSoda uiSoda;
	public Canvas canVasSoda;
	
	public bool refill;
	
	public int setUpTimeToUse;
	public int timeToUse;
	
	public string levelSoda;
	public string firstTime;
	public string timeToUsePlayerPref;

	public GameObject bottle;
	
	/// <summary>
	/// Local position the bottle snaps back to on release.
	/// </summary>
	private Vector2 startVector;
	private SpriteRenderer spIn;
	private SpriteRenderer spShadow;
	/// <summary>
	/// Original sorting order, restored whenever the bottle is not being dragged.
	/// </summary>
	private int sortSpIn;

	private CoreGameManagerIcePop coreGame;
	private CoreTutorialIcePop coreTutorial;
	
	//IceSyrup
	public AudioClip IceSyrup_Audio;

    void Start(){
    	
    	startVector=new Vector2(transform.localPosition.x,transform.localPosition.y);
		int a=0;
			foreach(Transform child in transform){
				switch(a){
					case 0:
						spIn=child.gameObject.GetComponent<SpriteRenderer>();
					break;
					case 1:
						spShadow=child.gameObject.GetComponent<SpriteRenderer>();
					break;
				}
				a++;
			}
		sortSpIn=spIn.sortingOrder;
		ss=0;
		
		anim=GetComponent<Animator>();

		// The level key follows the same Level…IcePop pattern as LogicIcePopBowl.
		levelSoda="Level"+playerPrefNameSodaWater+"IcePop";
		firstTime="FirstTime"+playerPrefNameSodaWater;
		timeToUsePlayerPref="TimeToUse"+playerPrefNameSodaWater;

		// Capacity by level is 10, 15, 20 and 20. At level 3, dragging needs no uses and pours
		// spend none.
		switch(PlayerPrefs.GetInt(levelSoda)){
			case 0:
				setUpTimeToUse=10;
			break;	

			case 1:
				setUpTimeToUse=15;
			break;	

			case 2:
				setUpTimeToUse=20;
			break;	

			case 3:
				setUpTimeToUse=20;
			break;	
		}

		if(PlayerPrefs.GetInt(firstTime)==0){
			timeToUse=setUpTimeToUse;	
			PlayerPrefs.SetInt(firstTime,1);
			PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
		}else{

			// At level 3 the count resets to full on every load instead of being restored.
			if(PlayerPrefs.GetInt(levelSoda)==3){
				timeToUse=setUpTimeToUse;
			}else{
				timeToUse=PlayerPrefs.GetInt(timeToUsePlayerPref);
			}

		}

		refill=false;

		if(GameObject.Find("CounterCoreGame")!=null){
            coreGame=GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
            coreTutorial=coreGame.GetComponent<CoreTutorialIcePop>();
    	}

    }
    
	void Update () {
		if(!PauseMenuGame.pauseGame){
			if(PlayerPrefs.GetInt(firstTime)==1){
				PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
			}
		}

		if(draging){
			// Order 10 lifts the bottle above other sprites while it is dragged. The canvas is
			// kept one step higher so the fill image stays on top, and the shadow is hidden.
			spIn.sortingOrder=10;
			canVasSoda.sortingOrder=spIn.sortingOrder+1;
			spShadow.enabled=false;
		}else{
			spIn.sortingOrder=sortSpIn;
			canVasSoda.sortingOrder=spIn.sortingOrder+1;
			spShadow.enabled=true;
		}

		if(!PauseMenuGame.pauseGame&&uiSoda!=null&&uiSoda.gameObject.activeSelf){
			// The bottle's fill image copies the UI bar's fill, but only while unpaused and while
			// the UI is active.
			sadaImage.fillAmount=uiSoda.barStateUse.GetComponent<Image>().fillAmount;
		}

		anim.SetInteger("drag",ss);

		// Only the SodaRed bottle changes its collider: 6 by 6 at tutorial step 5 of level 1, and
		// the normal 1 by 3.2 otherwise.
		if(transform.name=="SodaRed"&&coreGame!=null){
			if(coreGame.tutorial){
				if(coreGame.level==1){
					if(coreTutorial.countTutorial==5){
						GetComponent<BoxCollider2D>().offset=new Vector2(0,-0.3f);
						GetComponent<BoxCollider2D>().size=new Vector2(6f,6f);
					}else{
						GetComponent<BoxCollider2D>().offset=new Vector2(0,0f);
						GetComponent<BoxCollider2D>().size=new Vector2(1f,3.2f);
					}
				}
			}else{
				GetComponent<BoxCollider2D>().offset=new Vector2(0,0f);
				GetComponent<BoxCollider2D>().size=new Vector2(1f,3.2f);
			}
		}
	}
    
    public void OnMouseDrag(){
    	if(!PauseMenuGame.pauseGame){

    		// Type 2 needs game level 5 or higher. Below that, the bottle does not move, and
    		// outside the tutorial the unlock prompt opens.
    		if(tpyeSoda==2){
    			if(coreGame.level<5){
    				if(!coreGame.tutorial)coreGame.ShowUnlockNextLevel(1);
    			}else{
    				// Below level 3 a drag needs uses left and no refill running, while level 3
    				// drags freely. The bottle follows the mouse in world space.
    				if(PlayerPrefs.GetInt(levelSoda)!=3){
			    		if(!refill&&timeToUse>0){
			    			ss=1;
				    		draging=true;
			    			transform.position=new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			    		}
		    		}else{
		    			ss=1;
			    		draging=true;
			    		transform.position=new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
		    		}
    			}
    		}else{
	    		if(PlayerPrefs.GetInt(levelSoda)!=3){
		    		if(!refill&&timeToUse>0){
		    			ss=1;
			    		draging=true;
		    			transform.position=new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
		    		}
	    		}else{
	    			ss=1;
		    		draging=true;
		    		transform.position=new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
	    		}
    		}
    	}
    }
    
    public void OnMouseUp(){
    	if(!PauseMenuGame.pauseGame){
	    	ss=0;
	    	draging=false;
			// The bottle returns home before canPlace is checked, so it goes back whether or not
			// it poured.
			transform.localPosition=startVector;
			if(canPlace){
				IcePopSoundManager.Instance.PlaysoundFX(IceSyrup_Audio,3f);	
				// Outside the tutorial each pour spends one use, except at level 3, which the
				// switch leaves out.
				if(!coreGame.tutorial){
					bowl.sodaWater=tpyeSoda;
	                bowl.ScaleReduce();
	                switch(PlayerPrefs.GetInt(levelSoda)){
						case 0:
							UseTime();
						break;	
						case 1:
							UseTime();
						break;	
						case 2:
							UseTime();
						break;	
					}
				}
				// In the level 1 tutorial, pours stop once endGame is set, and a pour at step 5
				// moves the tutorial on. Tutorials at other levels pour as in normal play.
				if(coreGame.tutorial){
					if(coreGame.level==1){
						if(!coreGame.endGame){
							bowl.sodaWater=tpyeSoda;
			                bowl.ScaleReduce();
			                switch(PlayerPrefs.GetInt(levelSoda)){
								case 0:
									UseTime();
								break;	
								case 1:
									UseTime();
								break;	
								case 2:
									UseTime();
								break;	
							}
							if(coreTutorial.countTutorial==5){
								coreTutorial.countTutorial++;
							}
						}

					}else{
						bowl.sodaWater=tpyeSoda;
		                bowl.ScaleReduce();
		                switch(PlayerPrefs.GetInt(levelSoda)){
							case 0:
								UseTime();
							break;	
							case 1:
								UseTime();
							break;	
							case 2:
								UseTime();
							break;	
						}
					}
				}
			}
		}
    }

	public void UseTime(){
		timeToUse--;
		if(PlayerPrefs.GetInt(firstTime)==1){
			PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
		}
	}

	public void RefillCall(){
		StartCoroutine("Refill");
	}
	
	/// <summary>
	/// Takes 10 from the stage money, then refills at a pace set by level: 2 every 1.5 s at level
	/// 0, 2 every 1 s at level 1, and 5 every 1 s at level 2, where the last step jumps to full.
	/// Level 3 adds nothing. Example: level 2 from 7 of 20 goes to 12, 17, then 20.
	/// </summary>
	IEnumerator Refill(){

		CoreGameManagerIcePop.moneyTotalInStage-=10;

		refill=true;
		switch(PlayerPrefs.GetInt(levelSoda)){
			case 0:
				while(timeToUse<setUpTimeToUse){
					if(setUpTimeToUse-timeToUse>=2){
						timeToUse+=2;
					}else{
						timeToUse+=1;
					}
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
					yield return new WaitForSeconds(1f);	
				}
			break;	

			case 2:
				while(timeToUse<setUpTimeToUse){
					if(setUpTimeToUse-timeToUse>=5){
						timeToUse+=5;
					}else if(setUpTimeToUse-timeToUse<5){
						timeToUse=setUpTimeToUse;
					}
					yield return new WaitForSeconds(1f);	
				}
			break;	
			case 3:
			break;	
		}

		// refill is cleared only when the count ends exactly at capacity.
		if(timeToUse==setUpTimeToUse){
			refill=false;
			yield return null;
		}
	}

	/// <summary>
	/// Only the first bowl touched is kept; others are ignored while one is remembered. It is
	/// remembered even without ice, but ScalePlus and canPlace need ice and no soda.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag=="BowlIcePop"&&bowl==null){
			bowl=other.gameObject.GetComponent<BowlIcePop>();
			if(bowl.iceHave>0&&bowl.sodaWater==0){
				bowl.ScalePlus();
				canPlace=true;
			}
		}
	}
	/// <summary>
	/// Because entry remembers any bowl, this only acts after an exit has cleared the field while
	/// another bowl still overlaps.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if(other.gameObject.tag=="BowlIcePop"&&bowl==null){
			bowl=other.gameObject.GetComponent<BowlIcePop>();
			if(bowl.iceHave>0&&bowl.sodaWater==0){
				bowl.ScalePlus();
				canPlace=true;
			}
		}
	}
	/// <summary>
	/// Any bowl-tagged exit calls ScaleReduce on the remembered bowl and forgets it, even if
	/// ScalePlus never ran for it.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag=="BowlIcePop"&&bowl!=null){
			bowl.ScaleReduce();
			canPlace=false;
			bowl=null;
		}
	}

    public void EndFinishedRefillEndGame(){
		timeToUse=setUpTimeToUse;
		PlayerPrefs.SetInt(timeToUsePlayerPref,timeToUse);
    }

	public void CallBring(){
		StartCoroutine("Bring");
	}

	/// <summary>
	/// Blinks the bottle sprite and fill image off and on twice, starting 2.6 seconds after the
	/// call and ending visible.
	/// </summary>
	IEnumerator Bring(){
		yield return new WaitForSeconds(2.6f);
		bottle.GetComponent<SpriteRenderer>().enabled=false;
		sadaImage.enabled=false;
		yield return new WaitForSeconds(0.5f);
		bottle.GetComponent<SpriteRenderer>().enabled=true;
		sadaImage.enabled=true;
		yield return new WaitForSeconds(0.5f);
		bottle.GetComponent<SpriteRenderer>().enabled=false;
		sadaImage.enabled=false;
		yield return new WaitForSeconds(0.5f);
		bottle.GetComponent<SpriteRenderer>().enabled=true;
		sadaImage.enabled=true;
		yield return null;
	}
}
