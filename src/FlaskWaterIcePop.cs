/*
 * Runs a water flask that serves glasses by drag: pressing spawns one glass, dragging moves it,
 * and releasing serves it to the glass's buyer if the glass reports canPlace. The stock of glasses
 * and the refill delay come from the saved upgrade "LevelWaterIcePop". When the stock reaches
 * zero, Update counts down and then restores it. Below game level 10, a press shows an unlock
 * prompt instead of spawning a glass.
 */
using UnityEngine;
using System.Collections;

public class FlaskWaterIcePop : MonoBehaviour {
	
	public int noGlassWater = 1;
	int SetUpNoGlassWater;
	public float delayCanPlus = 5;
	float SetDelayCanPlus;
	public GameObject waterPrefeb;
	GameObject waterCreate;
	public Sprite[] flaskSP = new Sprite[4];
	SpriteRenderer sp;
	int level;
	CoreGameManagerIcePop coreGame;
	CoreTutorialIcePop coreTutorial;

	// Use this for initialization
	void Start () {
		sp = GetComponent<SpriteRenderer>();
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>();
		coreTutorial = coreGame.GetComponent<CoreTutorialIcePop>();

		// For example, level 3 gives 2 glasses and a 5 second refill. Values outside 0 to 3 leave
		// both setup fields at 0 and noGlassWater at its inspector value.
		level = PlayerPrefs.GetInt("LevelWaterIcePop");
		switch(PlayerPrefs.GetInt("LevelWaterIcePop")){
		case 0:
			SetUpNoGlassWater = 1;
			SetDelayCanPlus = 10;
			noGlassWater = SetUpNoGlassWater;
			break;

		case 1:
			SetUpNoGlassWater = 1;
			SetDelayCanPlus = 7;
			noGlassWater = SetUpNoGlassWater;
			break;

		case 2:
			SetUpNoGlassWater = 1;
			SetDelayCanPlus = 5;
			noGlassWater = SetUpNoGlassWater;
			break;

		case 3:
			SetUpNoGlassWater = 2;
			SetDelayCanPlus = 5;
			noGlassWater = SetUpNoGlassWater;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		sp.sprite = flaskSP[level];
		if(!PauseMenuGame.pauseGame){
			if(noGlassWater <= 0){
				// The first countdown starts from the inspector delayCanPlus, and only later ones
				// from SetDelayCanPlus. At level 0 with the default 5, the first wait is 5 s and
				// later waits are 10 s.
				if(delayCanPlus > 0){
					delayCanPlus -= Time.deltaTime;
				}

				if(delayCanPlus <= 0){
					noGlassWater = SetUpNoGlassWater;
					delayCanPlus = SetDelayCanPlus;
				}
			}
		}
	}
		
	void OnMouseDown(){
		if(!PauseMenuGame.pauseGame){
			if(!PauseMenuGame.pauseGame){
				if(coreGame.level < 10){
					if(!coreGame.tutorial){
						coreGame.ShowUnlockNextLevel(6);
					}

				}else{
					// Requiring waterCreate to be null keeps at most one spawned glass alive from
					// this flask.
					if(noGlassWater > 0 && waterCreate == null){
						waterCreate = Instantiate(waterPrefeb,transform.position,Quaternion.identity)as GameObject;
					}
				}
			}
		}
	}

	void OnMouseDrag(){
		if(!PauseMenuGame.pauseGame){
			if(noGlassWater > 0 && waterCreate != null){
				waterCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
			}
		}
	}

	void OnMouseUp(){
		if(!PauseMenuGame.pauseGame){
			if(noGlassWater > 0 && waterCreate != null){
				if(waterCreate.GetComponent<GlassWaterIcePop>().canPlace){
					// Stock drops only on a successful placement; the spawned glass is destroyed
					// whether or not it was placed.
					waterCreate.GetComponent<GlassWaterIcePop>().buyers.PlaceFood(5);
					noGlassWater -= 1;
					DestroyStickRice();

				}else{
					DestroyStickRice();
				}
			}
		}
	}

	void DestroyStickRice(){
		Destroy(waterCreate);
	}

	public void CallBring(){
		StartCoroutine("Bring");
	}

	/// <summary>
	/// Waits 2.6 s, then hides and shows the flask sprite twice at 0.5 s steps, ending visible
	/// after 4.1 s.
	/// </summary>
	IEnumerator Bring(){
		yield return new WaitForSeconds(2.6f);
		sp.enabled = false;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = true;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = false;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = true;
		yield return null;
	}
}
