/*
 * Keeps count of how many servings one curry tray has left. The count is saved in PlayerPrefs
 * under keys built from playerPrefNameCurryRice, and its full size is set by the upgrade level.
 * Start links the first child's CurryRice back to this tray and sets up the count. Mouse events
 * are passed on to that child, which spends servings through UseTimeTray. Update picks sprites
 * from the count and saves it. Refill restocks the tray over time at a cost, and Bring blinks the
 * tray's renderers.
 */
using UnityEngine;
using System.Collections;

public class CurryRiceTray : MonoBehaviour {
	public GameObject curryDrag;
	public SpriteRenderer sp;
	public SpriteRenderer curryRice;
	public SpriteRenderer tp1;
	public SpriteRenderer tp2;
	public string playerPrefNameCurryRice;
	public Sprite[] curryRiceSP = new Sprite[2];
	public Sprite[] TraycurrySprite;
	public int setUpTimeToUse;
	/// <summary>
	/// The current number of servings. CurryRice only allows a drag while this is positive.
	/// </summary>
	public int timeToUse;
	public bool refill;

	public string levelCurrice;
	public string firstTime;
	public string timeToUsePlayerPref;

	private CoreGameManagerCurryRice coreGame;

	void Start()
	{
		if (GameObject.Find ("CounterCoreGame") != null) {
			coreGame = GameObject.Find ("CounterCoreGame").GetComponent<CoreGameManagerCurryRice> ();
		}

		int i = 0;
		// The child order matters: the first child must hold CurryRice and the second must hold
		// the curry SpriteRenderer.
		foreach (Transform child in transform) {
			switch (i) {
			case 0:
				curryDrag = child.gameObject;
				curryDrag.GetComponent<CurryRice> ().tray = gameObject.GetComponent<CurryRiceTray> ();	
				break;
			case 1:
				curryRice = child.gameObject.GetComponent<SpriteRenderer> ();
				break;
			}

			i++;
		}

		// For example, a name of "Beef" gives the keys "LevelBeef", "FirstTimeBeef" and
		// "TimeToUseBeef".
		levelCurrice = "Level" + playerPrefNameCurryRice;
		firstTime = "FirstTime" + playerPrefNameCurryRice;
		timeToUsePlayerPref = "TimeToUse" + playerPrefNameCurryRice;

		// Levels 0–3 give 10, 12, 15 or 20 servings. Any other level keeps the inspector value.
		switch (PlayerPrefs.GetInt(levelCurrice))
		{
		case 0:
			setUpTimeToUse = 10;
			break;
		case 1:
			setUpTimeToUse = 12;
			break;
		case 2:
			setUpTimeToUse = 15;
			break;
		case 3:
			setUpTimeToUse = 20;
			break;
		}

		// On first use the tray starts full and sets the flag. After that, the saved count is
		// loaded.
		if (PlayerPrefs.GetInt (firstTime) == 0) {
			timeToUse = setUpTimeToUse;
			PlayerPrefs.SetInt (timeToUsePlayerPref, timeToUse);
			PlayerPrefs.SetInt (firstTime, 1);
		} else {
			timeToUse = PlayerPrefs.GetInt (timeToUsePlayerPref);
		}

		refill = false;
	}

	void Update()
	{
		// An empty tray shows the empty curry sprite and tray sprite index 2.
		if (timeToUse <= 0) {
			curryRice.sprite = curryRiceSP [1];

			if (TraycurrySprite.Length != 0) {
				GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [2];
			}
		}
		else if (timeToUse > 0) {
			if (refill) {
				if (timeToUse > 0) {
					curryRice.sprite = curryRiceSP [0];
				} else if (timeToUse <= 0) {
					curryRice.sprite = curryRiceSP [1];
				}

				// Integer division sets the half mark, so a 15-serving tray shows sprite 1 at 7 or
				// fewer servings.
				if (timeToUse <= setUpTimeToUse / 2) {
					if (TraycurrySprite.Length != 0) {
						GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [1];
					}
				} else {
					if (TraycurrySprite.Length != 0) {
						GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [0];
					}
				}
				
			} else {
				curryRice.sprite = curryRiceSP [0];

				if (timeToUse <= setUpTimeToUse / 2) {
					if (TraycurrySprite.Length != 0) {
						GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [1];
					}
				} else {
					if (TraycurrySprite.Length != 0) {
						// These two trays only take the full sprite at or above game levels 3 and
						// 9. Below that, their sprite is left unchanged.
						switch (transform.name) {
						case "TrayMooWan":
							if (coreGame != null) {
								if(coreGame.level >= 3)
									GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [0];
							}
							break;
						case "TrayYum":
							if (coreGame != null) {
								if(coreGame.level >= 9)
									GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [0];
							}
							break;
						default:
							GetComponent<SpriteRenderer> ().sprite = TraycurrySprite [0];
							break;
						}
					}
				}
			}
		}

		if (!PauseMenuGame.pauseGame) {
			// While unpaused, the count is saved every frame once the first-use flag is set.
			if (PlayerPrefs.GetInt (firstTime) == 1) {
				PlayerPrefs.SetInt (timeToUsePlayerPref, timeToUse);
			}
		}
	}

