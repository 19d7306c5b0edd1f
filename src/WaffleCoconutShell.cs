/*
 * Starts waffles from a batter shell: a click fills the first stove in the stove array that has no
 * waffle and is at stage 0. The animator's "Pour" bool follows canPlace every frame. Below game
 * level 22, a click shows the unlock prompt instead. In the level 22 tutorial, the click works
 * only at step 1, which moves the tutorial to step 2, and the collider is enlarged during that
 * step.
 */
using UnityEngine;

public class WaffleCoconutShell : MonoBehaviour {
	public StoveWaffle[] stove;
	bool draging;
	public bool canPlace;
	int sortSP;
	Animator anim;
	public SpriteRenderer sp;
	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;
	public Vector2 startVector;
	public AudioClip WaffleFill_Audio;

	// Use this for initialization
	void Start () {
		sortSP = sp.sortingOrder;
		startVector = new Vector2(transform.localPosition.x, transform.localPosition.y);
		anim = GetComponent<Animator>();
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();
	}
	
	// Update is called once per frame
	void Update () {
		if(draging){
			sp.sortingOrder = 10;

		}else{
			sp.sortingOrder = sortSP;
		}

		anim.SetBool("Pour",canPlace);

		// tutorial
		if(coreGame.tutorial){
			if(coreGame.level == 22){
				if(coreTutorial.countTutorial == 1){
					GetComponent<CircleCollider2D>().offset = new Vector2(0.1f,0);
					GetComponent<CircleCollider2D>().radius = 2.7f;

				}else{
					GetComponent<CircleCollider2D>().offset = new Vector2(0,0);
					GetComponent<CircleCollider2D>().radius = 1.5f;
				}

			}

		}else{
			GetComponent<CircleCollider2D>().offset = new Vector2(0f, 0);
			GetComponent<CircleCollider2D>().radius = 1.5f;
		}
	}

	void OnMouseDown(){
		if(!PauseMenuGame.pauseGame){
			if(!PauseMenuGame.pauseGame){
				if(coreGame.level < 22){
					if(!coreGame.tutorial){
						coreGame.ShowUnlockNextLevel(4);
					}

				}else{
					if(!coreGame.tutorial){
						PutWaffle();

					}else{
						if(coreGame.level == 22){
							// The counter is raised before PutWaffle, so StoveWaffle's next click
							// check sees step 2.
							if(!coreGame.endGame && coreTutorial.countTutorial == 1){
								coreTutorial.countTutorial++;
								PutWaffle();
							}
						}
					}
				}
			}
		}
	}

	void PutWaffle(){
		// Setting c to the length stops after the first free stove. If none is free, no waffle is
		// made and no sound plays.
		for(int c = 0;c < stove.Length;c++){
			if(stove[c].haveWaffle == false && stove[c].stageCooking == 0){
				stove[c].CreateWaffle();
				c = stove.Length;
				IcePopSoundManager.Instance.PlaysoundFX(WaffleFill_Audio, 2f);
			}
		}
	}
}
