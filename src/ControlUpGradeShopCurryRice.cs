/*
 * Runs one upgradeable item of the curry rice shop, keyed by its game object name, through levels
 * 0 to 3, and keeps that state in PlayerPrefs. Every frame, Update writes prices, a duration label
 * and next-level bonuses into the shared CoreUpGradeShopCurryRice while that core has this item
 * selected. It then runs the countdown of any active upgrade and redraws the item's sprites.
 * UpGradeObj deducts Money and Gold, stores a finish time and sets the upgrading flag. The
 * countdown, a paid or free instant finish, and a finished rewarded ad each end in
 * UpGradeFinishedTime, which raises the level, adds bonuses to shop-wide totals and animates.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

/// <summary>
/// Each name-driven switch below only recognises AirCon, Decoration, Table, Entertainment, Parking,
/// Fridge, NameRes, Garden, Cleaner and ShopDesign. Under any other game object name, every switch
/// falls through, so no prices, durations, bonuses or extra visuals are set.
/// </summary>
public class ControlUpGradeShopCurryRice : MonoBehaviour {

	public string nameUpgrade;
	/// <summary>
	/// SetUpVariable fills these three PlayerPrefs keys from the object name. [0] holds the level,
	/// [1] is nonzero while an upgrade runs, and [2] holds the finish time as a DateTime string.
	/// Every method checks [1] rather than a field to decide whether an upgrade is in progress.
	/// </summary>
	public string[] namePlayerPreb = new string[3];
	public Image boardLevel;
	/// <summary>
	/// Countdown as separate hour, minute and second lines (hours line only when at least one hour
	/// remains); when idle it is replaced by textTimeShow.
	/// </summary>
	public string coolDownTimeString;
	/// <summary>
	/// Countdown as "h:m:s" without zero padding, shown on timeText and on the core's reduce-time
	/// panel.
	/// </summary>
	public string coolDownTimeStringUI;
	/// <summary>
	/// Meaning depends on state: when idle these are the purchase price of the next level; while
	/// upgrading, money is 0 and gold is the instant-finish price. Both are written only by
	/// ShowUpGradeAndSetPrice.
	/// </summary>
	public int moneyPriceInt;
	public int goldPriceInt;
	/// <summary>
	/// Duration label for the next upgrade, such as "1:45 Hour". It is only rewritten in the idle
	/// branch of each price case, so it keeps its last value while an upgrade runs.
	/// </summary>
	public string textTimeShow;
	/// <summary>
	/// Current level, 0 to 3, with 3 as the cap every purchase and finish checks against. It
	/// indexes the four-element sprite arrays directly, so a stored level outside 0..3 would throw
	/// there.
	/// </summary>
	public int levelObj;
	public Image picShow;
	public Button boradInfo;
	public GameObject boardTime;
	public Text timeText;
	/// <summary>
	/// Extra images for items that show more than one prop. Table and Cleaner index up to [2],
	/// Decoration and AirCon up to [1], and Entertainment only [0], so the inspector array must be
	/// at least that long.
	/// </summary>
	public Image[] probpicShow;
	/// <summary>
	/// In-memory copy of PlayerPrefs key [2]. SetUpVariable loads it, UpGradeObj sets it, and the
	/// reduce-time ad moves it; CheckUpGrading measures the countdown against it.
	/// </summary>
	private DateTime finishedTime;
	private DateTime realTime;
	private DateTime upGradeTime;
	private TimeSpan cooldownTime;
	private string upGradeTimeString;

	public CoreUpGradeShopCurryRice coreUpGradeShop;
	public GameObject WarningSeason;
	/// <summary>
	/// One-shot request to rewire the reduce-time button. It is set by a purchase or by a click on
	/// that button, then cleared by CheckUpGrading after wiring, so listeners are not rebuilt every
	/// frame.
	/// </summary>
	private bool canSetupButtonReduceTime = false;

	private AudioSource source;
	public AudioClip SoundFinishUpgrade;

	/// <summary>
	/// All three sprite arrays are indexed by levelObj, so each needs four entries, one per level
	/// 0..3.
	/// </summary>
	public Sprite[] starBoardSprite = new Sprite[4];
	public Sprite[] itemSprite = new Sprite[4];
	public Sprite[] itemUiSprite = new Sprite[4];

	/// <summary>
	/// [0] is the normal tint, [1] the tint applied while an upgrade is in progress.
	/// </summary>
	public Color[] colorUpgrade = new Color[2];

	// Use this for initialization
	void Start () {
		// SetUpVariable must run before the first Update, because Update and CheckUpGrading read
		// namePlayerPreb, finishedTime and the components cached here.
		SetUpVariable ();	
	}

	private void SetUpVariable(){
		
		// The AudioSource is used by BlueShadowCoroutine for the finish sound.
		source = GetComponent<AudioSource> ();
		nameUpgrade = gameObject.name;
		// Replaces any inspector value of picShow with this object's own Image, so the main sprite
		// is always the one on this object.
		picShow = gameObject.GetComponent<Image> ();
		boradInfo = boardLevel.GetComponent<Button> ();
		// Clicking the star board opens the info panel through TouchInFo. The listener is added
		// once here and never removed.
		boradInfo.onClick.AddListener (TouchInFo);
		// For an object named Garden, the keys become "GardenLevelCurryRice",
		// "GardenCurryRiceUpGrading" and "GardenCurryRiceUpFinishedTime".
		namePlayerPreb [0] = nameUpgrade + "LevelCurryRice";
		namePlayerPreb [1] = nameUpgrade + "CurryRiceUpGrading";
		namePlayerPreb [2] = nameUpgrade + "CurryRiceUpFinishedTime";
		//check level build
		levelObj = PlayerPrefs.GetInt (namePlayerPreb [0]);

		//check obj is upgrading
		if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			// The finish time is only restored when the upgrading flag is set. It is read back
			// with Convert.ToDateTime, so the string written by DateTime.ToString in UpGradeObj
			// and in the reduce-time handler must stay parseable by it.
			upGradeTimeString = PlayerPrefs.GetString (namePlayerPreb [2]);
			finishedTime = Convert.ToDateTime (upGradeTimeString);

		}
		// No button wiring is pending at start; only a purchase or a button click re-arms it.
		canSetupButtonReduceTime = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Prices and next-level bonuses are refreshed only while this item is the core's current
		// selection. Purchase methods use whatever values this wrote last.
		if (nameUpgrade == coreUpGradeShop.caseUpgrade) {
			ShowUpGradeAndSetPrice ();
		}
		// Runs on every frame whether or not the item is selected, so countdowns finish even when
		// their panel is closed.
		CheckUpGrading ();

		// While the after-upgrade panel is open, BlueShadowCoroutine owns the item's visuals.
		// Skipping the redraw keeps its star animation and delayed sprite swap from being
		// overwritten.
		if (coreUpGradeShop.panelAfterUpgrade.activeSelf == false) {
			CheckLevelAndSet ();
		}	
		// The season warning fires once per "OpenSeasonWarning" == 1. It opens the AirCon info
		// panel only below level 3, but the flag is reset in either case, so a maxed AirCon is not
		// asked again.
		if (nameUpgrade == "AirCon") {
			if (PlayerPrefs.GetInt ("OpenSeasonWarning") == 1) {
				if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
					coreUpGradeShop.caseUpgrade = nameUpgrade;
					coreUpGradeShop.ShowInfo ();
				}
				PlayerPrefs.SetInt ("OpenSeasonWarning",0);
			}
		}
	}


	//set object change
	private void CheckLevelAndSet()
	{

		// The main sprite follows the level. For example, level 2 shows itemSprite[2].
		picShow.sprite = itemSprite [levelObj];
		// Only the five names below have extra-image layouts. Parking, Fridge, NameRes, Garden and
		// ShopDesign get just the main sprite and the star board.
		switch (gameObject.name) 
		{
		case "Entertainment":
			switch (levelObj) {
			case 0:
			case 1:
			case 2:
					probpicShow[0].enabled = false;
				break;
			// Entertainment gains its single extra prop only at the top level.
			case 3:
				probpicShow [0].enabled = true;
				break;
			}	
			break;
		case "Decoration":
			switch (levelObj) {
			case 0:
			case 1:
				picShow.enabled = true;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = false;
				break;
			// At levels 2 and 3 the single main image is hidden and replaced by two copies of the
			// level sprite.
			case 2:
			case 3:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [0].sprite = itemSprite [levelObj];
				probpicShow [1].sprite = itemSprite [levelObj];
				break;
			}
			break;
		case "AirCon":
			switch (levelObj) {
			case 0:
				picShow.enabled = true;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = false;
				break;
			case 1:
			case 3:
				picShow.enabled = true;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = false;
				probpicShow [0].sprite = itemSprite [levelObj];
				break;
			// At level 2 AirCon shows only probpicShow[1], whose sprite is never assigned here, so
			// it keeps whatever the inspector set.
			case 2:
				picShow.enabled = false;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = true;
				break;
			}
			break;
		case "Table":
			// All Table props share the level sprite. Level 0 shows one prop and levels 1 to 3
			// show all three.
			foreach (Image item in probpicShow) {
				item.sprite = itemSprite [levelObj];
			}
			switch (levelObj) {
			case 0:
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = false;
				probpicShow [2].enabled = false;
				break;
			case 1:
			case 2:
			case 3:
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [2].enabled = true;
				break;
			}
			break;
		// Cleaner adds one extra prop per level and hides the main image once level 1 is reached.
		// Level 2, for example, shows props [0] and [1].
		case "Cleaner":
			switch (levelObj) {
			case 0:
				picShow.enabled = true;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = false;
				probpicShow [2].enabled = false;
				break;
			case 1:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = false;
				probpicShow [2].enabled = false;
				break;
			case 2:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [2].enabled = false;
				break;
			case 3:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [2].enabled = true;
				break;

			}
			break;
		}
		//show upgrade level stars board
		boardLevel.transform.GetChild(0).transform.GetComponent<Image>().sprite =  starBoardSprite[levelObj];
	}

	/// <summary>
	/// Drives the countdown from the core's clock rather than the device clock. It finishes the
	/// upgrade once no time remains, and wires the reduce-time button when a purchase or click has
	/// asked for it.
	/// </summary>
	private void CheckUpGrading()
	{
		if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			// realInTime comes from the core's timeClock, and the finish time was built from the
			// same clock in UpGradeObj, so both ends of the difference share one time source.
			realTime = coreUpGradeShop.timeClock.realInTime;
			// For example, a finish at 10:30:00 with a clock at 10:17:15 gives 00:12:45. That
			// shows "12 min\n45 sec" and "0:12:45".
			cooldownTime = finishedTime - realTime;
			// Hours is the hour component of the TimeSpan, not the total hours, so days are not
			// counted in these strings.
			if (cooldownTime.Hours > 0) {
				coolDownTimeString =  cooldownTime.Hours.ToString () + " hrs" + "\n" + cooldownTime.Minutes.ToString () + " min" + "\n" + cooldownTime.Seconds.ToString () + " sec";
			} else {
				coolDownTimeString =  cooldownTime.Minutes.ToString () + " min" + "\n" + cooldownTime.Seconds.ToString () + " sec";
			}

			// Components are not zero-padded, so 5 minutes 7 seconds reads "0:5:7".
			coolDownTimeStringUI = cooldownTime.Hours.ToString () + ":" + cooldownTime.Minutes.ToString () + ":" + cooldownTime.Seconds.ToString ();
			boardTime.SetActive (true);

			// The upgrading tint applies to the main image for every item, but to the extra props
			// only for the four names below.
			picShow.color = colorUpgrade[1];
			switch (gameObject.name) 
			{
			case "Decoration":	
			case "Table":
			case "Cleaner":
			case "AirCon":
				foreach (Image item in probpicShow) {
					item.color = colorUpgrade[1];
				}
				break;
				}

			timeText.text = coolDownTimeStringUI;
			// Once the finish time has passed, all three components are zero or negative. For
			// example, 30 seconds late gives 0, 0 and -30. UpGradeFinishedTime clears the flag, so
			// this fires once and later frames take the idle branch.
			if(cooldownTime.Hours <= 0 && cooldownTime.Minutes <= 0 && cooldownTime.Seconds <= 0){
				UpGradeFinishedTime ();
			}
			//upgrade reducetime ui
			if (nameUpgrade == coreUpGradeShop.caseUpgrade) {
				if (coreUpGradeShop.panelReduceTimeUpgrade.activeSelf == true) {

					coreUpGradeShop.ReduceTimerTxt.text = coolDownTimeStringUI;
					// Wiring happens on the first qualifying frame after a purchase or a click.
					// The choice between the two ads is fixed at that moment, not re-checked every
					// frame.
					if (canSetupButtonReduceTime == true) {
						// Uses components, so 0:05:59 still counts as "five minutes or less" and
						// offers finish-now. 0:06:00 offers the five-minute reduction instead.
						if (cooldownTime.Minutes <= 5 && cooldownTime.Hours <= 0) {
							coreUpGradeShop.ReduceTimerButton.GetComponent<Image> ().sprite = coreUpGradeShop.ReduceTimerSprite [0];
							// Clearing listeners first keeps repeated wiring from stacking several
							// ad calls on one click.
							coreUpGradeShop.ReduceTimerButton.onClick.RemoveAllListeners ();
							coreUpGradeShop.ReduceTimerButton.onClick.AddListener (() => {
								ShowAdFinishNow ();
								coreUpGradeShop.panelReduceTimeUpgrade.SetActive (false);
								// Re-arming after the click means the next time the panel is open
								// for this item, the button is rewired using the then-current
								// remaining time.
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
						// Disarms after wiring so the listener set above stays as it is until the
						// next request.
						canSetupButtonReduceTime = false;
					}
				}
			}
		} else {
			// Idle branch: the countdown text falls back to the duration label, the timer board is
			// hidden, and the normal tint is restored.
			coolDownTimeString = textTimeShow;
			boardTime.SetActive (false);

			picShow.color = colorUpgrade[0];
			switch (gameObject.name) 
			{
			case "Decoration":	
			case "Table":
			case "Cleaner":
			case "AirCon":
				foreach (Image item in probpicShow) {
					item.color = colorUpgrade[0];
				}
				break;
				}
		}
	}

	/// <summary>
	/// Selects this item in the core unless it is already at level 3. A maxed item therefore never
	/// becomes the selection through this path.
	/// </summary>
	public void TouchChangeSelect(){
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			coreUpGradeShop.caseUpgrade = nameUpgrade;
		}
	}

	/// <summary>
	/// Selects this item and opens the info panel. A maxed item does neither.
	/// </summary>
	public void TouchInFo(){
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3) {
			coreUpGradeShop.caseUpgrade = nameUpgrade;
			coreUpGradeShop.ShowInfo ();
		}
	}

	/// <summary>
	/// Fills this item's price fields and the core's next-level bonus fields from a fixed table per
	/// name and level. Each case has two branches: idle, which sets the purchase price and duration
	/// label, and upgrading, which sets money to 0 and gold to the instant-finish price. The bonus
	/// triple written here for level n equals the triple UpGradeFinishedTime adds when the item
	/// reaches level n + 1.
	/// </summary>
	private void ShowUpGradeAndSetPrice(){
		switch (coreUpGradeShop.caseUpgrade) {
		case "AirCon":
			// AirCon is the only item that turns the season warning on; every other case switches
			// it off.
			WarningSeason.SetActive (true);
			switch (levelObj) {
			case 0:
				// AirCon at level 0 while idle costs 700 money and no gold for a 5-minute upgrade.
				// While that upgrade runs, finishing it instantly costs 2 gold.
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 700;
					goldPriceInt = 0;
					textTimeShow = "5 Minute";
				}
				// Preview of what reaching the next level adds to the shop-wide totals. For AirCon
				// going 0 to 1 that is +3 extra clients, +2 customer wait time and +0 money bonus.
				coreUpGradeShop.extraClientCanUp = 3;
				coreUpGradeShop.customerWaittimesCanUp = 2;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;

			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 3;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 2;
					textTimeShow = "10 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 5;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 5;
				} else {
					moneyPriceInt = 2000;
					goldPriceInt = 4;
					textTimeShow = "30 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 7;
				coreUpGradeShop.customerWaittimesCanUp = 5;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			// Level 3 is the cap. Prices and previews are zeroed, and textTimeShow keeps its
			// previous label.
			case 3:
				moneyPriceInt = 0;
				goldPriceInt = 0;
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			}
			break;
		case "Decoration":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 1000;
					goldPriceInt = 0;
					textTimeShow = "5 Minute";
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
					moneyPriceInt = 2000;
					goldPriceInt = 2;
					textTimeShow = "15 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 5;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 5;
				} else {
					moneyPriceInt = 3500;
					goldPriceInt = 4;
					// The labels here must stay in step with the durations UpGradeObj adds. For
					// example, "1 Hour" pairs with AddHours(1) and a notification delay of 60.
					textTimeShow = "1 Hour";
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
		case "Table":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 1000;
					goldPriceInt = 0;
					textTimeShow = "5 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 5;
				} else {
					moneyPriceInt = 2000;
					goldPriceInt = 4;
					textTimeShow = "10 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 4;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 7;
				} else {
					moneyPriceInt = 4000;
					goldPriceInt = 6;
					textTimeShow = "45 Minute";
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
		case "Entertainment":
			WarningSeason.SetActive (false);
			switch (levelObj) {

			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 1000;
					goldPriceInt = 0;
					textTimeShow = "10 Minute";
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
					moneyPriceInt = 2500;
					goldPriceInt = 4;
					textTimeShow = "25 Minute";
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
					moneyPriceInt = 4500;
					goldPriceInt = 6;
					// "1:45 Hour" corresponds to AddHours(1).AddMinutes(45) in UpGradeObj, which
					// is 105 minutes.
					textTimeShow = "1:45 Hour";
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
		case "Parking":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 2;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 0;
					textTimeShow = "10 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 3;
				coreUpGradeShop.customerWaittimesCanUp = 2;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 8;
				} else {
					moneyPriceInt = 2500;
					goldPriceInt = 6;
					textTimeShow = "20 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 6;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 10;
				} else {
					moneyPriceInt = 4000;
					goldPriceInt = 8;
					textTimeShow = "1:30 Hour";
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
		case "Fridge":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 1;
				} else {
					// Fridge's first upgrade needs both 1800 money and 2 gold. UpGradeObj refuses
					// it if either balance is short.
					moneyPriceInt = 1800;
					goldPriceInt = 2;
					textTimeShow = "5 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 2;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 12;
				} else {
					moneyPriceInt = 5000;
					goldPriceInt = 6;
					textTimeShow = "15 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 16;
				} else {
					moneyPriceInt = 8000;
					goldPriceInt = 10;
					textTimeShow = "1 Hour";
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
		case "NameRes":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 4;
				} else {
					moneyPriceInt = 1000;
					goldPriceInt = 0;
					textTimeShow = "5 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 1;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 8;
				} else {
					moneyPriceInt = 2000;
					goldPriceInt = 6;
					textTimeShow = "10 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 3;
				coreUpGradeShop.moneyBonusCanUp = 4;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 12;
				} else {
					moneyPriceInt = 4000;
					goldPriceInt = 8;
					textTimeShow = "30 Minute";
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
		case "Garden":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 4;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 2;
					textTimeShow = "20 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 6;
				coreUpGradeShop.moneyBonusCanUp = 7;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 10;
				} else {
					moneyPriceInt = 3000;
					goldPriceInt = 6;
					textTimeShow = "45 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 0;
				coreUpGradeShop.customerWaittimesCanUp = 8;
				coreUpGradeShop.moneyBonusCanUp = 10;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 14;
				} else {
					moneyPriceInt = 4500;
					goldPriceInt = 10;
					// Garden's last step is the longest upgrade in the table, 3 hours, matching
					// AddHours(3) and 180 in UpGradeObj.
					textTimeShow = "3 Hour";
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
		case "Cleaner":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 1500;
					goldPriceInt = 4;
					textTimeShow = "5 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 2;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 2;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 12;
				} else {
					moneyPriceInt = 4000;
					goldPriceInt = 7;
					textTimeShow = "10 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 4;
				coreUpGradeShop.customerWaittimesCanUp = 0;
				coreUpGradeShop.moneyBonusCanUp = 4;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 16;
				} else {
					moneyPriceInt = 6000;
					goldPriceInt = 10;
					textTimeShow = "45 Minute";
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
		case "ShopDesign":
			WarningSeason.SetActive (false);
			switch (levelObj) {
			case 0:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 6;
				} else {
					moneyPriceInt = 4000;
					goldPriceInt = 4;
					textTimeShow = "15 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 6;
				coreUpGradeShop.customerWaittimesCanUp = 4;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 1:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 14;
				} else {
					moneyPriceInt = 8000;
					goldPriceInt = 8;
					textTimeShow = "30 Minute";
				}
				coreUpGradeShop.extraClientCanUp = 8;
				coreUpGradeShop.customerWaittimesCanUp = 7;
				coreUpGradeShop.moneyBonusCanUp = 0;
				break;
			case 2:
				if (PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
					moneyPriceInt = 0;
					goldPriceInt = 20;
				} else {
					// ShopDesign has the highest prices in the table, and 2:30 hours matches the
					// 150-minute delay set on purchase.
					moneyPriceInt = 12000;
					goldPriceInt = 15;
					textTimeShow = "2:30 Hour";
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
		}
	}

	/// <summary>
	/// Starts an upgrade: it requires level below 3 and no upgrade running. It charges the prices
	/// last computed while this item was selected, then stores the finish time in memory and in
	/// PlayerPrefs. It also sets the core's static notification delay in minutes and opens the
	/// reduce-time panel.
	/// </summary>
	public void UpGradeObj(){
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3 && PlayerPrefs.GetInt (namePlayerPreb [1]) == 0) {
			bool check = false;
			// Either shortfall blocks the purchase; nothing is deducted unless both balances cover
			// their price.
			if (PlayerPrefs.GetInt ("Money") < moneyPriceInt) {
				check = true;
			}
			if (PlayerPrefs.GetInt ("Gold") < goldPriceInt) {
				check = true;
			}
			if (!check) {
				// The flag is set before the balances and finish time are written, so
				// CheckUpGrading starts counting on the next frame.
				PlayerPrefs.SetInt (namePlayerPreb [1], 1);
				//buy upgrade
				int setMoney = PlayerPrefs.GetInt ("Money") - moneyPriceInt;
				// For example, Table at level 1 with Money 2500 and Gold 5 costs 2000 and 4,
				// leaving Money 500 and Gold 1.
				int setGold = PlayerPrefs.GetInt ("Gold") - goldPriceInt;
				PlayerPrefs.SetInt ("Money", setMoney);
				PlayerPrefs.SetInt ("Gold", setGold);
				switch (nameUpgrade) {
				case "AirCon":
					switch (levelObj) {
					case 0:
						// Finish time is the core clock plus the level's duration. The same value
						// goes to PlayerPrefs key [2], to finishedTime and, in minutes, to the
						// static timeDelayNotification.
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 5;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 10;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (30);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 30;
						break;
					}
					break;
				case "Decoration":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 5;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (15);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 15;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 60;
						break;
					}
					break;
				case "Table":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 5;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 10;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (45);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 45;
						break;
					}
					break;
				case "Entertainment":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 10;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (25);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 25;
						break;
					case 2:
						// 1 hour plus 45 minutes is the 105 minutes stored as the notification
						// delay.
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1).AddMinutes (45);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 105;
						break;
					}
					break;
				case "Parking":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 10;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (20);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 20;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1).AddMinutes (30);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 90;
						break;
					}
					break;
				case "Fridge":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 5;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (15);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 15;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (1);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 60;
						break;
					}
					break;
				case "NameRes":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 5;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 10;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (30);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 30;
						break;
					}
					break;
				case "Garden":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (20);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 20;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (45);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 45;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (3);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 180;
						break;
					}
					break;
				case "Cleaner":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (5);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 5;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (10);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 10;
						break;
					case 2:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (45);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 45;
						break;
					}
					break;
				case "ShopDesign":
					switch (levelObj) {
					case 0:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (15);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 15;
						break;
					case 1:
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes (30);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 30;
						break;
					case 2:
						// 2 hours 30 minutes, stored as a 150-minute delay.
						upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours (2).AddMinutes (30);
						PlayerPrefs.SetString (namePlayerPreb [2], upGradeTime.ToString ());
						finishedTime = upGradeTime;
						CoreUpGradeShopCurryRice.timeDelayNotification = 150;
						break;
					}
					break;
				}
				// The object tagged "TimeClock" carries the UpdateDataBase component that is told
				// the cash and gold changed. The tag must exist in the scene or GetComponent is
				// called on null.
				GameObject gameManager = GameObject.FindGameObjectWithTag ("TimeClock");
				gameManager.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				// Static flag on the core class, set after the delay above, so both values are in
				// place together.
				CoreUpGradeShopCurryRice.isSetupNotification = true;

				//setup reducetime
				coreUpGradeShop.panelReduceTimeUpgrade.SetActive (true);
				// Requests button wiring; CheckUpGrading does it on the next frame while this item
				// is selected and the panel is open.
				canSetupButtonReduceTime = true;
			} else {
				// The inner test repeats the outer condition, so every refused purchase reaches
				// the not-enough-money panel.
				if (check) {
					print ("notEnoughMoney");
					coreUpGradeShop.ShowPanelNotEnoughMoney ();
				}
			}
		}
	}


	/// <summary>
	/// Finishes a running upgrade at once for gold. It relies on the prices from the upgrading
	/// branch of ShowUpGradeAndSetPrice, where money is 0, so only the gold balance can block it.
	/// </summary>
	public void UpGradeObjToFinish(){
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3 && PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			bool check = false;
			if (PlayerPrefs.GetInt ("Money") < moneyPriceInt) {
				check = true;
			}
			if (PlayerPrefs.GetInt ("Gold") < goldPriceInt) {
				check = true;
			}
			if (!check) {
				// UpGradeFinishedTime runs before the charge, but goldPriceInt still holds the
				// instant-finish price. That field is only recomputed on a later Update, so the
				// deduction uses the right amount.
				UpGradeFinishedTime ();
				//buy upgrade
				int setGold = PlayerPrefs.GetInt ("Gold") - goldPriceInt;
				PlayerPrefs.SetInt ("Gold", setGold);

				GameObject gameManager = GameObject.FindGameObjectWithTag ("TimeClock");
				gameManager.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
				// Static flag on the core class that marks the pending notification for
				// cancellation, since the upgrade ended early.
				CoreUpGradeShopCurryRice.isCancleNotification = true;
			} else {
				if (check) {
					print ("notEnoughMoney");
					coreUpGradeShop.ShowPanelNotEnoughMoney ();
				}
			}
		}
	}

	/// <summary>
	/// Same instant finish with no charge and no cancellation flag, guarded by the same level and
	/// upgrading checks.
	/// </summary>
	public void UpGradeObjToFinishFree(){
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3 && PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			bool check = false;
			if (!check) {
				UpGradeFinishedTime ();

				GameObject gameManager = GameObject.FindGameObjectWithTag ("TimeClock");
				gameManager.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
			}
		}
	}


	/// <summary>
	/// Completes an upgrade. It clears the flag, raises the level by one, adds that level's bonus
	/// triple to the shop-wide totals, and asks UpdateDataBase to sync. The guard makes repeated
	/// calls harmless: after the first, the flag is 0 and nothing changes.
	/// </summary>
	private void UpGradeFinishedTime(){
		// The three totals are read before the guard, but they are only written back when the
		// guard passes.
		int oldCustomerWaitTime = PlayerPrefs.GetInt ("CustomerWaittimesCurryRice");
		int oldExtraClient = PlayerPrefs.GetInt ("ExtraClientCurryRice");
		int oldMoneyBonus = PlayerPrefs.GetInt ("MoneyBonusCurryRice");
		//setup upgrade
		if (PlayerPrefs.GetInt (namePlayerPreb [0]) < 3 && PlayerPrefs.GetInt (namePlayerPreb [1]) != 0) {
			// Clearing the flag first makes the countdown's per-frame call a no-op from the next
			// frame on.
			PlayerPrefs.SetInt (namePlayerPreb [1], 0);
			//set level
			levelObj += 1;
			PlayerPrefs.SetInt (namePlayerPreb [0], levelObj);
			// The animation starts only when the after-upgrade panel is closed, so two finishes in
			// one moment do not run overlapping sequences.
			if (coreUpGradeShop.panelAfterUpgrade.activeSelf == false) {
				StartCoroutine (BlueShadowCoroutine ());
			}
			// Switches on the new level. For example, Garden reaching 3 adds +0 extra clients, +10
			// customer wait time and +13 money bonus to the stored totals.
			switch (nameUpgrade) {
			case "AirCon":
				switch (levelObj) {

				case 1:
					coreUpGradeShop.extraClientCanUp = 3;
					coreUpGradeShop.customerWaittimesCanUp = 2;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 7;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}
				break;
			case "Decoration":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 2;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 5;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 7;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "Table":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 2;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 4;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 5;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "Entertainment":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 3;
					coreUpGradeShop.moneyBonusCanUp = 5;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 8;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 7;
					coreUpGradeShop.moneyBonusCanUp = 10;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "Parking":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 3;
					coreUpGradeShop.customerWaittimesCanUp = 2;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 6;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 8;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "Fridge":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 2;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 5;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "NameRes":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 1;
					coreUpGradeShop.moneyBonusCanUp = 2;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 3;
					coreUpGradeShop.moneyBonusCanUp = 4;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 5;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "Garden":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 6;
					coreUpGradeShop.moneyBonusCanUp = 7;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 8;
					coreUpGradeShop.moneyBonusCanUp = 10;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 0;
					coreUpGradeShop.customerWaittimesCanUp = 10;
					coreUpGradeShop.moneyBonusCanUp = 13;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "Cleaner":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 2;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 2;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 4;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 4;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 5;
					coreUpGradeShop.customerWaittimesCanUp = 0;
					coreUpGradeShop.moneyBonusCanUp = 5;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			case "ShopDesign":
				switch (levelObj) {
				case 1:
					coreUpGradeShop.extraClientCanUp = 6;
					coreUpGradeShop.customerWaittimesCanUp = 4;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 2:
					coreUpGradeShop.extraClientCanUp = 8;
					coreUpGradeShop.customerWaittimesCanUp = 7;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				case 3:
					coreUpGradeShop.extraClientCanUp = 10;
					coreUpGradeShop.customerWaittimesCanUp = 9;
					coreUpGradeShop.moneyBonusCanUp = 0;
					oldExtraClient += coreUpGradeShop.extraClientCanUp;
					oldCustomerWaitTime += coreUpGradeShop.customerWaittimesCanUp;
					oldMoneyBonus += coreUpGradeShop.moneyBonusCanUp;
					break;
				}	
				break;
			}	
			if (levelObj == 2) {
				if (PlayerPrefs.GetInt ("noSecShopAllRadKhao") < 10) {
					if (PlayerPrefs.GetInt ("secShopAllRadKhao") == 0) {
						int count = PlayerPrefs.GetInt ("noSecShopAllRadKhao");
						count += 1;
						PlayerPrefs.SetInt ("noSecShopAllRadKhao", count);
					}
				}
			}
			// Totals are written back even for an unrecognised name, in which case they are stored
			// unchanged.
			PlayerPrefs.SetInt ("CustomerWaittimesCurryRice", oldCustomerWaitTime);
			PlayerPrefs.SetInt ("ExtraClientCurryRice", oldExtraClient);
			PlayerPrefs.SetInt ("MoneyBonusCurryRice", oldMoneyBonus);

			GameObject gameManager = GameObject.FindGameObjectWithTag ("TimeClock");
			// Same "TimeClock" lookup as the purchase path, but it triggers the shop-stats sync
			// instead of the cash sync.
			gameManager.GetComponent<UpdateDataBase>().StartUpdateRadKhaoShop ();
		}
	}

	//Ads finish upgrade now
	private void ShowAdFinishNow(){
		// If no rewarded video is ready, nothing happens, although the calling button has already
		// closed the reduce-time panel.
		if(Advertisement.IsReady("rewardedVideo")){
			var options = new ShowOptions{ resultCallback = HandleAdFinishNowResult};
			Advertisement.Show("rewardedVideo", options);
			{
				string eventName = "AdsShortenUpgrade";
				Dictionary<string, object> eventValues = new Dictionary<string, object>()
				{
					{"AdsShortenUpgrade" , 1},
				};
				// The analytics event is sent when the ad is shown, before its result is known, so
				// it counts attempts rather than completions.
				Analytics.CustomEvent(eventName,eventValues);
			}
		}
	}

	/// <summary>
	/// Only a fully watched ad finishes the upgrade for free; a skip or a failure is just logged.
	/// </summary>
	void HandleAdFinishNowResult(ShowResult result){
		
		switch (result) {
		case ShowResult.Finished:
			UpGradeFinishedTime ();
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;

		}
	}

	//Ads ReduceTime
	public void ShowAdReduceTime(){
		// Same readiness check and analytics event as the finish-now ad; only the result handler
		// differs.
		if(Advertisement.IsReady("rewardedVideo")){
			var options = new ShowOptions{ resultCallback = HandleAdReduceTimeResult};
			Advertisement.Show("rewardedVideo", options);
			{
				string eventName = "AdsShortenUpgrade";
				Dictionary<string, object> eventValues = new Dictionary<string, object>()
				{
					{"AdsShortenUpgrade" , 1},
				};
				Analytics.CustomEvent(eventName,eventValues);
			}
		}
	}

	/// <summary>
	/// A fully watched ad moves the finish time five minutes earlier. If the finish moves into the
	/// past, the next CheckUpGrading frame completes the upgrade.
	/// </summary>
	void HandleAdReduceTimeResult(ShowResult result){

		switch (result) {
		case ShowResult.Finished:
			// For example, a finish at 11:00:00 becomes 10:55:00 and is written back to
			// PlayerPrefs key [2] so it survives a restart.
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
	/// Plays the level-up sequence. It opens the after-upgrade panel, which also pauses
	/// CheckLevelAndSet in Update, and pans the background to this item. After 0.2 s it plays the
	/// sound and star animation. At 1.2 s it resets the animator, and at 1.7 s it swaps in the new
	/// sprites. The coroutine leaves the panel active.
	/// </summary>
	IEnumerator BlueShadowCoroutine(){
		coreUpGradeShop.CloseInfo ();
		// While this panel is active, Update skips CheckLevelAndSet and UpGradeFinishedTime starts
		// no second coroutine.
		coreUpGradeShop.panelAfterUpgrade.SetActive (true);

		//BackGroundChange Start
		//BlueShadow will move to different position depend target position
		switch (nameUpgrade) {
		// Each name has a fixed background offset and highlight position. Names not listed leave
		// both positions where they were.
		case "AirCon":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-829,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,303);
			break;
		case "Decoration":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(264,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,168);
			break;
		case "Table":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-309,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,-265);
			break;
		case "Entertainment":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-233,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,168);
			break;
		case "Parking":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-1168,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(471,0);
			break;
		case "Fridge":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(546,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,0);
			break;
		case "Garden":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(1168,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,0);
			break;
		case "Cleaner":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-829,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,-384);
			break;
		case "ShopDesign":
			coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(0,0);
			coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(0,450);
			break;
		}
		//Target position and change BackGroundChange End

		yield return new WaitForSeconds (0.2f);
		// The finish sound requires the AudioSource cached in SetUpVariable.
		source.PlayOneShot (SoundFinishUpgrade, 1.0f);
		//Show board star of upgrade
		switch (levelObj) {
		// Animator states 1 to 3 serve AirCon, Garden and ShopDesign, and states 4 to 6 serve
		// every other item. For example, Table reaching level 2 plays state 5.
		case 1:
			switch (nameUpgrade) {
			case "AirCon":
			case "Garden":
			case "ShopDesign":
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",1);
				break;
			default:
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",4);
				break;
			}
			break;

		case 2:
			switch (nameUpgrade) {
			case "AirCon":
			case "Garden":
			case "ShopDesign":
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",2);
				break;
			default:
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",5);
				break;
			}
			break;

		case 3:
			switch (nameUpgrade) {
			case "AirCon":
			case "Garden":
			case "ShopDesign":
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",3);
				break;
			default:
				boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",6);
				break;
			}
			break;
		}
		//Update Star show in board of the upgrade 
		boardLevel.transform.GetChild (0).transform.GetComponent<Image>().sprite =  starBoardSprite[levelObj];
		// The star animation runs for one second before the animator goes back to state 0.
		yield return new WaitForSeconds (1);
		boardLevel.transform.GetChild (0).transform.GetComponent<Animator>().SetInteger("State",0);
		//back to 0 again
		yield return new WaitForSeconds (0.5f);
		// Repeats the per-name layout of CheckLevelAndSet. Update does not redraw while the
		// after-upgrade panel is open, so the new level's sprites must be applied here.
		picShow.sprite = itemSprite [levelObj];
		switch (gameObject.name) 
		{
		case "Entertainment":
			switch (levelObj) {
			case 0:
			case 1:
			case 2:
				probpicShow[0].enabled = false;
				break;
			case 3:
				probpicShow [0].enabled = true;
				break;
			}	
			break;
		case "Decoration":
			switch (levelObj) {
			case 0:
			case 1:
				picShow.enabled = true;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = false;
				break;
			case 2:
			case 3:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [0].sprite = itemSprite [levelObj];
				probpicShow [1].sprite = itemSprite [levelObj];
				break;
			}
			break;
		case "AirCon":
			switch (levelObj) {
			case 0:
				picShow.enabled = true;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = false;
				break;
			case 1:
			case 3:
				picShow.enabled = true;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = false;
				probpicShow [0].sprite = itemSprite [levelObj];
				break;
			case 2:
				picShow.enabled = false;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = true;
				break;
			}
			break;
		case "Table":
			foreach (Image item in probpicShow) {
				item.sprite = itemSprite [levelObj];
			}
			switch (levelObj) {
			case 0:
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = false;
				probpicShow [2].enabled = false;
				break;
			case 1:
			case 2:
			case 3:
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [2].enabled = true;
				break;
			}
			break;
		case "Cleaner":
			switch (levelObj) {
			case 0:
				picShow.enabled = true;
				probpicShow [0].enabled = false;
				probpicShow [1].enabled = false;
				probpicShow [2].enabled = false;
				break;
			case 1:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = false;
				probpicShow [2].enabled = false;
				break;
			case 2:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [2].enabled = false;
				break;
			case 3:
				picShow.enabled = false;
				probpicShow [0].enabled = true;
				probpicShow [1].enabled = true;
				probpicShow [2].enabled = true;
				break;

			}
			break;
		}
	}
}