	void OnMouseDrag()
	{
		//---------------------DragObject---------------
		if (timeToUse > 0 && !refill) {
			curryDrag.GetComponent<CurryRice> ().OnMouseDrag ();
		}
	}

	void OnMouseUp()
	{
		// Release is always passed on, so a drag started through the tray still snaps back.
		curryDrag.GetComponent<CurryRice> ().OnMouseUp ();
	}

	public void UseTimeTray()
	{
		// There is no lower bound here. Callers only spend a serving after checking that stock was
		// positive.
		timeToUse--;

		if (PlayerPrefs.GetInt (firstTime) == 1) {
			PlayerPrefs.SetInt (timeToUsePlayerPref, timeToUse);
		}
	}

	public void RefillCall()
	{
		StartCoroutine ("Refill");
	}

	IEnumerator Refill()
	{
		// The stage money drops by 10 as soon as the refill starts, before any servings are added.
		CoreGameManagerCurryRice.moneyTotalInStage -= 10;

		refill = true;

		// Each level adds up to 1, 2, 3 or 4 servings every 1.5 seconds without going past full.
		// For example, at level 3 with 20 full and 5 left, the count goes 5, 9, 13, 17, 20.
		switch(PlayerPrefs.GetInt(levelCurrice))
		{
		case 0:
			while (timeToUse < setUpTimeToUse) {
				timeToUse++;
				yield return new WaitForSeconds (1.5f);
			}
			break;
		case 1:
			while (timeToUse < setUpTimeToUse) {
				if ((setUpTimeToUse - timeToUse) >= 2) {
					timeToUse += 2;
				} else {
					timeToUse += 1;
				}
				yield return new WaitForSeconds (1.5f);
			}
			break;
		case 2:
			while (timeToUse < setUpTimeToUse) {
				if ((setUpTimeToUse - timeToUse) >= 3) {
					timeToUse += 3;
				} else if ((setUpTimeToUse - timeToUse) == 2) {
					timeToUse += 2;
				} else {
					timeToUse += 1;
				}
				yield return new WaitForSeconds (1.5f);
			}
			break;
		case 3:
			while (timeToUse < setUpTimeToUse) {
				if ((setUpTimeToUse - timeToUse) >= 4) {
					timeToUse += 4;
				} else if ((setUpTimeToUse - timeToUse) == 3) {
					timeToUse += 3;
				} else if ((setUpTimeToUse - timeToUse) == 2) {
					timeToUse += 2;
				} else {
					timeToUse += 1;
				}
				yield return new WaitForSeconds (1.5f);
			}
			break;
		}


		// The flag clears 1.5 seconds after the last step. For a level outside 0–3, no loop runs,
		// so it clears only if the tray is already full.
		if (timeToUse == setUpTimeToUse) {
			refill = false;

			if (PlayerPrefs.GetInt (firstTime) == 1) {
				PlayerPrefs.SetInt (timeToUsePlayerPref, timeToUse);
			}

			yield return null;
		}
	}

	/// <summary>
	/// Fills the tray and saves the count without checking the first-use flag.
	/// </summary>
	public void EndFinishedRefillEndGame()
	{
		timeToUse = setUpTimeToUse;
		PlayerPrefs.SetInt (timeToUsePlayerPref, timeToUse);
	}

	public void CallBring()
	{
		StartCoroutine ("Bring");
	}

	/// <summary>
	/// After 2.6 seconds, the four renderers blink off and on three times at 0.5-second intervals.
	/// They end visible 6.1 seconds after the start.
	/// </summary>
	IEnumerator Bring()
	{
		yield return new WaitForSeconds (2.6f);
		sp.enabled = false;
		curryRice.enabled = false;
		tp1.enabled = false;
		tp2.enabled = false;
		yield return new WaitForSeconds (0.5f);
		sp.enabled = true;
		curryRice.enabled = true;
		tp1.enabled = true;
		tp2.enabled = true;
		yield return new WaitForSeconds (0.5f);
		sp.enabled = false;
		curryRice.enabled = false;
		tp1.enabled = false;
		tp2.enabled = false;
		yield return new WaitForSeconds (0.5f);



		sp.enabled = true;
		curryRice.enabled = true;
		tp1.enabled = true;
		tp2.enabled = true;
		yield return new WaitForSeconds (0.5f);
		sp.enabled = false;
		curryRice.enabled = false;
		tp1.enabled = false;
		tp2.enabled = false;
		yield return new WaitForSeconds (0.5f);



		sp.enabled = true;
		curryRice.enabled = true;
		tp1.enabled = true;
		tp2.enabled = true;
		yield return new WaitForSeconds (0.5f);
		sp.enabled = false;
		curryRice.enabled = false;
		tp1.enabled = false;
		tp2.enabled = false;
		yield return new WaitForSeconds (0.5f);



		sp.enabled = true;
		curryRice.enabled = true;
		tp1.enabled = true;
		tp2.enabled = true;

		yield return null;
	}

}
