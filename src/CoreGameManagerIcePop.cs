/*
 * Runs one ice-pop shop stage from intro to results. Start reads the chosen level, and SetUpStage
 * and SetUpPriceFood turn it, plus saved upgrade levels in PlayerPrefs, into a timer, a customer
 * quota, patience values, three money goals and food prices. Tools the player has not reached yet
 * are faded or hidden. After the delays in GameStartStage clear endGame, Update counts the clock
 * down and redraws the money bars from the static moneyTotalInStage, while the coroutine keeps
 * filling four buyer slots until the quota is used up. EndGameStage starts once, guarded by call,
 * when time runs out or CheckEndGame sees four occupied positions; it scores stars, saves money
 * and progress, and wires the end-panel buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CoreGameManagerIcePop : MonoBehaviour
{

	/// <summary>
	/// Four customer slots. GameStartStage visits them in turn and only reuses a slot whose
	/// stageBuyer is 0.
	/// </summary>
	public BuyerIcePop[] buyer = new BuyerIcePop[4];
	/// <summary>
	/// Occupancy flags counted by CheckEndGame. Four or more true entries end the stage early.
	/// </summary>
	public bool[] positionCan = new bool[] { false, false, false, false };
	/// <summary>
	/// Patience values, one per customer type. SetUpStage fills all 17 entries as a tier base plus
	/// the wait-time upgrade bonus of 0 to 5.
	/// </summary>
	public float[] delayWait = new float[17];
	/// <summary>
	/// Starts at 6 but is overwritten by every level case in SetUpStage.
	/// </summary>
	public int icePopType = 6;
	public string nameLevel;
	public int level;
	public float timeInStage;
	public Text textTimeInStage;
	public Image clockTime;
	/// <summary>
	/// Customers still to be spawned. GameStartStage lowers it once per spawn and stops when it
	/// reaches 0; Update shows it in textNumberBuyers, and the extra-client upgrade can raise it by
	/// up to 5.
	/// </summary>
	public int numberMaxBuyers;
	/// <summary>
	/// Index of the next buyer slot to try. It advances on every non-tutorial spawn tick and wraps
	/// from 4 back to 0.
	/// </summary>
	public int noBuyer;
	/// <summary>
	/// Number of customers actually spawned. At the end it is compared with coutClients25 and
	/// coutClients60 for the streak counters.
	/// </summary>
	public int numBerBuyers;
	public Text textNumberBuyers;
	/// <summary>
	/// Set true in Start so that both the timer in Update and the spawning loop wait until
	/// GameStartStage clears it after the intro.
	/// </summary>
	public bool endGame;
	/// <summary>
	/// Set by SetUpStage on first plays of levels 1, 7, 16, 22, 25 and 27. While it is set, the
	/// clock is frozen and customers spawn only into slot 0.
	/// </summary>
	public bool tutorial;
	public bool hotting;
	/// <summary>
	/// Multiplier chosen from the icebox upgrade on hot levels: 1.5, 1.3 or 1.1. It only has a
	/// meaning while hotting is true.
	/// </summary>
	public float hottingEff;
	/// <summary>
	/// Seconds between spawn ticks. It is re-rolled by SetUpDelayCallbuyer on every tick that is
	/// not paused.
	/// </summary>
	public float delayCallbuyer;
	/// <summary>
	/// Set per level to the length of delayWait or one or two less; on homeless levels it can be
	/// the full 17.
	/// </summary>
	public int numberTypeBuyers;
	public int numberFoodlimit;
	public int waterSweetType;
	public int waffleType;
	public int currentHomeless;
	public int maxHomeless;
	/// <summary>
	/// Money thresholds for one, two and three stars, in rising order. The third value is the goal
	/// shown on the intro panel.
	/// </summary>
	public int[] goalMoney = new int[3];
	public Text textMoneyStage;
	public Image boardMoneyStageStar1_Img;
	public Image boardMoneyStageStar2_Img;
	public Image boardMoneyStageStar3_Img;
	public Image boardBonusStage_Img;
	public Image[] StarGroup_Img;
	public Sprite[] StarGroup_Sprite;
	public Color[] boardMoneyStage_Color;
	public Image textBonus_Img;
	public Image textTarget_Img;
	public Sprite[] textTarget_Sprite;
	/// <summary>
	/// The static bar fractions below are recomputed every unpaused frame in Update from
	/// moneyTotalInStage and goalMoney.
	/// </summary>
	public static float currentMoneyBarStar1;
	public static float currentMoneyBarStar2;
	public static float currentMoneyBarStar3;
	/// <summary>
	/// Fraction earned above the third goal. It is negative until that goal is met.
	/// </summary>
	public static float currentBonusBar;
	/// <summary>
	/// Reset to true in every Start so the three-star sound and animation run once per stage.
	/// </summary>
	public static bool canPlaySoundProgressBar;
	public Animator ThreeStarAnim;
	/// <summary>
	/// The trays and water pieces below are scanned at the end for unused refills and are refilled
	/// after the ad result. Some of them are faded by CheckKithenWareIcePopEnable.
	/// </summary>
	public GameObject[] trayKanom = new GameObject[5];
	public GameObject[] UitrayKanom = new GameObject[5];
	public GameObject[] waterKanom = new GameObject[2];
	public GameObject[] UiwaterKanom = new GameObject[2];
	public GameObject[] mangoObj = new GameObject[3];
	public GameObject[] kanomKrokObj = new GameObject[3];
	public GameObject[] wafflekObj = new GameObject[5];
	/// <summary>
	/// Money earned this stage. It is reset in Start, read every frame for the bars, and added to
	/// the saved Money at the end.
	/// </summary>
	public static int moneyTotalInStage;
	public static int goldTotalInStage;
	/// <summary>
	/// The prices below are picked from upgrade levels 0 to 3 in SetUpPriceFood. Any other stored
	/// value leaves the value set in the Inspector.
	/// </summary>
	public int priceBowlIcePop;
	public int priceCoconutJelly;
	public int pricePumpkin;
	public int priceTaro;
	public int priceWaterChestNuts;
	public int priceCorn;
	public int priceWaterRed;
	public int priceWaterGreed;
	public int priceMangoCocoNutMilk;
	public int priceKhanomKrok;
	public int waterPlusTime;
	public int priceWaffle;
	public int priceWaffleCorn;
	public int priceWaffleCurrant;
	public GameObject panelGameStart;
	public Text levelStart;
	public Text goalStart;
	public Text goalMoneyStart;
	/// <summary>
	/// Counters compared with numBerBuyers in EndGameStage. Equality advances the saved streaks; a
	/// smaller value resets them.
	/// </summary>
	public int coutClients25;
	public int coutClients60;
	/// <summary>
	/// Found by name in Start and used at the end for TouchCheckLevelUp.
	/// </summary>
	private ExpUiCenter levelBoard;
	public GameObject totalBowl;
	public GameObject iceBowl;
	public GameObject totalDishMango;
	public GameObject waterIcePop;
	private Color orange;
	private float bar;
	/// <summary>
	/// Fraction of the clock fill. It starts at 1 so the clock stays green during the intro, then
	/// drops to about 0.75 on the first timer tick because of the scale set in x.
	/// </summary>
	private float curBar = 1f;
	/// <summary>
	/// Set to 75 / timeInStage so that timeInStage * x runs from 75 down to 0. For example, a 120 s
	/// stage gives 0.625, and at 60 s left the bar is 37.5, so curBar is 0.375, which is the orange
	/// zone.
	/// </summary>
	private float x;
	public Font English_Font;
	public Font Thai_Font;
	/// <summary>
	/// Stays 0 until EndGameStage has been started. Both the timer path and CheckEndGame check it
	/// so the end sequence cannot start twice.
	/// </summary>
	private int call;
	public GameObject PanelEndGame;
	public GameObject PanelSeason;
	public GameObject PanelRefillGas;
	public Button RefillGasYesButton;
	public Button RefillGasNoButton;
	private Animator EndgameAnim;
	public Image[] SmileEnding_Image;
	public Image[] SmileEndHotSeason_Image;
	public GameObject[] starObj = new GameObject[3];
	public Sprite[] starSprite = new Sprite[2];
	public Text textMoneyEarning;
	public Text textMoneyBonus;
	public Text textGoldEarn;
	public Text textMoneyInStage;
	public Text textEndMoneyTotal;
	public Text textTitleEndGame;
	public Text TextGold;
	/// <summary>
	/// The fields below hold the results-screen money values that CaculateMoneyEnd counts up.
	/// </summary>
	private int moneyTotal;
	private int goldTotal;
	private int moneyShow;
	private int moneyInStageShow;
	private int moneytotalcountdown;
	private int moneyBonus;
	private int percenMoneyBonus;
	/// <summary>
	/// Statics mirrored from PlayerPrefs counters in EndGameStage, plus the star result of the last
	/// finished stage.
	/// </summary>
	public static int countendgame;
	public static int countrateus;
	public static int star;
	public AudioClip SoundGameLoss;
	public AudioClip SoundGameWin;
	public AudioClip SoundCountCoin;
	public AudioSource CountMoneysource;
	private EndGameButton endgameScript;
	public GameObject UnlockNextLevel;

	void Start()
	{
		// The level comes from the level-select static. It must be read before SetUpStage, because
		// every switch there keys on it.
		level = LogicSelectLevelIcePop.IcePopLevel;
		SetUpStage();
		SetUpPriceFood();
		// Holds back the timer and spawning until GameStartStage clears this flag about 5 s later.
		endGame = true;
		PanelSeason.SetActive(false);
		// Static totals carry over between scene loads, so they are zeroed here before any sale
		// can add to them.
		moneyTotalInStage = 0;
		goldTotalInStage = 0;
		maxHomeless = 1;
		numBerBuyers = 0;
		coutClients25 = 0;
		coutClients60 = 0;
		// Must run after level is known, because every unlock threshold there compares against it.
		CheckKithenWareIcePopEnable();
		// Shows the starting time before the clock runs. For example, 105 s is shown as 01:45.
		TimeSpan time = TimeSpan.FromSeconds((double)(timeInStage));
		textTimeInStage.text = time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
		// Starts the intro and the spawn loop; it is started by name.
		StartCoroutine("GameStartStage");
		levelBoard = GameObject.Find("LevelBoard").GetComponent<ExpUiCenter>();
		// Target colour for the clock's middle zone in Update.
		orange = new Color(1f, 0.7f, 0f, 1f);
		canPlaySoundProgressBar = true;
		Dictionary<string, object> sendAnalytics;
		// Funnel events advance a saved step. An event is sent only when the stored step and the
		// level both match, and the step is then moved on, so each event fires once. For example,
		// step 1 on level 1 sends No2 and stores 2. Step 2 is advanced to 3 by EndGameStage at the
		// end of level 1, and step 3 on level 2 then sends No4.
		if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 1)
		{
			if (level == 1)
			{
				string eventId = "kanomShopFunnelNo2";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno2", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 2);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 3)
		{
			if (level == 2)
			{
				string eventId = "kanomShopFunnelNo4";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno4", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 4);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 4)
		{
			if (level == 3)
			{
				string eventId = "kanomShopFunnelNo5";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno5", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 5);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 5)
		{
			if (level == 5)
			{
				string eventId = "kanomShopFunnelNo6";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno6", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 6);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 6)
		{
			if (level == 10)
			{
				string eventId = "kanomShopFunnelNo7";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno7", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 7);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 7)
		{
			if (level == 15)
			{
				string eventId = "kanomShopFunnelNo8";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno8", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 8);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 8)
		{
			if (level == 20)
			{
				string eventId = "kanomShopFunnelNo9";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno9", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 9);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 9)
		{
			if (level == 25)
			{
				string eventId = "kanomShopFunnelNo10";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno10", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 10);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 10)
		{
			if (level == 30)
			{
				string eventId = "kanomShopFunnelNo11";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno11", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 11);
			}
		}
		else if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 11)
		{
			if (level == 35)
			{
				string eventId = "kanomShopFunnelNo12";
				sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno12", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 12);
			}
		}

		// Resets every star icon to the unlit sprite. Update lights them again as the goals are
		// reached.
		for (int i = 0; i < StarGroup_Img.Length; i++)
		{
			StarGroup_Img[i].sprite = StarGroup_Sprite[0];
		}
	}

	/// <summary>
	/// Tools unlock at fixed levels. Below its level, a tool is dimmed to 40% alpha and its UI copy
	/// is hidden. On exactly its level, and only when the saved progress Level_IcePop equals it,
	/// the tool's CallBring plays its introduction. The thresholds are: tray 2 at 3, water 1 at 5,
	/// mango dish at 7, water ice pop at 10, tray 3 at 11, khanom krok at 16, tray 4 at 19, waffle
	/// at 22, waffle part 3 at 25 and part 4 at 27.
	/// </summary>
	private void CheckKithenWareIcePopEnable()
	{
		Color fadeColor = new Color(1f, 1f, 1f, 0.4f);
		if (level < 3)
		{
			UitrayKanom[2].SetActive(false);
			trayKanom[2].GetComponent<SpriteRenderer>().color = fadeColor;
		}
		// EndGameStage sets Level_IcePop to level + 1 only after a starred win at or above it.
		// Equality here therefore means this level has not been cleared yet.
		if (PlayerPrefs.GetInt("Level_IcePop") == 3 && level == 3)
		{
			trayKanom[2].GetComponent<LogicIcePopBowl>().CallBring();
		}
		if (level < 5)
		{
			UiwaterKanom[1].SetActive(false);
			// Fades the water piece's first child and the Image nested two levels under it. This
			// relies on that child layout.
			Transform waterBody = waterKanom[1].transform.GetChild(0);
			waterBody.GetComponent<SpriteRenderer>().color = fadeColor;
			waterBody.GetChild(0).GetChild(0).GetComponent<Image>().color = fadeColor;
		}
		if (PlayerPrefs.GetInt("Level_IcePop") == 5 && level == 5)
		{
			waterKanom[1].GetComponent<SodaWaterDrag>().CallBring();
		}
		if (level < 11)
		{
			UitrayKanom[3].SetActive(false);
			trayKanom[3].GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (PlayerPrefs.GetInt("Level_IcePop") == 11 && level == 11)
		{
			trayKanom[3].GetComponent<LogicIcePopBowl>().CallBring();
		}
		if (level < 19)
		{
			UitrayKanom[4].SetActive(false);
			trayKanom[4].GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (PlayerPrefs.GetInt("Level_IcePop") == 19 && level == 19)
		{
			trayKanom[4].GetComponent<LogicIcePopBowl>().CallBring();
		}
		if (level < 7)
		{
			totalDishMango.GetComponent<SpriteRenderer>().color = fadeColor;
			for (int i = 0; i < totalDishMango.transform.childCount; i++)
			{
				totalDishMango.transform.GetChild(i).GetComponent<SpriteRenderer>().color = fadeColor;
			}
			// Hides the icons under the second and third children of the mango dish on top of
			// fading them.
			totalDishMango.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
			totalDishMango.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
			mangoObj[0].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			mangoObj[0].transform.GetChild(1).GetComponent<SpriteRenderer>().color = fadeColor;
			mangoObj[0].transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			// Starts at 1 because element 0 was faded child by child just above.
			for (int i = 1; i < mangoObj.Length; i++)
			{
				mangoObj[i].GetComponent<SpriteRenderer>().color = fadeColor;
			}
		}
		if (level < 16)
		{
			kanomKrokObj[0].GetComponent<SpriteRenderer>().color = fadeColor;
			kanomKrokObj[0].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			kanomKrokObj[0].transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			kanomKrokObj[1].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			kanomKrokObj[2].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			kanomKrokObj[3].GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (level < 22)
		{
			wafflekObj[0].SetActive(false);
			wafflekObj[1].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			wafflekObj[2].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			wafflekObj[5].GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (level < 25)
		{
			wafflekObj[3].GetComponent<SpriteRenderer>().color = fadeColor;
			wafflekObj[3].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			wafflekObj[3].transform.GetChild(1).GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (PlayerPrefs.GetInt("Level_IcePop") == 25 && level == 25)
		{
			wafflekObj[3].GetComponent<LogicElementWaffle>().CallBring();
		}
		if (level < 27)
		{
			wafflekObj[4].GetComponent<SpriteRenderer>().color = fadeColor;
			wafflekObj[4].transform.GetChild(0).GetComponent<SpriteRenderer>().color = fadeColor;
			wafflekObj[4].transform.GetChild(1).GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (PlayerPrefs.GetInt("Level_IcePop") == 27 && level == 27)
		{
			wafflekObj[4].GetComponent<LogicElementWaffle>().CallBring();
		}
		if (level < 10)
		{
			waterIcePop.GetComponent<SpriteRenderer>().color = fadeColor;
		}
		if (PlayerPrefs.GetInt("Level_IcePop") == 10 && level == 10)
		{
			waterIcePop.GetComponent<FlaskWaterIcePop>().CallBring();
		}
	}

	void Update()
	{
		// The whole frame is skipped while paused, which freezes both the clock and the money bar.
		if (!PauseMenuGame.pauseGame)
		{
			// The clock runs only outside tutorials and between the intro and the end.
			if (!tutorial && !endGame)
			{
				CaculateTime();
			}
			textNumberBuyers.text = numberMaxBuyers.ToString();
			// At 0.4 and above the clock is set green at once. Below 0.4 it eases toward orange,
			// and below 0.2 toward red, by a Time.deltaTime fraction each frame, so the change is
			// gradual.
			if (curBar >= 0.4f)
			{
				clockTime.color = Color.green;
			}
			else if (curBar < 0.4f && curBar >= 0.2f)
			{
				clockTime.GetComponent<Image>().color = Color.Lerp(clockTime.GetComponent<Image>().color, orange, Time.deltaTime);
			}
			else if (curBar < 0.2f)
			{
				clockTime.GetComponent<Image>().color = Color.Lerp(clockTime.GetComponent<Image>().color, Color.red, Time.deltaTime);
			}
			textMoneyStage.text = moneyTotalInStage.ToString();
			// Each fraction is earnings over one goal. For example, with level 1 goals of 105, 115
			// and 120 and 110 earned, the fractions are about 1.05, 0.96 and 0.92, and the bonus
			// is about -0.08.
			currentMoneyBarStar1 = (float)(moneyTotalInStage) / (float)(goalMoney[0]);
			currentMoneyBarStar2 = (float)(moneyTotalInStage) / (float)(goalMoney[1]);
			currentMoneyBarStar3 = (float)(moneyTotalInStage) / (float)(goalMoney[2]);
			currentBonusBar = currentMoneyBarStar3 - 1f;
			// Below the third goal, only the bar for the current segment is filled and the other
			// two are emptied.
			if (currentMoneyBarStar3 < 1f)
			{
				textBonus_Img.enabled = false;
				if (moneyTotalInStage < goalMoney[0])
				{
					boardMoneyStageStar1_Img.fillAmount = currentMoneyBarStar1;
					boardMoneyStageStar2_Img.fillAmount = 0f;
					boardMoneyStageStar3_Img.fillAmount = 0f;
				}
				else if (moneyTotalInStage >= goalMoney[0] && moneyTotalInStage < goalMoney[1])
				{
					// The second bar never shows less than 80% once the first goal is met. This
					// floor only matters when goal 0 is under 80% of goal 1.
					if (currentMoneyBarStar2 < 0.8f)
					{
						currentMoneyBarStar2 = 0.8f;
					}
					boardMoneyStageStar1_Img.fillAmount = 0f;
					boardMoneyStageStar2_Img.fillAmount = currentMoneyBarStar2;
					boardMoneyStageStar3_Img.fillAmount = 0f;

					// The first star lights once goal 0 is reached.
					StarGroup_Img[0].sprite = StarGroup_Sprite[1];

				}
				else if (moneyTotalInStage >= goalMoney[1])
				{
					// The same kind of floor for the third bar, at 83%.
					if (currentMoneyBarStar3 < 0.83f)
					{
						currentMoneyBarStar3 = 0.83f;
					}
					boardMoneyStageStar1_Img.fillAmount = 0f;
					boardMoneyStageStar2_Img.fillAmount = 0f;
					boardMoneyStageStar3_Img.fillAmount = currentMoneyBarStar3;
					// From goal 1 upward, the first three star icons are shown lit.
					StarGroup_Img[0].sprite = StarGroup_Sprite[1];
					StarGroup_Img[1].sprite = StarGroup_Sprite[1];
					StarGroup_Img[2].sprite = StarGroup_Sprite[1];

				}
			}
			else
			{
				// At or past the third goal all six star icons are lit, the third bar is full, and
				// the bonus label appears.
				StarGroup_Img[0].sprite = StarGroup_Sprite[1];
				StarGroup_Img[1].sprite = StarGroup_Sprite[1];
				StarGroup_Img[2].sprite = StarGroup_Sprite[1];
				StarGroup_Img[3].sprite = StarGroup_Sprite[1];
				StarGroup_Img[4].sprite = StarGroup_Sprite[1];
				StarGroup_Img[5].sprite = StarGroup_Sprite[1];
				// The static flag makes the sound and the ThreeStarCoroutine pop run only the
				// first time this branch is reached in a stage.
				if (canPlaySoundProgressBar == true)
				{
					IcePopSoundManager.Instance.PlaysoundStarProgressBar();
					canPlaySoundProgressBar = false;
					StartCoroutine(ThreeStarCoroutine());
				}
				boardMoneyStageStar3_Img.fillAmount = 1;

				textBonus_Img.enabled = true;
			}
			// The bonus bar shows earnings beyond the third goal and is capped at 1. For example,
			// 180 earned against a goal of 120 gives 1.5 - 1 = 0.5.
			if (currentBonusBar <= 1)
			{
				boardBonusStage_Img.fillAmount = currentBonusBar;
			}
			else
			{
				boardBonusStage_Img.fillAmount = 1;
			}
		}
	}

	/// <summary>
	/// Sets animator state 1 and enlarges stars 3 to 5 to 1.5 times their size for 0.2 s, then
	/// returns them to normal size.
	/// </summary>
	IEnumerator ThreeStarCoroutine()
	{
		ThreeStarAnim.SetInteger("State", 1);
		StarGroup_Img[3].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		StarGroup_Img[4].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		StarGroup_Img[5].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		yield return new WaitForSeconds(0.2f);
		StarGroup_Img[3].transform.localScale = new Vector3(1f, 1f, 1f);
		StarGroup_Img[4].transform.localScale = new Vector3(1f, 1f, 1f);
		StarGroup_Img[5].transform.localScale = new Vector3(1f, 1f, 1f);
	}

	/// <summary>
	/// Counts the clock down by frame time, clamped at zero, and rescales the fill. The zero branch
	/// is reached on the first call after the clock hits 0, and call keeps it from starting the end
	/// sequence twice.
	/// </summary>
	private void CaculateTime()
	{
		if (timeInStage > 0f)
		{
			timeInStage = Mathf.Max(0f, timeInStage - Time.deltaTime);
			bar = timeInStage * x;
			curBar = bar / 100f;
		}
		else if (timeInStage <= 0f && call == 0) // when time in stage is up
		{
			StartCoroutine("EndGameStage");
			call = 1;
		}
		// The text and fill are refreshed on every call, including after the clock has reached
		// zero.
		TimeSpan time = TimeSpan.FromSeconds((double)(timeInStage));
		textTimeInStage.text = time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
		clockTime.fillAmount = curBar;
	}

	private void SetUpStage()
	{
		// Also used as the PlayerPrefs key prefix for the best star count, giving for example
		// "IcePopLevel 3Star".
		nameLevel = "IcePopLevel " + level.ToString();

		// A tutorial runs while the saved progress has not passed this level, which means until
		// the level is cleared with a star.
		switch (level)
		{
			case 1:
				if (PlayerPrefs.GetInt("Level_IcePop") <= 1)
				{
					tutorial = true;
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt("Level_IcePop") <= 7)
				{
					tutorial = true;
				}
				break;
			case 16:
				if (PlayerPrefs.GetInt("Level_IcePop") <= 16)
				{
					tutorial = true;
				}
				break;
			case 22:
				if (PlayerPrefs.GetInt("Level_IcePop") <= 22)
				{
					tutorial = true;
				}
				break;
			case 25:
				if (PlayerPrefs.GetInt("Level_IcePop") <= 25)
				{
					tutorial = true;
				}
				break;
			case 27:
				if (PlayerPrefs.GetInt("Level_IcePop") <= 27)
				{
					tutorial = true;
				}
				break;
		}
		// On hot levels, icebox upgrade levels 0 to 2 set increasingly mild heat factors, and
		// level 3 turns the heat off. Any other stored value leaves hotting and hottingEff
		// unchanged.
		switch (level)
		{
			case 11:
			case 12:
			case 20:
			case 21:
			case 30:
			case 31:
				switch (PlayerPrefs.GetInt("IceboxLevelIcePop"))
				{
					case 0:
						hotting = true;
						hottingEff = 1.5f;
						break;
					case 1:
						hotting = true;
						hottingEff = 1.3f;
						break;
					case 2:
						hotting = true;
						hottingEff = 1.1f;
						break;
					case 3:
						hotting = false;
						break;
				}
				break;
			default:
				hotting = false;
				break;
		}

		// The extra-client upgrade is bucketed in steps of 20 to give 0 to 5 extra customers. For
		// example, 45 gives 2, and 100 or more gives 5.
		int customHappyAfter4Level = 0;
		if (PlayerPrefs.GetInt("ExtraClientIcePop") < 20)
		{
			customHappyAfter4Level = 0;
		}
		else if (PlayerPrefs.GetInt("ExtraClientIcePop") >= 20 && PlayerPrefs.GetInt("ExtraClientIcePop") < 40)
		{
			customHappyAfter4Level = 1;
		}
		else if (PlayerPrefs.GetInt("ExtraClientIcePop") >= 40 && PlayerPrefs.GetInt("ExtraClientIcePop") < 60)
		{
			customHappyAfter4Level = 2;
		}
		else if (PlayerPrefs.GetInt("ExtraClientIcePop") >= 60 && PlayerPrefs.GetInt("ExtraClientIcePop") < 80)
		{
			customHappyAfter4Level = 3;
		}
		else if (PlayerPrefs.GetInt("ExtraClientIcePop") >= 80 && PlayerPrefs.GetInt("ExtraClientIcePop") < 100)
		{
			customHappyAfter4Level = 4;
		}
		else if (PlayerPrefs.GetInt("ExtraClientIcePop") >= 100)
		{
			customHappyAfter4Level = 5;
		}
		print(PlayerPrefs.GetInt("IcePopHomeless"));
		// The per-level table sets the timer, customer quota, food-slot limit,
		// ice-pop/water/waffle variety and star goals. A level with no case keeps the previous
		// field values.
		switch (level)
		{
			case 1:
				timeInStage = 120f;
				numberTypeBuyers = delayWait.Length - 2;
				numberMaxBuyers = 8;
				numberFoodlimit = 1;
				icePopType = 2;
				waterSweetType = 1;
				waffleType = 0;
				goalMoney[0] = 105;
				goalMoney[1] = 115;
				goalMoney[2] = 120;
				break;
			case 2:
				timeInStage = 120f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 9;
				numberFoodlimit = 1;
				icePopType = 2;
				waterSweetType = 1;
				waffleType = 0;
				goalMoney[0] = 100;
				goalMoney[1] = 120;
				goalMoney[2] = 130;
				break;
			case 3:
				timeInStage = 105f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 10;
				numberFoodlimit = 1;
				icePopType = 3;
				waterSweetType = 1;
				waffleType = 0;
				goalMoney[0] = 120;
				goalMoney[1] = 140;
				goalMoney[2] = 165;
				break;
			case 4:
				timeInStage = 90;
				// Homeless levels rotate a saved counter. When it is 0, all 17 types are allowed
				// and the counter is left unchanged. When it is 1, 16 types are allowed and it
				// becomes 2. When it is 2, 16 types are allowed and it resets to 0.
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 11;
				numberFoodlimit = 1;
				icePopType = 3;
				waterSweetType = 1;
				waffleType = 0;
				goalMoney[0] = 120;
				goalMoney[1] = 130;
				goalMoney[2] = 155;
				break;
			case 5:
				timeInStage = 75f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 12;
				numberFoodlimit = 2;
				icePopType = 3;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 160;
				goalMoney[1] = 180;
				goalMoney[2] = 200;
				break;
			case 6:
				timeInStage = 90;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 13;
				numberFoodlimit = 2;
				icePopType = 3;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 155;
				goalMoney[1] = 185;
				goalMoney[2] = 210;
				break;
			case 7:
				timeInStage = 90;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 14;
				numberFoodlimit = 2;
				icePopType = 3;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 270;
				goalMoney[1] = 300;
				goalMoney[2] = 345;
				break;
			case 8:
				timeInStage = 120;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 15;
				numberFoodlimit = 2;
				icePopType = 3;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 330;
				goalMoney[1] = 390;
				goalMoney[2] = 445;
				break;
			case 9:
				timeInStage = 120;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 17;
				numberFoodlimit = 2;
				icePopType = 3;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 480;
				goalMoney[1] = 520;
				goalMoney[2] = 580;
				break;
			case 10:
				timeInStage = 140;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 18;
				numberFoodlimit = 2;
				icePopType = 3;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 490;
				goalMoney[1] = 530;
				goalMoney[2] = 595;
				break;
			case 11:
				timeInStage = 145;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 19;
				numberFoodlimit = 2;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 610;
				goalMoney[1] = 670;
				goalMoney[2] = 745;
				break;
			case 12:
				timeInStage = 180f;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 20;
				numberFoodlimit = 2;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 640;
				goalMoney[1] = 700;
				goalMoney[2] = 760;
				break;
			case 13:
				timeInStage = 165f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 20;
				numberFoodlimit = 2;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 755;
				goalMoney[1] = 800;
				goalMoney[2] = 945;
				break;
			case 14:
				timeInStage = 180f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 22;
				numberFoodlimit = 2;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 890;
				goalMoney[1] = 940;
				goalMoney[2] = 1025;
				break;
			case 15:
				timeInStage = 195f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 23;
				numberFoodlimit = 2;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 980;
				goalMoney[1] = 1040;
				goalMoney[2] = 1130;
				break;
			case 16:
				timeInStage = 215f;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 23;
				numberFoodlimit = 2;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 920;
				goalMoney[1] = 1000;
				goalMoney[2] = 1135;
				break;
			case 17:
				timeInStage = 235f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 23;
				numberFoodlimit = 3;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1085;
				goalMoney[1] = 1170;
				goalMoney[2] = 1275;
				break;
			case 18:
				timeInStage = 255f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 24;
				numberFoodlimit = 3;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1190;
				goalMoney[1] = 1305;
				goalMoney[2] = 1465;
				break;
			case 19:
				timeInStage = 255f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 24;
				numberFoodlimit = 3;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1340;
				goalMoney[1] = 1490;
				goalMoney[2] = 1685;
				break;
			case 20:
				timeInStage = 230;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 24;
				numberFoodlimit = 3;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1385;
				goalMoney[1] = 1500;
				goalMoney[2] = 1700;
				break;
			case 21:
				timeInStage = 255f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 25;
				numberFoodlimit = 3;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1525;
				goalMoney[1] = 1705;
				goalMoney[2] = 1850;
				break;
			case 22:
				timeInStage = 270f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 25;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1740;
				goalMoney[1] = 1830;
				goalMoney[2] = 1990;
				break;
			case 23:
				timeInStage = 275f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 25;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1790;
				goalMoney[1] = 1900;
				goalMoney[2] = 2105;
				break;
			case 24:
				timeInStage = 270;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 26;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 0;
				goalMoney[0] = 1730;
				goalMoney[1] = 1840;
				goalMoney[2] = 1995;
				break;
			case 25:
				timeInStage = 270;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 26;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 1;
				goalMoney[0] = 2030;
				goalMoney[1] = 2220;
				goalMoney[2] = 2360;
				break;
			case 26:
				timeInStage = 290f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 27;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 1;
				goalMoney[0] = 2135;
				goalMoney[1] = 2280;
				goalMoney[2] = 2440;
				break;
			case 27:
				timeInStage = 285f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 27;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 2180;
				goalMoney[1] = 2400;
				goalMoney[2] = 2585;
				break;
			case 28:
				timeInStage = 300f;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 27;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 2320;
				goalMoney[1] = 2490;
				goalMoney[2] = 2660;
				break;
			case 29:
				timeInStage = 340f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 28;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 2460;
				goalMoney[1] = 2655;
				goalMoney[2] = 3070;
				break;
			case 30:
				timeInStage = 315f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 28;
				numberFoodlimit = 4;
				icePopType = 4;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 2560;
				goalMoney[1] = 2765;
				goalMoney[2] = 3030;
				break;
			case 31:
				timeInStage = 390f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 29;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 3010;
				goalMoney[1] = 3315;
				goalMoney[2] = 3550;
				break;
			case 32:
				timeInStage = 375f;
				if (PlayerPrefs.GetInt("IcePopHomeless") == 0)
				{
					numberTypeBuyers = delayWait.Length;
				}
				else
				{
					numberTypeBuyers = delayWait.Length - 1;
					int tempHomeless = PlayerPrefs.GetInt("IcePopHomeless");
					if (tempHomeless == 2)
					{
						PlayerPrefs.SetInt("IcePopHomeless", 0);
					}
					else
					{
						tempHomeless++;
						PlayerPrefs.SetInt("IcePopHomeless", tempHomeless);
					}
				}
				numberMaxBuyers = 30;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 3120;
				goalMoney[1] = 3235;
				goalMoney[2] = 3550;
				break;
			case 33:
				timeInStage = 390f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 31;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 3160;
				goalMoney[1] = 3325;
				goalMoney[2] = 3660;
				break;
			case 34:
				timeInStage = 440f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 32;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 3410;
				goalMoney[1] = 3575;
				goalMoney[2] = 3930;
				break;
			case 35:
				timeInStage = 450f;
				numberTypeBuyers = delayWait.Length - 1;
				numberMaxBuyers = 34;
				numberFoodlimit = 4;
				icePopType = 5;
				waterSweetType = 2;
				waffleType = 2;
				goalMoney[0] = 3730;
				goalMoney[1] = 4030;
				goalMoney[2] = 4265;
				break;
		}
		// Adds the upgrade's extra customers after the level table, so the bonus applies on top of
		// every level's quota.
		if (customHappyAfter4Level > 0)
		{
			numberMaxBuyers += customHappyAfter4Level;
		}

		// The wait-time upgrade is bucketed the same way as the extra-client one, giving a bonus
		// of 0 to 5 that is added to every patience value.
		int customCustomerWaitTime = 0;
		if (PlayerPrefs.GetInt("CustomerWaittimesIcePop") < 20)
		{
			customCustomerWaitTime = 0;
		}
		else if (PlayerPrefs.GetInt("CustomerWaittimesIcePop") >= 20 && PlayerPrefs.GetInt("CustomerWaittimesIcePop") < 40)
		{
			customCustomerWaitTime = 1;
		}
		else if (PlayerPrefs.GetInt("CustomerWaittimesIcePop") >= 40 && PlayerPrefs.GetInt("CustomerWaittimesIcePop") < 60)
		{
			customCustomerWaitTime = 2;
		}
		else if (PlayerPrefs.GetInt("CustomerWaittimesIcePop") >= 60 && PlayerPrefs.GetInt("CustomerWaittimesIcePop") < 80)
		{
			customCustomerWaitTime = 3;
		}
		else if (PlayerPrefs.GetInt("CustomerWaittimesIcePop") >= 80 && PlayerPrefs.GetInt("CustomerWaittimesIcePop") < 100)
		{
			customCustomerWaitTime = 4;
		}
		else if (PlayerPrefs.GetInt("CustomerWaittimesIcePop") >= 100)
		{
			customCustomerWaitTime = 5;
		}

		// There are three patience tiers: levels 1 to 2, levels 3 to 13, and levels 14 and up,
		// which is the default. The default repeats the 14 to 20 values. Index 16 always uses a
		// base of 20.
		switch (level)
		{
			case 1:
			case 2:
				delayWait[0] = 26 + customCustomerWaitTime;
				delayWait[1] = 26 + customCustomerWaitTime;
				delayWait[2] = 31 + customCustomerWaitTime;
				delayWait[3] = 31 + customCustomerWaitTime;
				delayWait[4] = 30 + customCustomerWaitTime;
				delayWait[5] = 30 + customCustomerWaitTime;
				delayWait[6] = 26 + customCustomerWaitTime;
				delayWait[7] = 26 + customCustomerWaitTime;
				delayWait[8] = 26 + customCustomerWaitTime;
				delayWait[9] = 26 + customCustomerWaitTime;
				delayWait[10] = 30 + customCustomerWaitTime;
				delayWait[11] = 30 + customCustomerWaitTime;
				delayWait[12] = 26 + customCustomerWaitTime;
				delayWait[13] = 26 + customCustomerWaitTime;
				delayWait[14] = 31 + customCustomerWaitTime;
				delayWait[15] = 31 + customCustomerWaitTime;
				delayWait[16] = 20 + customCustomerWaitTime;
				break;
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
				delayWait[0] = 23 + customCustomerWaitTime;
				delayWait[1] = 23 + customCustomerWaitTime;
				delayWait[2] = 28 + customCustomerWaitTime;
				delayWait[3] = 28 + customCustomerWaitTime;
				delayWait[4] = 26 + customCustomerWaitTime;
				delayWait[5] = 26 + customCustomerWaitTime;
				delayWait[6] = 23 + customCustomerWaitTime;
				delayWait[7] = 23 + customCustomerWaitTime;
				delayWait[8] = 23 + customCustomerWaitTime;
				delayWait[9] = 23 + customCustomerWaitTime;
				delayWait[10] = 26 + customCustomerWaitTime;
				delayWait[11] = 26 + customCustomerWaitTime;
				delayWait[12] = 23 + customCustomerWaitTime;
				delayWait[13] = 23 + customCustomerWaitTime;
				delayWait[14] = 28 + customCustomerWaitTime;
				delayWait[15] = 28 + customCustomerWaitTime;
				delayWait[16] = 20 + customCustomerWaitTime;
				break;
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
			case 20:
				delayWait[0] = 21 + customCustomerWaitTime;
				delayWait[1] = 21 + customCustomerWaitTime;
				delayWait[2] = 26 + customCustomerWaitTime;
				delayWait[3] = 26 + customCustomerWaitTime;
				delayWait[4] = 25 + customCustomerWaitTime;
				delayWait[5] = 25 + customCustomerWaitTime;
				delayWait[6] = 23 + customCustomerWaitTime;
				delayWait[7] = 23 + customCustomerWaitTime;
				delayWait[8] = 21 + customCustomerWaitTime;
				delayWait[9] = 21 + customCustomerWaitTime;
				delayWait[10] = 25 + customCustomerWaitTime;
				delayWait[11] = 25 + customCustomerWaitTime;
				delayWait[12] = 23 + customCustomerWaitTime;
				delayWait[13] = 23 + customCustomerWaitTime;
				delayWait[14] = 26 + customCustomerWaitTime;
				delayWait[15] = 26 + customCustomerWaitTime;
				delayWait[16] = 20 + customCustomerWaitTime;
				break;
			default:
				delayWait[0] = 21 + customCustomerWaitTime;
				delayWait[1] = 21 + customCustomerWaitTime;
				delayWait[2] = 26 + customCustomerWaitTime;
				delayWait[3] = 26 + customCustomerWaitTime;
				delayWait[4] = 25 + customCustomerWaitTime;
				delayWait[5] = 25 + customCustomerWaitTime;
				delayWait[6] = 23 + customCustomerWaitTime;
				delayWait[7] = 23 + customCustomerWaitTime;
				delayWait[8] = 21 + customCustomerWaitTime;
				delayWait[9] = 21 + customCustomerWaitTime;
				delayWait[10] = 25 + customCustomerWaitTime;
				delayWait[11] = 25 + customCustomerWaitTime;
				delayWait[12] = 23 + customCustomerWaitTime;
				delayWait[13] = 23 + customCustomerWaitTime;
				delayWait[14] = 26 + customCustomerWaitTime;
				delayWait[15] = 26 + customCustomerWaitTime;
				delayWait[16] = 20 + customCustomerWaitTime;
				break;
		}
		// Must come after timeInStage is final, because the clock scale depends on it.
		x = 75f / timeInStage;
		panelGameStart.SetActive(true);
		// Language 0 gets English text and font. Any other value gets the Thai font with larger
		// sizes. The goal number is wrapped in rich-text size and colour tags.
		if (PlayerPrefs.GetInt("typeLanguage") == 0)
		{
			levelStart.text = "Level : " + level;
			goalStart.text = "Your Goal : ";
			goalMoneyStart.text = "\n<size=130><color=#01364DFF>" + goalMoney[2] + "</color></size>";
			levelStart.font = English_Font;
			goalStart.font = English_Font;
			levelStart.fontSize = 110;
			goalStart.fontSize = 60;
		}
		else
		{
			levelStart.text = "ระดับ : " + level;
			goalStart.text = "คะแนนคุณ : ";
			goalMoneyStart.text = "\n<size=130><color=#01364DFF>" + goalMoney[2] + "</color></size>";
			levelStart.font = Thai_Font;
			goalStart.font = Thai_Font;
			levelStart.fontSize = 150;
			goalStart.fontSize = 90;
		}
	}

	/// <summary>
	/// Each saved upgrade level from 0 to 3 picks a price. For example, LevelBowlIcePop 2 gives a
	/// bowl price of 12. Values outside 0 to 3 leave the Inspector value.
	/// </summary>
	private void SetUpPriceFood()
	{
		switch (PlayerPrefs.GetInt("LevelBowlIcePop"))
		{
			case 0:
				priceBowlIcePop = 8;
			   break;
			case 1:
				priceBowlIcePop = 10;
				break;
			case 2:
				priceBowlIcePop = 12;
				break;
			case 3:
				priceBowlIcePop = 15;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelWaterNutIcePop"))
		{
			case 0:
				priceCoconutJelly = 5;
			break;
			case 1:
				priceCoconutJelly = 6;
				break;
			case 2:
				priceCoconutJelly = 8;
				break;
			case 3:
				priceCoconutJelly = 10;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelBlackJellyIcePop"))
		{
			case 0:
				pricePumpkin = 5;
			break;
			case 1:
				pricePumpkin = 6;
				break;
			case 2:
				pricePumpkin = 8;
				break;
			case 3:
				pricePumpkin = 10;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelBlueJellyIcePop"))
		{
			case 0:
				priceTaro = 5;
			break;
			case 1:
				priceTaro = 6;
				break;
			case 2:
				priceTaro = 8;
				break;
			case 3:
				priceTaro = 10;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelCrispyWaterIcePop"))
		{
			case 0:
				priceWaterChestNuts = 5;
			break;
			case 1:
				priceWaterChestNuts = 6;
				break;
			case 2:
				priceWaterChestNuts = 8;
				break;
			case 3:
				priceWaterChestNuts = 10;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelCornIcePop"))
		{
			case 0:
				priceCorn = 5;
			break;
			case 1:
				priceCorn = 6;
				break;
			case 2:
				priceCorn = 8;
				break;
			case 3:
				priceCorn = 10;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelWaterRedIcePop"))
		{
			case 0:
				priceWaterRed = 2;
			break;
			case 1:
				priceWaterRed = 3;
				break;
			case 2:
				priceWaterRed = 5;
				break;
			case 3:
				priceWaterRed = 8;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelWaterGreenIcePop"))
		{
			case 0:
				priceWaterGreed = 2;
			break;
			case 1:
				priceWaterGreed = 3;
				break;
			case 2:
				priceWaterGreed = 5;
				break;
			case 3:
				priceWaterGreed = 8;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelMangoCocoNutMilkIcePop"))
		{
			case 0:
				priceMangoCocoNutMilk = 40;
			break;
			case 1:
				priceMangoCocoNutMilk = 45;
				break;
			case 2:
				priceMangoCocoNutMilk = 50;
				break;
			case 3:
				priceMangoCocoNutMilk = 55;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelKhanomKrokIcePop"))
		{
			case 0:
				priceKhanomKrok = 12;
			break;
			case 1:
				priceKhanomKrok = 15;
				break;
			case 2:
				priceKhanomKrok = 20;
				break;
			case 3:
				priceKhanomKrok = 25;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelWaffleIcePop"))
		{
			case 0:
				priceWaffle = 5;
			break;
			case 1:
				priceWaffle = 7;
				break;
			case 2:
				priceWaffle = 10;
				break;
			case 3:
				priceWaffle = 12;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelWaffleCornIcePop"))
		{
			case 0:
				priceWaffleCorn = 2;
			break;
			case 1:
				priceWaffleCorn = 3;
				break;
			case 2:
				priceWaffleCorn = 4;
				break;
			case 3:
				priceWaffleCorn = 5;
				break;
		}
		switch (PlayerPrefs.GetInt("LevelWaffleCurrantIcePop"))
		{
			case 0:
				priceWaffleCurrant = 2;
			break;
			case 1:
				priceWaffleCurrant = 3;
				break;
			case 2:
				priceWaffleCurrant = 4;
				break;
			case 3:
				priceWaffleCurrant = 5;
				break;
		}
		// Upgrade levels 2 and 3 give the same bonus of 5.
		switch (PlayerPrefs.GetInt("LevelWaterIcePop"))
		{
			case 0:
				waterPlusTime = 2;
			break;
			case 1:
				waterPlusTime = 3;
				break;
			case 2:
				waterPlusTime = 5;
				break;
			case 3:
				waterPlusTime = 5;
				break;
		}
	}

	/// <summary>
	/// Shows the intro panel for 2 s, then waits 3 s more before the clock and spawning start.
	/// </summary>
	IEnumerator GameStartStage()
	{
		yield return new WaitForSeconds(2f);
		panelGameStart.SetActive(false);
		yield return new WaitForSeconds(3f);
		endGame = false;
		// The loop ends only when the quota is used up. Paused or ended ticks spawn nothing and
		// wait again with the last delay.
		while (numberMaxBuyers > 0)
		{
			if (!PauseMenuGame.pauseGame && !endGame)
			{
				if (!tutorial)
				{
					// The delay is rolled before the slot check, so a busy slot still costs a full
					// tick.
					SetUpDelayCallbuyer();
					// A slot whose stageBuyer is not 0 is skipped for this tick, and the quota is
					// not spent.
					if (buyer[noBuyer].stageBuyer == 0)
					{
						numBerBuyers += 1;
						numberMaxBuyers -= 1;
						buyer[noBuyer].SetUpBuyer();
					}
					noBuyer += 1;
					// This is true only when noBuyer is 4, which wraps it back to slot 0.
					if (noBuyer > 3 && noBuyer < 5)
					{
						noBuyer = 0;
					}
				}
				else if (tutorial)
				{
					// Tutorials use slot 0 only, so the next customer waits until that one has
					// left.
					SetUpDelayCallbuyer();
					if (buyer[0].stageBuyer == 0)
					{
						numBerBuyers += 1;
						numberMaxBuyers -= 1;
						buyer[0].SetUpBuyer();
					}
				}
			}
			// Uses scaled time, so a change to Time.timeScale also stretches the spawn gaps.
			yield return new WaitForSeconds(delayCallbuyer);
		}
	}

	/// <summary>
	/// Rolls a whole-second gap that shrinks with level. The integer Random.Range excludes its
	/// upper bound, so level 1 gives 7 to 9 s and level 20 gives 4 or 5 s. Levels above 35 keep the
	/// previous gap.
	/// </summary>
	private void SetUpDelayCallbuyer()
	{
		if (level <= 1)
		{
			delayCallbuyer = UnityEngine.Random.Range(7, 10);
		}
		else if (level > 1 && level <= 4)
		{
			delayCallbuyer = UnityEngine.Random.Range(6, 9);
		}
		else if (level > 4 && level <= 6)
		{
			delayCallbuyer = UnityEngine.Random.Range(5, 8);
		}
		else if (level > 6 && level <= 12)
		{
			delayCallbuyer = UnityEngine.Random.Range(5, 7);
		}
		else if (level > 12 && level <= 18)
		{
			delayCallbuyer = UnityEngine.Random.Range(4, 7);
		}
		else if (level > 18 && level <= 26)
		{
			delayCallbuyer = UnityEngine.Random.Range(4, 6);
		}
		else if (level > 26 && level <= 30)
		{
			delayCallbuyer = UnityEngine.Random.Range(3, 5);
		}
		else if (level > 30 && level <= 32)
		{
			delayCallbuyer = UnityEngine.Random.Range(2, 5);
		}
		else if (level > 32 && level <= 35)
		{
			delayCallbuyer = UnityEngine.Random.Range(2, 4);
		}
	}
	
	/// <summary>
	/// Counts occupied positions and ends the stage when all four are taken. It also starts the end
	/// sequence if endGame is already true, which includes the intro period after Start.
	/// </summary>
	public void CheckEndGame()
	{
		int numberPosed = 0;
		for (int i = 0; i < positionCan.Length; i++)
		{
			if (positionCan[i] == true)
			{
				numberPosed += 1;
			}
		}
		if (numberPosed >= 4)
		{
			endGame = true;
		}
		if (endGame == true && call == 0)
		{
			call = 1;
			StartCoroutine("EndGameStage");
		}
	}

	IEnumerator EndGameStage()
	{
		// The funnel's third step can only be recorded here, when level 1 ends while the stored
		// step is 2.
		if (PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 2)
		{
			if (level == 1)
			{
				string eventId = "kanomShopFunnelNo3";
				Dictionary<string, object> sendAnalytics = new Dictionary<string, object>();
				sendAnalytics.Add("kanomshopno3", 1);
				Analytics.CustomEvent(eventId, sendAnalytics);
				PlayerPrefs.SetInt("AnalyticsKanomFunnel", 3);
			}
		}
		EndgameAnim = PanelEndGame.GetComponent<Animator>();
		// The end-of-stage ad counter increases on every finish. HandleShowResult resets it to 0.
		countendgame = PlayerPrefs.GetInt("CountAdsEndgame");
		countendgame++;
		PlayerPrefs.SetInt("CountAdsEndgame", countendgame);	
		// The rate-us counter increases only for players who have not rated and only from level 9
		// upward.
		if (PlayerPrefs.GetInt("RateUs") == 0 && level >= 9)
		{
			countrateus = PlayerPrefs.GetInt("CountRateUsEndgame");
			countrateus++;
			PlayerPrefs.SetInt("CountRateUsEndgame", countrateus);
		}	
		endgameScript = GetComponent<EndGameButton>();
		// Pausing here stops Update, the spawn loop and the clock for the rest of the scene.
		PauseMenuGame.pauseGame = true;
		levelBoard.TouchCheckLevelUp();
		foreach (Image item in SmileEnding_Image)
		{
			item.enabled = false;
		}
		foreach (Image item2 in SmileEndHotSeason_Image)
		{
			item2.enabled = false;
		}
		// The money-bonus upgrade is bucketed in steps of 20 to give 0, 10, 20, 25, 30 or 40
		// percent.
		if (PlayerPrefs.GetInt("MoneyBonusIcePop") < 20)
		{
			percenMoneyBonus = 0;
		}
		else if (PlayerPrefs.GetInt("MoneyBonusIcePop") >= 20 && PlayerPrefs.GetInt("MoneyBonusIcePop") < 40)
		{
			percenMoneyBonus = 10;
		}
		else if (PlayerPrefs.GetInt("MoneyBonusIcePop") >= 40 && PlayerPrefs.GetInt("MoneyBonusIcePop") < 60)
		{
			percenMoneyBonus = 20;
		}
		else if (PlayerPrefs.GetInt("MoneyBonusIcePop") >= 60 && PlayerPrefs.GetInt("MoneyBonusIcePop") < 80)
		{
			percenMoneyBonus = 25;
		}
		else if (PlayerPrefs.GetInt("MoneyBonusIcePop") >= 80 && PlayerPrefs.GetInt("MoneyBonusIcePop") < 100)
		{
			percenMoneyBonus = 30;
		}
		else if (PlayerPrefs.GetInt("MoneyBonusIcePop") >= 100)
		{
			percenMoneyBonus = 40;
		}
		// Integer math truncates. For example, 25% of 130 is 3250 / 100 = 32.
		moneyBonus = percenMoneyBonus * moneyTotalInStage / 100;
		yield return new WaitForSeconds(0.55f);
		// Set again here because the timer path reaches this coroutine with endGame still false.
		endGame = true;
		star = 0;
		// The saved totals are computed now but written by CaculateMoneyEnd. The Money total
		// includes the bonus; the Gold total has no bonus.
		moneyTotal = PlayerPrefs.GetInt("Money") + moneyTotalInStage + moneyBonus;
		goldTotal = PlayerPrefs.GetInt("Gold") + goldTotalInStage;
		moneyShow = PlayerPrefs.GetInt("Money");
		moneyInStageShow = moneyTotalInStage + moneyBonus;
		textMoneyEarning.text = moneyTotalInStage.ToString();
		textMoneyInStage.text = moneyInStageShow.ToString();
		textGoldEarn.text = goldTotalInStage.ToString();
		TextGold.text = goldTotal.ToString();
		textMoneyBonus.text = moneyBonus.ToString();
		textEndMoneyTotal.text = moneyShow.ToString();
		moneytotalcountdown = moneyTotalInStage;
		string levelNameStar = nameLevel + "Star";
		// The star checks are cumulative, so the highest goal met wins. The saved best is only
		// raised, never lowered. For example, 118 on level 1 meets 105 and 115 but not 120, so it
		// earns 2 stars.
		if (moneyTotalInStage >= goalMoney[0])
		{
			star = 1;
			if (PlayerPrefs.GetInt(levelNameStar) < 1)
			{
				PlayerPrefs.SetInt(levelNameStar, 1);
			}
		}
		if (moneyTotalInStage >= goalMoney[1])
		{
			star = 2;
			if (PlayerPrefs.GetInt(levelNameStar) < 2)
			{
				PlayerPrefs.SetInt(levelNameStar, 2);
			}
		}
		if (moneyTotalInStage >= goalMoney[2])
		{
			star = 3;
			if (PlayerPrefs.GetInt(levelNameStar) < 3)
			{
				PlayerPrefs.SetInt(levelNameStar, 3);
			}
		}
		// Reports the star result under the level's star key.
		string eventId2 = "AnalyticSuccessRateKanom";
		Dictionary<string, object> sendAnalytics2 = new Dictionary<string, object>();
		sendAnalytics2.Add(levelNameStar, star);
		Analytics.CustomEvent(eventId2, sendAnalytics2);

		if (moneyTotalInStage >= goalMoney[0])
		{
			// Level 35 is the last level, so a win there points the button to the main scene
			// instead of the next level.
			if (level >= 35)
			{
				endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[2];
				endgameScript.ReplayOrNextBtn.onClick.AddListener(delegate ()
				{
					endgameScript.ClickMainSceneButton();
				});
			}
			else
			{
				endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[1];
				// The handler is added at every stage end without clearing earlier handlers from
				// this button.
				endgameScript.ReplayOrNextBtn.onClick.AddListener(delegate ()
				{
					// On these levels the season panel is shown instead of advancing, unless the
					// icebox is fully upgraded.
					if (level == 10 || level == 11 || level == 19 || level == 20 || level == 29 || level == 30)
					{
						// An icebox upgrade below 3 shows the season panel instead of advancing.
						if (PlayerPrefs.GetInt("IceboxLevelIcePop") < 3)
						{
							PanelSeason.SetActive(true);
						}
						else
						{
							endgameScript.ClickNextLevelButton();
						}
					}
					else if (level >= 1 && level <= 7)
					{
						// Levels 1 to 7 advance directly without the refill check.
						endgameScript.ClickNextLevelButton();
					}
					else
					{
						// The refill panel opens if any tray or water piece has used some of its
						// capacity, meaning timeToUse is below setUpTimeToUse. The player then
						// chooses on that panel instead of advancing.
						for (int i = 0; i < trayKanom.Length; i++)
						{
							if (trayKanom[i].GetComponent<LogicIcePopBowl>().timeToUse < trayKanom[i].GetComponent<LogicIcePopBowl>().setUpTimeToUse)
							{
								if (PanelRefillGas.activeSelf == false)
								{
									PanelRefillGas.SetActive(true);
								}
							}
						}
						for (int i = 0; i < waterKanom.Length; i++)
						{
							if (waterKanom[i].GetComponent<SodaWaterDrag>().timeToUse < waterKanom[i].GetComponent<SodaWaterDrag>().setUpTimeToUse)
							{
								if (PanelRefillGas.activeSelf == false)
								{
									PanelRefillGas.SetActive(true);
								}
							}
						}
						// With nothing to refill, the button goes straight to the next level.
						if (PanelRefillGas.activeSelf == false)
						{
							endgameScript.ClickNextLevelButton();
						}
					}
					// Runs after the branch on every press, so the level static is updated whether
					// the player advanced or a panel was opened.
					LogicSelectLevelIcePop.IcePopLevel = level + 1;
				});
			}
			// Old handlers are removed first, so the refill buttons each run only one action per
			// press.
			RefillGasYesButton.onClick.RemoveAllListeners();
			RefillGasYesButton.onClick.AddListener(delegate ()
			{
				// The Yes button closes the panel right away. Advancing then depends on the ad
				// result in HandleShowResult, and nothing more happens if no ad is ready.
				ShowAd();
				PanelRefillGas.SetActive(false);
			});
			RefillGasNoButton.onClick.RemoveAllListeners();
			RefillGasNoButton.onClick.AddListener(delegate ()
			{
				// The No button advances without refilling the tools.
				endgameScript.ClickNextLevelButton();
				PanelRefillGas.SetActive(false);
			});
		}
		else
		{
			// On a loss the button becomes a replay button.
			endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[0];
			endgameScript.ReplayOrNextBtn.onClick.AddListener(delegate ()
			{
				endgameScript.ClickReplayLevelButton();
			});
		}
		yield return new WaitForSeconds(0.03f);
		// Progress moves forward only when playing at or beyond the saved level and earning at
		// least one star. Replays of earlier levels leave it unchanged.
		if (level >= PlayerPrefs.GetInt("Level_IcePop") && star >= 1)
		{
			PlayerPrefs.SetInt("Level_IcePop", level + 1);
		}
		PanelEndGame.SetActive(true);
		// Hot levels use animator states 9 and 10 for 0 and 1 star. Other levels use states 1 and
		// 2. States 3 and 4 are shared for 2 and 3 stars. One star still plays the loss sound.
		switch (level)
		{
			case 11:
			case 12:
			case 20:
			case 21:
			case 30:
			case 31:
				if (star == 0) //lose
				{
					EndgameAnim.SetInteger("State", 9);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2.0f);
				}
				else if (star == 1) //lose
				{
					EndgameAnim.SetInteger("State", 10);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2.0f);
				}
				else if (star == 2) //win
				{
					EndgameAnim.SetInteger("State", 3);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameWin, 2.0f);
				}
				else if (star == 3) // full star
				{
					EndgameAnim.SetInteger("State", 4);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameWin, 2.0f);
				}
				break;
			default:
				if (star == 0) //lose
				{
					EndgameAnim.SetInteger("State", 1);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2.0f);
				}
				else if (star == 1) //lose
				{
					EndgameAnim.SetInteger("State", 2);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2.0f);
				}
				else if (star == 2) //win
				{
					EndgameAnim.SetInteger("State", 3);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameWin, 2.0f);
				}
				else if (star == 3) // full star
				{
					EndgameAnim.SetInteger("State", 4);
					IcePopSoundManager.Instance.PlaysoundFX(SoundGameWin, 2.0f);
				}
				break;
		}
		// Shows the money balance from before this stage until the count-up begins.
		textEndMoneyTotal.text = moneyShow.ToString();
		yield return new WaitForSeconds(0.8f);
		// The coin sound plays only when something was earned in the stage. The bonus alone does
		// not trigger it.
		if (moneytotalcountdown > 0)
		{
			IcePopSoundManager.Instance.PlaysoundFX(SoundCountCoin, 2.0f);
		}
		StartCoroutine("CaculateMoneyEnd");
		// Finishes the mango tool's refill state when that tool is active.
		if (mangoObj[0].activeSelf)
		{
			mangoObj[0].GetComponent<MangoIcePop>().EndFinishedRefillEndGame();
		}
		// Streak counters. If every spawned customer was counted in coutClients25, the saved
		// streak grows by one up to 25, while finsih25 is 0. The block below resets it to 0 when
		// any customer was missed. The 60 counters follow the same rule.
		if (coutClients25 == numBerBuyers && PlayerPrefs.GetInt("noFinsih25") < 25 && PlayerPrefs.GetInt("finsih25") == 0)
		{
			int tempNoFinish25 = PlayerPrefs.GetInt("noFinsih25");
			tempNoFinish25++;
			PlayerPrefs.SetInt("noFinsih25", tempNoFinish25);
		}
		if (coutClients60 == numBerBuyers && PlayerPrefs.GetInt("noFinsih60") < 60 && PlayerPrefs.GetInt("finsih60") == 0)
		{
			int tempNoFinish60 = PlayerPrefs.GetInt("noFinsih60");
			tempNoFinish60++;
			PlayerPrefs.SetInt("noFinsih60", tempNoFinish60);
		}
		if (coutClients25 < numBerBuyers && PlayerPrefs.GetInt("noFinsih25") < 25 && PlayerPrefs.GetInt("finsih25") == 0)
		{
			PlayerPrefs.SetInt("noFinsih25", 0);
		}
		if (coutClients60 < numBerBuyers && PlayerPrefs.GetInt("noFinsih60") < 60 && PlayerPrefs.GetInt("finsih60") == 0)
		{
			PlayerPrefs.SetInt("noFinsih60", 0);
		}
		// Free-state players who reach level 5 or above are set back to progress 5, marked with
		// state 2, and sent to MainScene.
		if (PlayerPrefs.GetInt("GetFreeStateKanom") == 1 || PlayerPrefs.GetInt("GetFreeStateKanom") == 3)
		{
			if (level >= 5)
			{
				PlayerPrefs.SetInt("Level_IcePop", 5);
				PlayerPrefs.SetInt("GetFreeStateKanom", 2);
				SceneManager.LoadScene("MainScene");
			}
		}
		// Pushes cash, gold and level progress through the UpdateDataBase component on the object
		// tagged TimeClock. A missing tag would leave it null.
		GameObject timeClockAndUpdataData = GameObject.FindGameObjectWithTag("TimeClock");
		timeClockAndUpdataData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
		timeClockAndUpdataData.GetComponent<UpdateDataBase>().StartUpdateLevelKanom();
		yield return null;
	}

	/// <summary>
	/// Saves the new totals first, then counts up the display in steps of at most one frame each.
	/// The step is about one sixtieth of the stage earnings, with a minimum of 1. For example, 600
	/// earned plus a 120 bonus gives a step of 10. The in-stage figure falls from 720 to 10 over 71
	/// steps, and the last step snaps both figures to their final values. With nothing earned and
	/// no bonus the loop never runs.
	/// </summary>
	IEnumerator CaculateMoneyEnd()
	{
		PlayerPrefs.SetInt("Money", moneyTotal);
		PlayerPrefs.SetInt("Gold", goldTotal);
		int countStep = Mathf.Max(1, moneytotalcountdown / 60);
		while (moneyShow < moneyTotal)
		{
			if (moneyInStageShow > countStep)
			{
				moneyInStageShow -= countStep;
				moneyShow += countStep;
			}
			else
			{
				moneyInStageShow = 0;
				moneyShow = moneyTotal;
			}
			textEndMoneyTotal.text = moneyShow.ToString();
			textMoneyInStage.text = moneyInStageShow.ToString();
			yield return new WaitForSeconds(0.001f);
		}
	}

	/// <summary>
	/// Re-sends cash and gold through the same TimeClock-tagged UpdateDataBase used at the end of
	/// the stage.
	/// </summary>
	public void RefillUpdate()
	{
		GameObject timeClockAndUpdataData = GameObject.FindGameObjectWithTag("TimeClock");
		timeClockAndUpdataData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
	}

	/// <summary>
	/// Shows the rewarded video only when it is ready. Otherwise the call does nothing, and the
	/// refill panel has already been closed by the Yes handler.
	/// </summary>
	private void ShowAd()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}

	/// <summary>
	/// A finished or failed ad refills every tray and water piece, advances to the next level,
	/// resets the ad counter to 0 and sets the rate-us counter to 3. A skipped ad only logs, so the
	/// player stays on the end panel.
	/// </summary>
	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				for (int i = 0; i < trayKanom.Length; i++)
				{
					trayKanom[i].GetComponent<LogicIcePopBowl>().EndFinishedRefillEndGame();
				}
				for (int i = 0; i < waterKanom.Length; i++)
				{
					waterKanom[i].GetComponent<SodaWaterDrag>().EndFinishedRefillEndGame();
				}
				endgameScript.ClickNextLevelButton();
				PlayerPrefs.SetInt("CountAdsEndgame", 0);
				PlayerPrefs.SetInt("CountRateUsEndgame", 3);
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				for (int i = 0; i < trayKanom.Length; i++)
				{
					trayKanom[i].GetComponent<LogicIcePopBowl>().EndFinishedRefillEndGame();
				}
				for (int i = 0; i < waterKanom.Length; i++)
				{
					waterKanom[i].GetComponent<SodaWaterDrag>().EndFinishedRefillEndGame();
				}
				endgameScript.ClickNextLevelButton();
				PlayerPrefs.SetInt("CountAdsEndgame", 0);
				PlayerPrefs.SetInt("CountRateUsEndgame", 3);
				break;
		}
	}

	/// <summary>
	/// Ignored while the banner is already showing. Positions 0 to 6 each pick a fixed screen spot,
	/// and any other value shows nothing.
	/// </summary>
	public void ShowUnlockNextLevel(int x)
	{
		if (!UnlockNextLevel.activeSelf)
		{
			switch (x)
			{
				case 0:
				StartCoroutine(ShowUnlockNextLevelPos1Coroutine());
				break;
			case 1:
				StartCoroutine(ShowUnlockNextLevelPos2Coroutine());
				break;
			case 2:
				StartCoroutine(ShowUnlockNextLevelPos3Coroutine());
				break;
			case 3:
				StartCoroutine(ShowUnlockNextLevelPos4Coroutine());
				break;
			case 4:
				StartCoroutine(ShowUnlockNextLevelPos5Coroutine());
				break;
			case 5:
				StartCoroutine(ShowUnlockNextLevelPos6Coroutine());
				break;
			case 6:
				StartCoroutine(ShowUnlockNextLevelPos7Coroutine());
				break;
			}
		}
	}
	/// <summary>
	/// Each position coroutine shows the banner at its fixed anchored position for 2 s of scaled
	/// time and then hides it.
	/// </summary>
	private IEnumerator ShowUnlockNextLevelPos1Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-197);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
	private IEnumerator ShowUnlockNextLevelPos2Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(98, -542);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
	private IEnumerator ShowUnlockNextLevelPos3Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(-797, -224);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
	private IEnumerator ShowUnlockNextLevelPos4Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(828, -275);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
	private IEnumerator ShowUnlockNextLevelPos5Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(345, -275);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
	private IEnumerator ShowUnlockNextLevelPos6Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(565, -529);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
	private IEnumerator ShowUnlockNextLevelPos7Coroutine()
	{
		UnlockNextLevel.SetActive(true);
		UnlockNextLevel.GetComponent<RectTransform>().anchoredPosition = new Vector2(-652, -486);
		yield return new WaitForSeconds(2);
		UnlockNextLevel.SetActive(false);
	}
}
