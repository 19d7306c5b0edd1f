/*
 * Controls a bin that grows and opens on ScalePlus and shrinks and closes on ScaleReduce. On
 * CallMinusMoney it takes moneyMinus off the stage money total while a "-N" label rises for 0.2 s.
 * Its sprites are chosen once at start from the level in the CounterCoreGame manager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI ;

public class LogicBinIcePop : MonoBehaviour {
	public Sprite[] binSp = new Sprite[3] ;
	public Sprite[] binCoverSp = new Sprite[3] ;
	SpriteRenderer[] spBin = new SpriteRenderer[2] ;

	public float scalePlusFloat ;
	Vector2 scalePlus ;
	Vector2 scaleOrigin ;

	public Text showMoneyMinus ;
	public int moneyMinus ;
	Vector2 startTextTransform ;
	int stageMove ;

	Animator anim ;
	bool open ;

	public AudioClip Trash_Audio ;

	CoreGameManagerIcePop coreGame ;

	// Use this for initialization
	void Start () {
		coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManagerIcePop>() ;


		// Example: localScale (2, 2) with scalePlusFloat 1.1 gives (2.2, 2.2).
		scalePlus = new Vector2 (transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat) ;
		scaleOrigin = new Vector2 (transform.localScale.x, transform.localScale.y) ;
	
		startTextTransform = showMoneyMinus.transform.localPosition ;
		showMoneyMinus.text = " " ;
	
		anim = GetComponent<Animator>() ;

		spBin [0] = GetComponent<SpriteRenderer>() ;
		int stepChildFound = 0 ;
		// Only the first child's SpriteRenderer is taken as the cover.
		foreach (Transform child in transform) {
			if (stepChildFound == 0) {
				spBin[1] = child.GetComponent<SpriteRenderer>() ;
				stepChildFound ++ ;
				}
		}

		// Levels below 15 use skin 0, 15 to 24 skin 1, and 25 and up skin 2.
		if (coreGame.level < 15) {
			spBin[0].sprite = binSp[0] ;
			spBin[1].sprite = binCoverSp[0] ;
		} else if (coreGame.level >= 15 && coreGame.level < 25) {
		    spBin[0].sprite = binSp[1] ;
			spBin[1].sprite = binCoverSp[1] ;
		} else if (coreGame.level >= 25) {
		    spBin[0].sprite = binSp[2] ;
			spBin[1].sprite = binCoverSp[2] ;
		}
	}

	// Update is called once per frame
	void Update () {
		if (!PauseMenuGame.pauseGame) {
			if (stageMove == 1) {
				showMoneyMinus.transform.position += Vector3.up * 6 * Time.deltaTime ;
			}

			// While paused, neither the label nor the Animator's Open bool is updated.
			anim.SetBool("Open",open);
		}
	}

	public void ScalePlus () {
		transform.localScale = scalePlus ;

		open = true ;
	}

	public void ScaleReduce () {
		transform.localScale = scaleOrigin ;

		open = false ;
	}


	public void CallMinusMoney () {
		// A repeat call restarts the label and timer. The earlier run then never reaches its
		// reset, so moneyMinus is subtracted again unless it is set anew.
		StopCoroutine ("MinusMoney") ;
		StartCoroutine ("MinusMoney") ;

		IcePopSoundManager.Instance.PlaysoundFX(Trash_Audio,2f) ;
	}

	IEnumerator MinusMoney() {
		showMoneyMinus.text = " " ;

		showMoneyMinus.text = "-"+moneyMinus.ToString () ;	
		stageMove = 0 ;
		showMoneyMinus.transform.localPosition = startTextTransform ;
		stageMove = 1 ;

		CoreGameManagerIcePop.moneyTotalInStage -= moneyMinus ;		
		
		yield return new WaitForSeconds(0.2f) ;


		stageMove = 0 ;
		showMoneyMinus.text = " " ;
		// Cleared so each set amount is charged only once.
		moneyMinus = 0 ;
		showMoneyMinus.transform.localPosition = startTextTransform ;

		yield return null ;
	}
}
