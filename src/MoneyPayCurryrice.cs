/*
 * Handles a clickable payment object. When the game is not paused, a click adds moneyInt to the
 * stage's money, or to its gold total for gold. It also adds xpInt to the saved Exp value, calls
 * the buyer's CheckResetBuyer and schedules ResetMove. While animMoney is 1, Update floats the
 * sprite upward and fades it. ResetMove restores the position, collider and sprite so the object
 * can be clicked again.
 */
using UnityEngine;

public class MoneyPayCurryRice : MonoBehaviour
{
	public bool gold;
	public int moneyInt;
	public int xpInt;
	public int stageMoney;
	/// <summary>
	/// 0 means idle and clickable, 1 means rising and fading, and 2 means a gold sprite held still
	/// until AnimDealay runs.
	/// </summary>
	private int animMoney;

	public BuyerCurryRice buyer;

	/// For Reset Position
	private Vector2 StartPosition;
	private int xpCurrent;

	///// On Gift
	public SpriteRenderer spM;
	private Color fade;

	///// Sound Effect /////
	private CoreGameManagerCurryRice coreGame;
	private CoreTutorialCurryRice coreTutorial;
	/// <summary>
	/// Lets this object advance the tutorial only once, since it is never reset.
	/// </summary>
	private int countTutorial;
	public AudioClip MoneyCollect_Audio;

	///// Prefab sprite /////
	public Sprite[] spriteMoney = new Sprite[3]; // 0 : gift , 1 : money , 2 : gold
	public Sprite[] spriteXp = new Sprite[2]; // 0 : 5xp , 1 : 10xp

	private void Start ()
	{
		StartPosition = this.transform.position;
		spM = this.transform.GetChild (0).GetComponent<SpriteRenderer> ();
		fade = new Color (1, 1, 1, 0);

		coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice>();
		coreTutorial = GameObject.Find ("CounterCoreGame").GetComponent<CoreTutorialCurryRice> ();
	}

	private void Update ()
	{
		switch (animMoney) 
		{
		case 1:
			spM.transform.localPosition += Vector3.up * 18f * Time.deltaTime;
			// A lerp factor of 5 times the frame time moves alpha about 8% of the remaining way
			// per frame at 60 fps.
			spM.color = Color.Lerp (spM.color, fade, 5 * Time.deltaTime);
			break;
		}
	}

	private void OnMouseDown()
	{
		if (PauseMenuGame.pauseGame == false)
		{
			// Only an idle object pays out; the sound and tutorial check below still run on any
			// unpaused click.
			if (animMoney == 0) 
			{
				if (gold == false) 
				{
					CoreGameManagerCurryRice.moneyTotalInStage += moneyInt;
					animMoney = 1;
					xpCurrent = PlayerPrefs.GetInt ("Exp");
					xpCurrent += xpInt;
					PlayerPrefs.SetInt ("Exp", xpCurrent);
					stageMoney = 1;
					buyer.CheckResetBuyer ();
					Invoke ("ResetMove", 0.5f);
				} 
				else 
				{
					CoreGameManagerCurryRice.goldTotalInStage += moneyInt;
					animMoney = 2;
					// A gold entry with a moneyInt of 0 shows an XP icon instead of gold.
					if (moneyInt > 0) 
					{
						CommantSpriteGold ();
						Invoke ("AnimDealay", 1f);
					} 
					else 
					{
						CommantSpriteXp ();
						Invoke ("AnimDealay", 1f);
					}
					xpCurrent = PlayerPrefs.GetInt ("Exp");
					xpCurrent += xpInt;
					PlayerPrefs.SetInt ("Exp", xpCurrent);
					stageMoney = 1;
					buyer.CheckResetBuyer ();
					// Gold is held for 1 s, then rises until the reset at 1.5 s; plain money
					// starts rising at once and resets at 0.5 s.
					Invoke ("ResetMove", 1.5f);
				}
			}
			//// Play Audio ////
			RadkhaoSoundManager.Instance.PlaysoundFX (MoneyCollect_Audio, 4f);
			/// For Tutorial ///
			if (coreGame.tutorial == true) 
			{
				// Step 5 of the level-1 tutorial waits for a payment click, which moves it to step
				// 6 and ends it.
				if (coreGame.level == 1) 
				{
					if (coreTutorial.countTutorial == 5) 
					{
						if (coreGame.endGame == false) 
						{
							if (countTutorial == 0) 
							{
								coreTutorial.countTutorial++;
								countTutorial = 1;
							}
						}
					}
				}
			}
		}
	}

	private void AnimDealay()
	{
		animMoney = 1;
	}

	//// On Money //
	public void CommantSpriteMoney()
	{
		this.GetComponent<BoxCollider2D> ().offset = new Vector2 (0, 0);
		spM.sprite = spriteMoney [1];
	}

	public void CommantSpriteGold()
	{
		spM.sprite = spriteMoney [2];
		spM.transform.localPosition = new Vector3 (0f, 0f, 0f);
	}

	//// On Gift ////
	public void CommantSpriteGift()
	{
		this.GetComponent<BoxCollider2D> ().offset = new Vector2 (0, 1);
		spM.sprite = spriteMoney [0];
		spM.transform.localPosition = new Vector3 (0f, 1f, 0f);
		spM.transform.localScale = new Vector3 (1.5f, 1.5f, 1f);
	}

	public void CommantSpriteXp()
	{
		// An xpInt of 5 selects the first XP sprite; any other value selects the second.
		if (xpInt == 5) 
		{
			spM.sprite = spriteXp [0];
		} 
		else 
		{
			spM.sprite = spriteXp [1];
		}
		spM.transform.localPosition = new Vector3 (0f, 0f, 0f);
	}

	//// Reset Gift Position ////
	void ResetMove()
	{
		animMoney = 0;
		this.transform.position = StartPosition;
		this.GetComponent<BoxCollider2D> ().offset = new Vector2 (0, 0);
		spM.transform.localPosition = new Vector3 (0f, 0f, 0f);
		spM.transform.localScale = new Vector3 (1f, 1f, 1f);
		spM.color = new Color (1f, 1f, 1f, 1f);
	}
}
