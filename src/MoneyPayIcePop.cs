/*
 * Handles a clickable money pickup. One unpaused click adds moneyInt to the stage money or gold
 * total, adds xpInt to the saved Exp value and notifies the buyer. It then floats and fades the
 * child sprite before ResetMove puts everything back. animMoney holds the state: 0 waits for a
 * click, 1 rises and fades, and 2 holds still.
 */
using UnityEngine;

public class MoneyPayIcePop : MonoBehaviour {
	public bool gold ;
	public int moneyInt ;
	public int xpInt ;
	public Sprite[] spriteMoney = new Sprite[3] ;
	public Sprite[] spriteXp = new Sprite[2] ;

	public int stageMoney ;
	int animMoney ;

	int xpCurrent ;
	
	public BuyerIcePop buyer ;

	Vector2 StartPosition ;

	public SpriteRenderer spM ;
	Color fade ;

	public AudioClip MoneyCollect_Audio ;

	// Use this for initialization
	void Start () {
		StartPosition = transform.position ;

		spM = transform.GetChild(0).GetComponent<SpriteRenderer>() ;
		// Fully transparent white; Update lerps the sprite colour toward it.
		fade = new Color(1,1,1,0) ;
	}
	
	// Update is called once per frame
	void Update () {
		switch (animMoney) {
		case 1 :
			spM.transform.localPosition += Vector3.up * 18 * Time.deltaTime ;
			// At 60 fps the step is about 0.083 of the gap, so alpha goes from 1 to about 0.92 in
			// the first frame.
			spM.color = Color.Lerp(spM.color, fade, 5f * Time.deltaTime) ;
			break ;
		default :
			break ;
		}
	}

	void OnMouseDown () {
		if (!PauseMenuGame.pauseGame) {
			// Only state 0 accepts a click, so each appearance is collected once until ResetMove.
			switch (animMoney) {
			case 0 :
				if (!gold) {
					CoreGameManagerIcePop.moneyTotalInStage += moneyInt ;
					animMoney = 1 ;
					xpCurrent = PlayerPrefs.GetInt("Exp") ;
					xpCurrent += xpInt ;
					PlayerPrefs.SetInt("Exp",xpCurrent) ;
					stageMoney = 1 ; 
					buyer.CheckResetBuyer () ;
					Invoke("ResetMove",0.5f) ;
				} else {
					CoreGameManagerIcePop.goldTotalInStage += moneyInt ;
					// State 2 holds the sprite still for 1 s before AnimDealay starts the rise,
					// and ResetMove at 1.5 s leaves it 0.5 s to float.
					animMoney = 2 ;
					if (moneyInt > 0) {
						CommantSpriteGold () ;
						Invoke("AnimDealay",1f) ;	
					} else {
						CommantSpriteXp () ;
						Invoke("AnimDealay",1f) ;	
					}
					xpCurrent = PlayerPrefs.GetInt("Exp") ;
					xpCurrent += xpInt ;
					PlayerPrefs.SetInt("Exp",xpCurrent) ;
					stageMoney = 1 ; 
					buyer.CheckResetBuyer () ;
					Invoke("ResetMove",1.5f) ;
				}
				break ;
			default : break ;	
			}
			// Plays on every unpaused click, including those the switch ignores.
			IcePopSoundManager.Instance.PlaysoundFX(MoneyCollect_Audio,4f) ;	
		}
	}

	void AnimDealay () {
		animMoney = 1 ;
	}

	public void CommantSpriteMoney () {
		GetComponent<BoxCollider2D>().offset = new Vector2(0,0) ;
		spM.sprite = spriteMoney[1] ;
	}

	public void CommantSpriteGold () {
		spM.sprite = spriteMoney[2] ;
		spM.transform.localPosition = new Vector3(0, 0, 0) ;
	}

	public void CommantSpriteGift () {
		// The collider is raised by 1 to match the sprite, which is moved up 1 and enlarged 1.5
		// times.
		GetComponent<BoxCollider2D>().offset = new Vector2(0,1) ;

		spM.sprite = spriteMoney[0] ;
		spM.transform.localPosition = new Vector3(0, 1, 0) ;
		spM.transform.localScale = new Vector3(1.5f, 1.5f, 1) ;
	}

	public void CommantSpriteXp () {
		// An xpInt of 5 picks the first XP sprite; any other value picks the second.
		if (xpInt == 5) {
			spM.sprite = spriteXp[0] ;
		} else {
			spM.sprite = spriteXp[1] ;
		}

		spM.transform.localPosition = new Vector3(0, 0, 0) ;
	}

	void ResetMove () {
		animMoney = 0 ;
		transform.position = StartPosition ;

		GetComponent<BoxCollider2D>().offset = new Vector2(0,0) ;

		spM.transform.localPosition = new Vector3(0, 0, 0) ;
		spM.transform.localScale = new Vector3(1, 1, 1) ;
		spM.color = new Color(1, 1, 1, 1) ;
	}
}
