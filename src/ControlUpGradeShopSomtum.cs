/*
 * Runs one upgradeable shop item on the Somtum upgrade screen, keyed by its GameObject name. Its
 * level (0 to 3), an "upgrading" flag and a finish-time string are kept in PlayerPrefs under three
 * keys built from that name. Every frame, Update refreshes the price and bonus preview while the
 * shared CoreUpGradeShopSomtum has this item selected, runs the countdown and redraws the item and
 * star sprites. UpGradeObj charges the player and starts a timed upgrade. The timer, a gold
 * payment, a free upgrade and a rewarded ad all end through UpGradeFinishedTime, which raises the
 * level, adds the level's bonuses to the shop-wide totals and plays BlueShadowCoroutine. The core
 * object is shared state: its caseUpgrade selection, its *CanUp preview fields, its panels and its
 * static notification flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using System.Collections.Generic;

/// <summary>
/// Attached to each item's UI object; the object's name must match one of the literal cases ("Fan",
/// "Umbella", "Table", "Radio", "Vehicle", "CookerHood", "Lucky", "SignsLight", "Sink",
/// "SignsShop"), or every per-item switch below falls through without effect.
/// </summary>
public class ControlUpGradeShopSomtum : MonoBehaviour {

	/// <summary>
	/// PlayerPrefs keys filled in SetUpVariable: [0] holds the level 0..3, [1] is nonzero while an
	/// upgrade is running, and [2] holds the finish time as a DateTime string.
	/// </summary>
	public string[] namePlayerPreb = new string[3];
	/// <summary>
	/// Copied from gameObject.name at start and compared with the core's caseUpgrade to tell
	/// whether this item is the selected one.
	/// </summary>
	public string nameUpgrade;
	public Image boardLevel;
	/// <summary>
	/// Indexed by levelObj, so it needs one entry for each level 0..3; a level above 3 would index
	/// past the end.
	/// </summary>
	public Sprite[] starBoardSprite = new Sprite[4];
	/// <summary>
	/// Item picture for each level 0..3, chosen by CheckLevelAndSet and by the end of
	/// BlueShadowCoroutine.
	/// </summary>
	public Sprite[] itemSprite = new Sprite[4];
	public Sprite[] itemUiSprite = new Sprite[4];
	/// <summary>
	/// [0] is the idle tint of picShow and [1] the tint while an upgrade is counting down.
	/// </summary>
	public Color[] colorUpgrade = new Color[2];

	/// <summary>
	/// Multi-line countdown such as "25 min\n50 sec"; while idle it holds textTimeShow instead.
	/// </summary>
	public string coolDownTimeString;
	/// <summary>
	/// Compact countdown written as Hours:Minutes:Seconds without zero padding, for example 0:5:9,
	/// shown in timeText and on the core's reduce-time panel.
	/// </summary>
	public string coolDownTimeStringUI;
	/// <summary>
	/// Money cost of starting the next upgrade. ShowUpGradeAndSetPrice sets it to 0 while an
	/// upgrade runs, so only gold applies then.
	/// </summary>
	public int moneyPriceInt;
	/// <summary>
	/// Gold cost: the start price while idle, or the instant-finish price while upgrading. It is
	/// only refreshed while this item is the core's selection.
	/// </summary>
	public int goldPriceInt;
	/// <summary>
	/// Duration label for the next upgrade, such as "30 Minute". It is written only in the idle
	/// branches, so at level 3 it keeps its last value.
	/// </summary>
	public string textTimeShow;

	/// <summary>
	/// In-memory copy of the level key, loaded once at start and raised by UpGradeFinishedTime,
	/// which also saves it back.
	/// </summary>
	public int levelObj;

	public Image picShow;

	public Button boradInfo;

	public GameObject boardTime;
	public Text timeText;

	/// <summary>
	/// Moment the running upgrade completes. It is loaded from key [2] at start, set when an
	/// upgrade begins, and moved earlier by the reduce-time ad.
	/// </summary>
	private DateTime finishedTime;
	/// <summary>
	/// Current time as given by the core's timeClock.realInTime, not the device clock, so the
	/// countdown follows that clock.
	/// </summary>
	private DateTime realTime;
	private DateTime upGradeTime;
	private TimeSpan cooldownTime;

	private String upGradeTimeString;

	public CoreUpGradeShopSomtum coreUpGradeShop;

	public GameObject WarningSeason;
	/// <summary>
	/// [0] is the parent for the umbrella at levels 0..2 and [1] its parent at level 3; only the
	/// "Umbella" item uses them.
	/// </summary>
	public Transform[] UmbellaParentTrans;


	/// <summary>
	/// Arms a one-time rebind of the shared reduce-time button. UpGradeObj sets it when the panel
	/// opens, and CheckUpGrading clears it after binding, so listeners are not re-added every
	/// frame; the button's own listener sets it again.
	/// </summary>
	private bool canSetupButtonReduceTime;

	/// <summary>
	/// AudioSource on the same GameObject, used to play SoundFinishUpgrade during the finish
	/// animation.
	/// </summary>
	private AudioSource source;
	public AudioClip SoundFinishUpgrade;

	// Use this for initialization
	void Start () {
		// Must run before the first Update, which reads the PlayerPrefs keys and picShow that this
		// sets up.
		SetUpVariable ();
	}

	/// <summary>
	/// Builds the keys and restores saved state. It needs an Image on this object and a Button on
	/// boardLevel; tapping that button opens this item's info via TouchInFo.
	/// </summary>
	void SetUpVariable () {
		source = GetComponent<AudioSource> ();
		nameUpgrade = gameObject.name;
		picShow = gameObject.GetComponent<Image> ();
		boradInfo = boardLevel.GetComponent<Button> ();
		boradInfo.onClick.AddListener (TouchInFo);
		// For an object named "Fan" the keys become "FanLevelSomtum", "FanSomtumUpGrading" and
		// "FanSomtumUpFinishedTime".
		namePlayerPreb[0] = nameUpgrade + "LevelSomtum";
		namePlayerPreb[1] = nameUpgrade + "SomtumUpGrading";
		namePlayerPreb[2] = nameUpgrade + "SomtumUpFinishedTime";

		// PlayerPrefs.GetInt returns 0 for a missing key, so an item that has never been upgraded
		// starts at level 0.
		levelObj = PlayerPrefs.GetInt(namePlayerPreb[0]);

		// The finish time is loaded only while the upgrading flag is set; otherwise finishedTime
		// keeps its default until an upgrade starts.
		if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			upGradeTimeString = PlayerPrefs.GetString (namePlayerPreb [2]);
			// The string was written with DateTime.ToString, and Convert.ToDateTime reads it back
			// using the current culture's format.
			finishedTime = Convert.ToDateTime (upGradeTimeString);
		}

		canSetupButtonReduceTime = false;
	}

	// Update is called once per frame
	void Update () {
		// Step order matters. Prices come first, then the countdown, which may finish the upgrade
		// and raise levelObj, then the sprites.
		if (nameUpgrade == coreUpGradeShop.caseUpgrade) {
			ShowUpGradeAndSetPrice ();
		}
		CheckUpGrading ();

		// Sprites are skipped while the after-upgrade panel is open, so BlueShadowCoroutine can
		// show the old picture and swap in the new one at the end of its animation.
		if (!coreUpGradeShop.panelAfterUpgrade.activeSelf) {
			CheckLevelAndSet ();
		}

		// The umbrella reacts to a season-warning request and changes its parent by level; the
		// other items skip this block.
		if (nameUpgrade == "Umbella") {
			// OpenSeasonWarning is a one-time request set elsewhere: the info panel opens only if
			// the umbrella is below level 3, and the flag is cleared in either case.
			if (PlayerPrefs.GetInt("OpenSeasonWarning") == 1) {
				
				if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
					coreUpGradeShop.caseUpgrade = nameUpgrade;
					coreUpGradeShop.ShowInfo ();
				}

				PlayerPrefs.SetInt("OpenSeasonWarning", 0);
			}

			// The umbrella moves between the two parents as its level changes. The check against
			// the current parent avoids re-parenting every frame, and levels outside 0..3 leave
			// the parent unchanged.
			switch (levelObj) {
			case 0:
			case 1:
			case 2:
				if(transform.parent != UmbellaParentTrans[0]){
					transform.SetParent (UmbellaParentTrans [0]);
				}
				break;
			case 3:
				if (transform.parent != UmbellaParentTrans [1]) {
					transform.SetParent (UmbellaParentTrans [1]);
				}
				break;
			}
		}

	}

	/// <summary>
	/// Shows the item picture and the star board for the current level. Both arrays are indexed
	/// directly by levelObj.
	/// </summary>
	void CheckLevelAndSet () {
		picShow.sprite = itemSprite[levelObj];
		boardLevel.transform.GetChild (0).transform.GetComponent<Image> ().sprite = starBoardSprite [levelObj];
	}


	/// <summary>
	/// Runs the countdown while the upgrading flag is set, finishes the upgrade when time runs out,
	/// and binds the shared reduce-time button for the selected item. When no upgrade is running it
	/// restores the idle look.
	/// </summary>
	void CheckUpGrading () {

		if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			realTime = coreUpGradeShop.timeClock.realInTime;
			// Example: finished 12:30:00 and clock 12:04:10 give 00:25:50, which yields "25
			// min\n50 sec" and "0:25:50". TimeSpan.Hours is only the hours part and leaves out
			// whole days.
			cooldownTime = finishedTime - realTime;
			if (cooldownTime.Hours > 0) {
				coolDownTimeString = cooldownTime.Hours.ToString () + 
					" hrs\n" + cooldownTime.Minutes.ToString () + 
					" min\n" + cooldownTime.Seconds.ToString () + " sec";
			} else {
				coolDownTimeString = cooldownTime.Minutes.ToString () + 
					" min\n" + cooldownTime.Seconds.ToString () + " sec";
			}
			coolDownTimeStringUI = cooldownTime.Hours.ToString () + ":" +
			cooldownTime.Minutes.ToString () + ":" + cooldownTime.Seconds.ToString ();

			boardTime.SetActive (true);
			picShow.color = colorUpgrade [1];
			timeText.text = coolDownTimeStringUI;

			// Once the clock passes finishedTime, the span is negative and each component is zero
			// or less, so a late frame still completes the upgrade exactly once:
			// UpGradeFinishedTime clears the flag.
			if (cooldownTime.Hours <= 0 && cooldownTime.Minutes <= 0 && cooldownTime.Seconds <= 0) {
				UpGradeFinishedTime ();
			}

			// Only the selected item drives the reduce-time panel, because every item writes to
			// the same core text and button.
			if (nameUpgrade == coreUpGradeShop.caseUpgrade) {
				if (coreUpGradeShop.panelReduceTimeUpgrade.activeSelf) {
					coreUpGradeShop.ReduceTimerTxt.text = coolDownTimeStringUI;
					if (canSetupButtonReduceTime) {
						// With 5:59 or less left (Minutes ≤ 5 and Hours ≤ 0) the button uses
						// sprite [0] and finishes the upgrade through an ad; otherwise it uses
						// sprite [1] and the ad takes 5 minutes off. For example, 4:30 left
						// finishes now and 12:00 left becomes 7:00.
						if (cooldownTime.Minutes <= 5 && cooldownTime.Hours <= 0) {
							coreUpGradeShop.ReduceTimerButton.GetComponent<Image> ().sprite = coreUpGradeShop.ReduceTimerSprite [0];
							// RemoveAllListeners drops bindings made by any item before adding
							// this one, so a tap triggers a single ad for the current item.
							coreUpGradeShop.ReduceTimerButton.onClick.RemoveAllListeners ();
							coreUpGradeShop.ReduceTimerButton.onClick.AddListener (() => {
								ShowAdFinishNow ();
								coreUpGradeShop.panelReduceTimeUpgrade.SetActive (false);
								// Re-arming inside the listener lets the button be rebound the
								// next time the panel is shown for a running upgrade.
								canSetupButtonReduceTime = true;
							});
						} else {
							coreUpGradeShop.ReduceTimerButton.GetComponent<Image> ().sprite = coreUpGradeShop.ReduceTimerSprite [1];
							coreUpGradeShop.ReduceTimerButton.onClick.RemoveAllListeners ();
							coreUpGradeShop.ReduceTimerButton.onClick.AddListener (() => {
								ShowAdReduceTime ();
								coreUpGradeShop.panelReduceTimeUpgrade.SetActive (false);
								canSetupButtonReduceTime = true;
							});
						}
						// Cleared after binding, so the button keeps its sprite and listener until
						// it is tapped or UpGradeObj arms the flag again.
						canSetupButtonReduceTime = false;
					}
				}
			}
		} else {
			// Idle state: the duration label replaces the countdown, the timer board is hidden and
			// the normal tint comes back.
			coolDownTimeString = textTimeShow;
			boardTime.SetActive (false);
			picShow.color = colorUpgrade [0];
		}



	}

	/// <summary>
	/// Selects this item in the core, but only below level 3, so a fully upgraded item cannot
	/// become the purchase target.
	/// </summary>
	public void TouchChangeSelect () {
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			coreUpGradeShop.caseUpgrade = nameUpgrade;
		}
	}

	/// <summary>
	/// Listener on the boardLevel button. It selects the item and opens the core's info panel,
	/// unless the item is already at level 3.
	/// </summary>
	public void TouchInFo () {
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			coreUpGradeShop.caseUpgrade = nameUpgrade;
			coreUpGradeShop.ShowInfo ();
		}
	}

	/// <summary>
	/// Looks up the item's tables for its current level. While an upgrade runs, money is 0 and gold
	/// is the instant-finish cost. While idle, both prices and the duration label describe starting
	/// the next level. It also writes the core's preview of the bonuses that level will add.
	/// </summary>
	void ShowUpGradeAndSetPrice () {
		
		// Update calls this only when caseUpgrade equals nameUpgrade, so switching on caseUpgrade
		// picks this item's own table.
		switch (coreUpGradeShop.caseUpgrade) {
		case "Fan":
			// The season warning object is shown only while the umbrella is selected; every other
			// case hides it.
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					moneyPriceInt = 500;
					goldPriceInt = 0;
					textTimeShow = "1 Minute";
				}

				// These three preview values must match what UpGradeFinishedTime adds when level 1
				// completes (Fan: 2 extra clients, 0 wait time, 2 money bonus), so both tables
				// have to be changed together.
				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 750;
					goldPriceInt = 2;
					textTimeShow = "3 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 4;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 4;
				} else {
					moneyPriceInt = 1250;
					goldPriceInt = 3;
					textTimeShow = "30 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 5;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 5;
				break;
			// At level 3 there is nothing left to buy, so the prices and previews are zero.
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Umbella":
			WarningSeason.SetActive (true);
			switch (levelObj) {
			case 0:
				// The umbrella's parent is also set here while it is selected. Levels 0..2 use
				// parent [0] and level 3 uses parent [1], the same rule Update applies.
				transform.SetParent (UmbellaParentTrans [0]);
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 500;
					goldPriceInt = 1;
					textTimeShow = "3 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 3;
				coreUpGradeShop.customerWaittimesCanUp = 2;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				transform.SetParent (UmbellaParentTrans [0]);
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 2000;
					goldPriceInt = 5;
					textTimeShow = "8 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 6;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				transform.SetParent (UmbellaParentTrans [0]);
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 8;
				} else {
					moneyPriceInt = 4000;
					goldPriceInt = 7;
					textTimeShow = "1 Hour";
				}

				coreUpGradeShop.extraClientCanUp = 7;
				coreUpGradeShop.customerWaittimesCanUp = 5;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 3:
				transform.SetParent (UmbellaParentTrans [1]);
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Table":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					moneyPriceInt = 600;
					goldPriceInt = 0;
					textTimeShow = "1 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 2;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 3;
				} else {
					moneyPriceInt = 1200;
					goldPriceInt = 3;
					textTimeShow = "5 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 4;
				} else {
					moneyPriceInt = 1400;
					goldPriceInt = 4;
					textTimeShow = "45 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 5;
				coreUpGradeShop.customerWaittimesCanUp = 5;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Radio":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 3;
				} else {
					moneyPriceInt = 750;
					goldPriceInt = 2;
					textTimeShow = "5 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 6;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 6;
					textTimeShow = "15 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 8;
				coreUpGradeShop.customerWaittimesCanUp = 7;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 3000;
					goldPriceInt = 8;
					// This label stands for the 105 minutes that UpGradeObj adds for Radio at
					// level 2.
					textTimeShow = "1:45 Hour";
				}

				coreUpGradeShop.extraClientCanUp = 10;
				coreUpGradeShop.customerWaittimesCanUp = 9;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Vehicle":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 2;
					textTimeShow = "10 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 6;
				coreUpGradeShop.moneyBonusCanUp = 7;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 3000;
					goldPriceInt = 6;
					textTimeShow = "30 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 8;
				coreUpGradeShop.moneyBonusCanUp = 10;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 10;
				} else {
					moneyPriceInt = 6000;
					goldPriceInt = 10;
					textTimeShow = "2 Hour";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 10;
				coreUpGradeShop.moneyBonusCanUp = 13;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "CookerHood":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					moneyPriceInt = 500;
					goldPriceInt = 0;
					textTimeShow = "1 Minute";
				}


				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 3;
				} else {
					moneyPriceInt = 800;
					goldPriceInt = 2;
					textTimeShow = "5 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 5;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 4;
				} else {
					moneyPriceInt = 1400;
					goldPriceInt = 3;
					textTimeShow = "45 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 5;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 7;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Lucky":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					moneyPriceInt = 500;
					goldPriceInt = 0;
					textTimeShow = "3 Minute";
				}


				coreUpGradeShop.extraClientCanUp = 3;
				coreUpGradeShop.customerWaittimesCanUp = 2;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 4;
				} else {
					moneyPriceInt = 750;
					goldPriceInt = 3;
					textTimeShow = "8 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 6;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 5;
					textTimeShow = "1 Hour";
				}

				coreUpGradeShop.extraClientCanUp = 8;
				coreUpGradeShop.customerWaittimesCanUp = 5;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "SignsLight":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					moneyPriceInt = 300;
					goldPriceInt = 0;
					textTimeShow = "1 Minute";
				}


				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 500;
					goldPriceInt = 1;
					textTimeShow = "5 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 4;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 3;
				} else {
					moneyPriceInt = 1000;
					goldPriceInt = 2;
					textTimeShow = "30 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 5;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 5;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Sink":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 750;
					goldPriceInt = 1;
					textTimeShow = "3 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 3;
				coreUpGradeShop.moneyBonusCanUp = 5;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 5;
				} else {
					moneyPriceInt = 1300;
					goldPriceInt = 4;
					textTimeShow = "10 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 5;
				coreUpGradeShop.moneyBonusCanUp = 8;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 7;
				} else {
					moneyPriceInt = 2000;
					goldPriceInt = 6;
					// This label stands for the 75 minutes that UpGradeObj adds for Sink at level
					// 2.
					textTimeShow = "1:15 Hour";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 7;
				coreUpGradeShop.moneyBonusCanUp = 10;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "SignsShop":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					moneyPriceInt = 300;
					goldPriceInt = 0;
					textTimeShow = "1 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 1;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 450;
					goldPriceInt = 0;
					textTimeShow = "3 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 3;
				coreUpGradeShop.moneyBonusCanUp = 4;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 3;
				} else {
					moneyPriceInt = 800;
					goldPriceInt = 2;
					textTimeShow = "15 Minute";
				}

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 5;
				break;
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;

				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Starts a timed upgrade: only below level 3, only when no upgrade is running, and only if
	/// both Money and Gold cover the prices last set by ShowUpGradeAndSetPrice. If either is short,
	/// nothing is charged and the not-enough-money panel opens.
	/// </summary>
	public void UpGradeObj () {
		

		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {

			if (PlayerPrefs.GetInt (namePlayerPreb [1]) == 0) {

				bool notEnoughMoney = false;
				// Example: Fan at level 1 costs 750 money and 2 gold. With Money 800 and Gold 1
				// the gold check fails and nothing changes. With Gold 3 the balances become Money
				// 50 and Gold 1.
				if (PlayerPrefs.GetInt ("Money") < moneyPriceInt) {
					notEnoughMoney = true;
				}
				if (PlayerPrefs.GetInt ("Gold") < goldPriceInt) {
					notEnoughMoney = true;
				}
				if (!notEnoughMoney) {
					// The upgrading flag is saved before the balances, so from the next frame
					// CheckUpGrading and ShowUpGradeAndSetPrice treat the item as upgrading.
					PlayerPrefs.SetInt (namePlayerPreb [1], 1);
					int currentMoney = PlayerPrefs.GetInt ("Money") - moneyPriceInt;
					int currentGold = PlayerPrefs.GetInt ("Gold") - goldPriceInt;
					PlayerPrefs.SetInt ("Money", currentMoney);
					PlayerPrefs.SetInt ("Gold", currentGold);


					// Sets the finish time from the core's clock and the item's duration for its
					// current level. It saves the time to key [2], caches it in finishedTime, and
					// puts the same duration in minutes into the core's static
					// timeDelayNotification (for example 1 h 45 min gives 105).
					switch (nameUpgrade) {
					case "Fan":

						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 1;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (3);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 3;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (30);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 30;
							break;
						}
						break;
					case "Umbella":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (3);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 3;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (8);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 8;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 60;
							break;
						}
						break;
					case "Table":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 1;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 5;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (45);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 45;
							break;
						}
						break;
					case "Radio":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 5;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (15);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 15;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1).AddMinutes (45);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 105;
							break;
						}
						break;
					case "Vehicle":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 10;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (30);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 30;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (2);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 120;
							break;
						}
						break;
					case "CookerHood":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 1;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 5;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (45);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 45;
							break;
						}
						break;
					case "Lucky":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (3);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 3;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (8);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 8;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 60;
							break;
						}
						break;
					case "SignsLight":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 1;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 5;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (30);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 30;
							break;
						}
						break;
					case "Sink":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (3);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 3;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 10;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1).AddMinutes (15);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 75;
							break;
						}
						break;
					case "SignsShop":
						switch (levelObj) {
						case 0:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (1);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 1;
							break;
						case 1:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (3);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 3;
							break;
						case 2:
							upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (15);
							PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
							finishedTime = upGradeTime;
							CoreUpGradeShopSomtum.timeDelayNotification = 15;
							break;
						}
						break;
					}

					// Asks the UpdateDataBase component on the object tagged "TimeClock" to start
					// its cash and gold update after the balances change.
					GameObject g = GameObject.FindGameObjectWithTag ("TimeClock");
					g.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
					// Static flag read by the core, together with timeDelayNotification, for the
					// finish notification.
					CoreUpGradeShopSomtum.isSetupNotification = true;

					// Opens the reduce-time panel and arms the rebind, so the next CheckUpGrading
					// binds the shared button to this item.
					coreUpGradeShop.panelReduceTimeUpgrade.SetActive (true);
					canSetupButtonReduceTime = true;
				} else if (notEnoughMoney) {
					
					coreUpGradeShop.ShowPanelNotEnoughMoney ();
				}
			}

		}
	}

	/// <summary>
	/// Uses one of two one-time free upgrades. The first applies at level 0 when Get1stFreeUpgrade
	/// is 1, the second at level 1 when Get2ndFreeUpgrade is 1, and neither applies while an
	/// upgrade runs. The level is raised at once without any charge.
	/// </summary>
	public void ClickUseFreeUpgrade () {
		
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) == 0) {
			if (PlayerPrefs.GetInt (namePlayerPreb [1]) == 0 && PlayerPrefs.GetInt ("Get1stFreeUpgrade") == 1) {
				
				UpGradeFinishedTime ();
				GameObject g = GameObject.FindGameObjectWithTag ("TimeClock");
				g.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();

				coreUpGradeShop.UseFreeUpgradeButton.SetActive (false);

				// Setting the flag to 99 means it can no longer equal 1, so this free upgrade can
				// be used only once.
				PlayerPrefs.SetInt ("Get1stFreeUpgrade", 99);
			}
		} else if (PlayerPrefs.GetInt (namePlayerPreb [0]) == 1 && PlayerPrefs.GetInt (namePlayerPreb [1]) == 0 && PlayerPrefs.GetInt ("Get2ndFreeUpgrade") == 1) {
			UpGradeFinishedTime ();
			GameObject g = GameObject.FindGameObjectWithTag ("TimeClock");
			g.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();

			coreUpGradeShop.UseFreeUpgradeButton.SetActive (false);

			PlayerPrefs.SetInt ("Get2ndFreeUpgrade", 99);
		}

	}

	/// <summary>
	/// Pays gold to finish a running upgrade at once. The prices come from ShowUpGradeAndSetPrice's
	/// upgrading branch, where money is 0 and gold is the finish cost, so only Gold is deducted.
	/// </summary>
	public void UpGradeObjToFinish () {
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
				
				bool notEnoughMoney = false;
				if (PlayerPrefs.GetInt ("Money") < moneyPriceInt) {
					notEnoughMoney = true;
				}
				if (PlayerPrefs.GetInt ("Gold") < goldPriceInt) {
					notEnoughMoney = true;
				}
				if (!notEnoughMoney) {
					// goldPriceInt is read after UpGradeFinishedTime runs, which does not change
					// it, so the deduction uses the price that was checked.
					UpGradeFinishedTime ();
					int currentGold = PlayerPrefs.GetInt ("Gold") - goldPriceInt;
					PlayerPrefs.SetInt ("Gold", currentGold);
					GameObject g = GameObject.FindGameObjectWithTag ("TimeClock");
					g.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();

					// Static flag read by the core for the notification scheduled when the upgrade
					// started.
					CoreUpGradeShopSomtum.isCancleNotification = true;
				} else if (notEnoughMoney) {
					coreUpGradeShop.ShowPanelNotEnoughMoney ();
				}
			}
		}
	}

	/// <summary>
	/// Finishes a running upgrade without any cost, provided the item is below level 3 and the
	/// upgrading flag is set.
	/// </summary>
	public void UpGradeObjToFinishFree () {
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
				
				bool notEnoughMoney = false;
				if (!notEnoughMoney) {
					UpGradeFinishedTime ();
					GameObject g = GameObject.FindGameObjectWithTag ("TimeClock");
					g.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				}
			}
		}
	}

	/// <summary>
	/// Common completion path for the timer, gold, free and ad routes. It clears the upgrading
	/// flag, raises and saves the level, starts the finish animation, adds the new level's bonuses
	/// to the shop totals, updates progress counters, and asks UpdateDataBase to update the shop.
	/// </summary>
	void UpGradeFinishedTime () {
		
		int currentCustomerWaittimes = PlayerPrefs.GetInt ("CustomerWaittimesSomtum");
		int currentExtraClient = PlayerPrefs.GetInt ("ExtraClientSomtum");
		int currentMoneyBonus = PlayerPrefs.GetInt ("MoneyBonusSomtum");

		// The guard reads the saved level rather than levelObj, so a level already saved as 3 is
		// never raised to 4.
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			PlayerPrefs.SetInt (namePlayerPreb [1], 0);
			levelObj ++;
			PlayerPrefs.SetInt (namePlayerPreb [0], levelObj);

			// The animation starts only if the after-upgrade panel is closed, so a second
			// completion while it is open does not start another coroutine.
			if (!coreUpGradeShop.panelAfterUpgrade.activeSelf) {
				StartCoroutine (BlueShadowCoroutine ());
			}

			// The cases set the core's *CanUp fields to the gains for the new level and add them
			// to the running totals. Example: Sink going to level 2 adds 0 extra clients, 5 wait
			// time and 8 money bonus, so totals of 4, 3 and 5 become 4, 8 and 13.
			switch (nameUpgrade) {
			case "Fan":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 2;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 4;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 5;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Umbella":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 3;
					coreUpGradeShop.customerWaittimesCanUp = 2;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 6;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 7;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Table":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 2;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Radio":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 6;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 8;
					coreUpGradeShop.customerWaittimesCanUp = 7;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 10;
					coreUpGradeShop.customerWaittimesCanUp = 9;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Vehicle":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 6;
					coreUpGradeShop.moneyBonusCanUp = 7;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 8;
					coreUpGradeShop.moneyBonusCanUp = 10;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 10;
					coreUpGradeShop.moneyBonusCanUp = 13;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "CookerHood":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 2;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 5;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 7;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Lucky":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 3;
					coreUpGradeShop.customerWaittimesCanUp = 2;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 6;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 8;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 0;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "SignsLight":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 2;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 4;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 5;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Sink":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 3;
					coreUpGradeShop.moneyBonusCanUp = 5;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 8;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 7;
					coreUpGradeShop.moneyBonusCanUp = 10;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "SignsShop":

				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 1;
					coreUpGradeShop.moneyBonusCanUp = 2;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 3;
					coreUpGradeShop.moneyBonusCanUp = 4;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 5;
					currentExtraClient += coreUpGradeShop.extraClientCanUp;
					currentCustomerWaittimes += coreUpGradeShop.customerWaittimesCanUp;
					currentMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			}

			// On reaching level 1, noStShopUpgrade is set once while both stShopUpgrade and
			// noStShopUpgrade are 0. noShopAllOneStar counts one step per item reaching level 1,
			// stopping at 10 or once shopAllOneStar is set.
			if (levelObj == 1) {
				if (PlayerPrefs.GetInt ("stShopUpgrade") == 0 && PlayerPrefs.GetInt ("noStShopUpgrade") == 0) {
					PlayerPrefs.SetInt ("noStShopUpgrade", 1);
					print ("S");
				}

				if (PlayerPrefs.GetInt ("shopAllOneStar") == 0 && PlayerPrefs.GetInt ("noShopAllOneStar") < 10) {
					int currentQ = PlayerPrefs.GetInt ("noShopAllOneStar");
					currentQ++;
					PlayerPrefs.SetInt ("noShopAllOneStar", currentQ);
				}
			}

			// Reaching level 3 counts toward noShopFull in the same way, up to 10, while shopFull
			// is 0.
			if (levelObj == 3) {
				if (PlayerPrefs.GetInt ("shopFull") == 0 && PlayerPrefs.GetInt ("noShopFull") < 10) {
					int currentQ = PlayerPrefs.GetInt ("noShopFull");
					currentQ++;
					PlayerPrefs.SetInt ("noShopFull", currentQ);
				}
			}

			// The totals are written after the switch, so an item name that matches no case saves
			// them unchanged.
			PlayerPrefs.SetInt ("CustomerWaittimesSomtum", currentCustomerWaittimes);
			PlayerPrefs.SetInt ("ExtraClientSomtum", currentExtraClient);
			PlayerPrefs.SetInt ("MoneyBonusSomtum", currentMoneyBonus);
			GameObject g = GameObject.FindGameObjectWithTag ("TimeClock");
			g.GetComponent<UpdateDataBase> ().StartUpdateSomtumShop ();

		}
	}

	/// <summary>
	/// Plays the rewarded ad that finishes the upgrade and logs an "AdsShortenUpgrade" analytics
	/// event with value 1. When no ad is ready, nothing is shown or logged.
	/// </summary>
	void ShowAdFinishNow () {
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleAdFinishNowResult };
			Advertisement.Show ("rewardedVideo", options);

			string levelCleared = "AdsShortenUpgrade";
			Dictionary<string, object> dicEvent = new Dictionary<string, object> ();
			dicEvent.Add ("AdsShortenUpgrade", 1);
			Analytics.CustomEvent (levelCleared, dicEvent);
		}
	}

	void HandleAdFinishNowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			// The flag is checked again because the timer may have finished the upgrade while the
			// ad was playing; without this the level would rise twice.
			if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
				UpGradeFinishedTime ();
			}
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}

	}

	/// <summary>
	/// Plays the rewarded ad that takes five minutes off the timer and logs the same analytics
	/// event; public, so it can also be wired to a button.
	/// </summary>
	public void ShowAdReduceTime () {
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleAdReduceTimeResult };
			Advertisement.Show ("rewardedVideo", options);

			string levelCleared = "AdsShortenUpgrade";
			Dictionary<string, object> dicEvent = new Dictionary<string, object> ();
			dicEvent.Add ("AdsShortenUpgrade", 1);
			Analytics.CustomEvent (levelCleared, dicEvent);
		}
	}

	void HandleAdReduceTimeResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			// Moves the finish time 5 minutes earlier and saves it, for example from 14:20:00 to
			// 14:15:00. CheckUpGrading picks this up on the next frame.
			upGradeTime = finishedTime.AddMinutes (-5);
			PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
			finishedTime = upGradeTime;
			Debug.Log (upGradeTime);
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}

	}

	/// <summary>
	/// Finish animation. It closes the info panel, opens the after-upgrade panel, and moves the
	/// background and highlight to this item's spot with fixed per-item offsets. Then it plays the
	/// sound, animates the stars, and swaps in the new item picture after about 1.7 seconds. The
	/// panel is left open.
	/// </summary>
	IEnumerator BlueShadowCoroutine () {

		coreUpGradeShop.CloseInfo ();
		coreUpGradeShop.panelAfterUpgrade.SetActive (true);

		switch (nameUpgrade) {

		case "Vehicle":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (1460.5f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (0, 0);
			break;
		case "SignsShop":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (1460.5f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (68f, 321f);
			break;
		case "Sink":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (1460.5f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (-506f, -370f);
			break;
		case "Radio":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (-528f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (0, 0);
			break;	
		case "CookerHood":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (742f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (0, 0);
			break;	
		case "SignsLight":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (389f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (0, 0);
			break;
		case "Lucky":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (47f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (0, 0);
			break;
		case "Umbella":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (-1460.5f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (697f, 121f);
			break;
		case "Fan":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (-1460.5f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (938f, -383f);
			break;
		case "Table":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2 (-1460.5f, 0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2 (234f, 0);

			break;
		}

		// The short wait lets the panel and highlight appear before the sound and star animation.
		yield return new WaitForSeconds (0.2f);
		source.PlayOneShot(SoundFinishUpgrade, 1F);
		// Animator "State" runs 1..3 for levels 1..3 on the listed items and 4..6 for the rest, so
		// the two groups use different star animations.
		switch (levelObj) {
		case 1:
			switch (nameUpgrade) {
			case "Fan":
			case "Umbella":
			case "Radio":
			case "Vehicle":
			case "Lucky":
			case "SignsShop":
					boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 1);
				break;
			default:
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 4);
				break;
			}
			break;
		case 2:
			switch (nameUpgrade) {
			case "Fan":
			case "Umbella":
			case "Radio":
			case "Vehicle":
			case "Lucky":
			case "SignsShop":
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 2);
				break;
			default:
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 5);
				break;
			}
			break;
		case 3:
			switch (nameUpgrade) {
			case "Fan":
			case "Umbella":
			case "Radio":
			case "Vehicle":
			case "Lucky":
			case "SignsShop":
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 3);
				break;
			default:
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 6);
				break;
			}
			break;
		}

		// The star sprite changes as the animation starts; the item picture waits until the end,
		// since Update's CheckLevelAndSet is off while the panel is open.
		boardLevel.transform.GetChild (0).transform.GetComponent<Image> ().sprite = starBoardSprite [levelObj];
		yield return new WaitForSeconds (1); 
		// Resetting State to 0 after one second returns the star animator to its rest state.
		boardLevel.transform.GetChild (0).transform.GetComponent<Animator> ().SetInteger ("State", 0);

		yield return new WaitForSeconds (0.5f); 
		picShow.sprite = itemSprite [levelObj];
	}

}
