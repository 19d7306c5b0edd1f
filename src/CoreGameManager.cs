/*
 * Runs one timed stage: Start reads the chosen level, and SetUpStage fills that level's clock,
 * buyer quota, star goals, wait times and upgrade prices, then either shows an unclaimed reward
 * panel or starts GameStartStage. GameStartStage clears endGame and spawns buyers into rotating
 * slots until the quota is spent. Meanwhile Update runs the clock through CaculateTime and redraws
 * the money and star bars from the static stage money. When time runs out or CheckEndGame sees
 * every positionCan flag set, EndGameStage runs once to score stars, save progress and start the
 * CaculateMoneyEnd count-up. The static PauseMenuGame.pauseGame gates both Update and spawning.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The public static fields are read and written by other scripts and, being static, keep their
/// values across scene reloads. Only the ones Start and SetUpStage reassign are fresh for a new
/// stage; the prices, for instance, are rewritten only when the saved upgrade level is 0 to 3.
/// </summary>
public class CoreGameManager : MonoBehaviour {

    //mobile app
    [Header("App Unity Mobile")]
	public string nameLevel;
    /// <summary>
    /// Copied from LogicSelectLevelSomTum.somtumLevel in Start; every per-level switch branches on
    /// it, and levels 1 to 35 are the only values with table entries.
    /// </summary>
    public int level;
    /// <summary>
    /// Seconds left in the stage. SetUpStage sets the level's full time, CaculateTime subtracts
    /// Time.deltaTime and clamps it at 0, and reaching 0 is what makes CaculateTime start
    /// EndGameStage.
    /// </summary>
    public float timeInStage;
    public Text textTimeInStage;
    public Image clockTime;
    /// <summary>
    /// How many buyer slots the spawn loop cycles through: 3 for levels 1 to 4, 4 otherwise, never
    /// more than the four entries of buyer.
    /// </summary>
    public int limitClientCan;
    /// <summary>
    /// Slot index the spawn loop tries next; it advances after every attempt, whether or not a
    /// buyer was spawned, and wraps to 0 at limitClientCan.
    /// </summary>
    public int noBuyer;
    /// <summary>
    /// Buyers still to be spawned. Each spawn subtracts one, the spawn loop ends at 0, and Update
    /// prints it in textNumberBuyers every unpaused frame.
    /// </summary>
    public int numberMaxBuyers;
    /// <summary>
    /// Buyers spawned so far this stage; EndGameStage compares it with coutClients25 and
    /// coutClients60 to update the saved streaks.
    /// </summary>
    public int numBerBuyers;

    //main UI
    public Text textNumberBuyers;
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
    /// Fill fractions for the three money bars, each moneyTotalInStage divided by one goal,
    /// recomputed by Update every unpaused frame. Example with goals 30, 40, 50 and 35 money: 1.17,
    /// 0.875 and 0.7.
    /// </summary>
    public static float currentMoneyBarStar1;
    public static float currentMoneyBarStar2;
    public static float currentMoneyBarStar3;
    /// <summary>
    /// The third-star fraction minus 1, so it is negative until the top goal is met. For example,
    /// 60 money against a goal of 50 gives 0.2.
    /// </summary>
    public static float currentBonusBar;
    /// <summary>
    /// Start sets it true and Update clears it on the first frame money reaches goalMoney[2], so
    /// the star sound and ThreeStarCoroutine run once per stage.
    /// </summary>
    public static bool canPlaySoundProgressBar;
    public Animator ThreeStarAnim;

    //money and Gold
    [Header("Money and gold")]
    public static int moneyTotalInStage;
    /// <summary>
    /// Both stage totals are zeroed in Start because statics otherwise keep the previous stage's
    /// amounts. Update shows moneyTotalInStage every unpaused frame, and EndGameStage adds both
    /// totals to the saved Money and Gold.
    /// </summary>
    public static int goldTotalInStage;

    //end game
    [Header("End Game")]
    public bool endGame;

    //tutorial
    [Header("Tutorial")]
    public bool tutorial;

    //raining
    [Header("Raining")]
    public bool rainning;
    /// <summary>
    /// Set only on rain levels, to 1.5, 1.3 or 1.1 for UmbellaLevelSomtum 0, 1 or 2; when that
    /// preference is 3 it keeps its previous value.
    /// </summary>
    public float ranningEff;
    public ParticleSystem rain;

    //-----------------------
    //call buyer cmap
    public float[] delayWait = new float[17];
    /// <summary>
    /// Seconds the spawn loop waits after each attempt. SetUpDelayCallbuyer rerolls it before every
    /// unpaused attempt, and while paused the last rolled value keeps being reused.
    /// </summary>
    public float delayCallbuyer;
    public int numberFoodlimit;
    /// <summary>
    /// Set per level to delayWait.Length minus 0, 1 or 2, which is 17, 16 or 15 with the current
    /// array.
    /// </summary>
    public int numberTypeBuyers;
    /// <summary>
    /// One flag per position; CheckEndGame ends the stage once all four are true.
    /// </summary>
    public bool[] positionCan = new bool[4];
    /// <summary>
    /// Slot scripts the spawn loop fills: a slot is used only when its stageBuyer is 0, and then
    /// SetUpBuyer is called on it.
    /// </summary>
    public BuyerSomtum[] buyer = new BuyerSomtum[4];

    //Goal
    public int foodType = 4;

    /// <summary>
    /// Money needed for one, two and three stars. SetUpStage writes ascending values for every
    /// level. Update divides the stage money by each of them, and EndGameStage compares against
    /// them to award stars.
    /// </summary>
    public int[] goalMoney = new int[3];
    public int maxSomtum;
    public int maxStickRice;
    public int maxChicken;
    public int maxLab;
    public int currentSomtum;
    public int currentStickRice;
    public int currentChicken;
    public int currentLab;
    public int currentHomeless;
    public int maxHomeless;
    /// <summary>
    /// Static with a default of 5; SetUpStage overwrites it with 2, 3 or 4 depending on the level.
    /// </summary>
    public static int maxChilli = 5;

    //Set Level upgrade food
    int levelSomtumFood;
    /// <summary>
    /// Saved upgrade levels, read from PlayerPrefs in SetUpStage. Values 0 to 3 pick a price below;
    /// anything else leaves that static price as it was.
    /// </summary>
    int levelStickRiceFood;
    int levelChickenFood;
    int levelLabFood;
    int levelWaterFood;

    //price food store
    public static int priceSomtum;
    /// <summary>
    /// Sale prices chosen by upgrade level; being static, they are read by other scripts without a
    /// reference to this component.
    /// </summary>
    public static int priceStickRice;
    public static int priceChicken;
    public static int priceLab;

    /// <summary>
    /// Chosen by the water upgrade level: 3, 4 and 5 for levels 0 to 2, and 5 again at level 3.
    /// </summary>
    public static int waterPlusTime;

    /// <summary>
    /// Each Minus value is the same at every upgrade level: 10, 5 and 15.
    /// </summary>
    public static int priceSomtumMinus;
    public static int priceChickenMinus;
    public static int priceLabMinus;

    //Called Buyers
    public GameObject[] elementSomtum = new GameObject[5];
    /// <summary>
    /// Below level 6, CheckKithenWareSomtumEnable hides the child renderers of ObjChickens[0] and
    /// dims every entry.
    /// </summary>
    public GameObject[] ObjChickens = new GameObject[3];
    /// <summary>
    /// Below level 20, CheckKithenWareSomtumEnable reaches into entries 0, 1, 3 and 4 by child
    /// index. EndGameStage expects a GasLabLogic on entry 1.
    /// </summary>
    public GameObject[] ObjLab = new GameObject[5];

    //Count client 25%, 60%
    public int coutClients25;
    /// <summary>
    /// Reset to 0 in Start and counted elsewhere. EndGameStage advances a saved streak when a
    /// counter equals numBerBuyers and resets it when the counter is lower.
    /// </summary>
    public int coutClients60;

    //ui
    private Color orange;
    /// <summary>
    /// Replaced in Start by the ExpUiCenter found on the object named LevelBoard, whatever the
    /// inspector held.
    /// </summary>
    public ExpUiCenter levelBoard;
    /// <summary>
    /// Clock fill fraction. It starts at 1, which keeps the clock green until CaculateTime first
    /// runs; from then on it stays between 0 and 0.75.
    /// </summary>
    private float curBar = 1;
    private float bar;
    /// <summary>
    /// 75 divided by the level's starting time, so timeInStage * x is a percentage that starts at
    /// 75 and falls to 0.
    /// </summary>
    private float x;
    /// <summary>
    /// 0 until EndGameStage has been started, then 1. CaculateTime and CheckEndGame both test it,
    /// so the end sequence starts only once per stage.
    /// </summary>
    private int call = 0;

    //panel
    public GameObject panelGameStart;
    /// <summary>
    /// Start panels 0 to 7 belong to levels 3, 5, 7, 10, 12, 14, 18 and 20. In panelRewardEnd,
    /// entry 0 is shown with every reward, and entries 1 to 8 follow the same level order.
    /// </summary>
    public GameObject[] panelRewardStart = new GameObject[8];
    public GameObject[] panelRewardEnd = new GameObject[9];
    /// <summary>
    /// True while a start reward panel waits for a tap. Update then starts GameStartStage, which
    /// clears the flag on its first step and skips its usual 2 second wait.
    /// </summary>
    public bool canGetRewardSomtum = false;
    public Text levelStart;
    public Text goalStart;
    public Text goalMoneyStart;
    public Font English_Font;
    public Font Thai_Font;
    public GameObject[] starObj = new GameObject[3];
    public Sprite[] starSprite = new Sprite[2];

    //kithen
    [Header("Kitchen")]
    public GameObject ObjLogicMotar;
    /// <summary>
    /// These kitchen objects are only dimmed or hidden here, by CheckKithenWareSomtumEnable, for
    /// levels before each item is first used.
    /// </summary>
    public GameObject ObjtotalPlatSomtum;
    public GameObject ObjStickRice;
    public GameObject ObjFlaskWater;

    //stageLevel
    void Start() {
        // Read first because SetUpStage and every check below branch on level.
        level = LogicSelectLevelSomTum.somtumLevel;
        maxHomeless = 1;
        currentHomeless = 0;
        coutClients25 = 0;
        coutClients60 = 0;
        // Keeps the clock and the spawn loop idle while the start panel shows; GameStartStage
        // clears it after its opening delay.
        endGame = true;
        // Both panels stay hidden until the stage ends: EndGameStage shows PanelEndGame, and the
        // next-level button may show PanelSeason.
        PanelEndGame.SetActive(false);
        PanelSeason.SetActive(false);

        // SetUpStage sets timeInStage, the goals and x, which the clock text below and Update
        // depend on. Any GameStartStage it starts yields for 2 seconds on its first step, so the
        // counter resets below still happen before a buyer is spawned.
        SetUpStage();
        // Depends on level alone, so its position relative to SetUpStage does not change what it
        // dims.
        CheckKithenWareSomtumEnable();

        // Statics outlive the scene, so these totals are cleared here for each new stage.
        numBerBuyers = 0;
        moneyTotalInStage = 0;
        goldTotalInStage = 0;

        // Shows the full stage time before the clock runs; 185 seconds renders as 03:05.
        TimeSpan _time = TimeSpan.FromSeconds(timeInStage);
        textTimeInStage.text = _time.Minutes.ToString("00") + ":" + _time.Seconds.ToString("00");

        levelBoard = GameObject.Find("LevelBoard").GetComponent<ExpUiCenter>();

        orange = new Color(1, 0.7f, 0, 1);

        //for analytics total stage(new)
        int countAnalyticPlay = 0;
        // Funnel events share one saved counter across all levels. At step k, i is 2k+1 and
        // countAnalyticPlay is k, so the test reduces to counter == 2*level-1; the event is then
        // sent and the counter becomes 2*level. Example: level 3 fires only when the counter is 5,
        // leaving 6 for EndGameStage's finish event. Levels above 35 never match.
        for (int i = 1; i <= 69; i = i + 2) {
            if (PlayerPrefs.GetInt("AnalyticsSomtumFunnelRev01") == i && level == (i - countAnalyticPlay)) {
                string Analyticskey = "StartStage" + level.ToString() + "Somtum";
                var dict = new Dictionary<string, object>();
                dict.Add("startstage" + level.ToString() + "somtum", 1);
                Analytics.CustomEvent(Analyticskey, dict);
                // After this write, later iterations test odd values while the counter is now
                // even, so at most one start event is sent per Start.
                PlayerPrefs.SetInt("AnalyticsSomtumFunnelRev01", i + 1);
            }
            countAnalyticPlay++;
        }

        // Resets the once-per-stage star sound and shows every star icon empty with sprite 0.
        canPlaySoundProgressBar = true;
        foreach(Image i in StarGroup_Img) {
            i.sprite = StarGroup_Sprite[0];
        }
    //end stage level
    }

    /// <summary>
    /// Sets how many buyer slots are open for the level; the spawn loop wraps noBuyer at this
    /// count.
    /// </summary>
    void LimitClients() {
        switch (level) {
            case 1:
			case 2: case 3: case 4:
                limitClientCan = 3;
                break;
            default:
                limitClientCan = 4;
                break;
        }
    }

	void SetUpStage () {
        // Also the base of the saved star key in EndGameStage: level 7 gives the key SomtumLevel
        // 7Star.
        nameLevel = "SomtumLevel " +level.ToString();

        LimitClients();

        // Tutorial mode applies to levels 1, 2, 6, 8, 15 and 20 while the saved Level_Somtum has
        // not passed that level. It stops the clock in Update and restricts spawning to slot 0.
        switch (level) {
            case 1:
                if (PlayerPrefs.GetInt("Level_Somtum") <= 1){
                    tutorial = true;
                }
                break;

            case 2:
                if (PlayerPrefs.GetInt("Level_Somtum") <= 2){
                    tutorial = true;
                }
                break;

            case 6:
                if (PlayerPrefs.GetInt("Level_Somtum") <= 6){
                    tutorial = true;
                }
                break;

            case 8:
                if (PlayerPrefs.GetInt("Level_Somtum") <= 8) {
                    tutorial = true;
                }
                break;

            case 15:
                if (PlayerPrefs.GetInt("Level_Somtum") <= 15) {
                    tutorial = true;
                }
                break;

            case 20:
                if (PlayerPrefs.GetInt("Level_Somtum") <= 20) {
                    tutorial = true;
                }
                break;
        }

        switch (level) {
            case 11:
            case 21:
            case 31:
                // Only levels 11, 21 and 31 can rain. UmbellaLevelSomtum 0 to 2 set rainning and a
                // falling ranningEff. A value of 3 still plays the rain particles but leaves
                // rainning false, and any other value starts no particles and leaves the flag
                // unchanged.
                switch (PlayerPrefs.GetInt("UmbellaLevelSomtum")) {
                    case 0:
                        rainning = true;
                        rain.Play();
                        ranningEff = 1.5f;

                        break;
                    case 1:
                        rainning = true;
                        rain.Play();
                        ranningEff = 1.3f;

                        break;
                    case 2:
                        rainning = true;
                        rain.Play();
                        ranningEff = 1.1f;

                        break;
                    case 3:
                        rainning = false;
                        rain.Play();

                        break;
                }
                break;

            default:
                // Every other level is dry.
                rainning = false;
                break;
        }

        currentSomtum = 0;
        currentStickRice = 0;
        currentLab = 0;
        currentChicken = 0;

        int extraClient = 0;

        // Bands of 20 turn the saved ExtraClientSomtum value into 0 to 5 extra buyers; 45 falls in
        // the 40 to 59 band and gives 2. Values below 20, including a missing key, which
        // PlayerPrefs reads as 0, give none.
        if(PlayerPrefs.GetInt("ExtraClientSomtum")<20) {
            extraClient = 0;
        } else if (PlayerPrefs.GetInt("ExtraClientSomtum")>=20 && PlayerPrefs.GetInt("ExtraClientSomtum")<40) {
            extraClient = 1;
        } else if (PlayerPrefs.GetInt("ExtraClientSomtum")>=40 && PlayerPrefs.GetInt("ExtraClientSomtum")<60) {
            extraClient = 2;
        } else if (PlayerPrefs.GetInt("ExtraClientSomtum")>=60 && PlayerPrefs.GetInt("ExtraClientSomtum")<80) {
            extraClient = 3;
        } else if (PlayerPrefs.GetInt("ExtraClientSomtum")>=80 && PlayerPrefs.GetInt("ExtraClientSomtum")<100) {
            extraClient = 4;
        } else if (PlayerPrefs.GetInt("ExtraClientSomtum")>=100) {
            extraClient = 5;
        }

        // Per-level table for levels 1 to 35: stage time, buyer types, buyer quota,
        // numberFoodlimit, food kinds, food maxima and the three star goals. A level with no case
        // keeps whatever these fields already held.
        switch (level) {
            case 1:
                timeInStage = 180f;
                // Level 1 uses 15 of the 17 buyer types.
                numberTypeBuyers = delayWait.Length - 2;
                // Before any stage has finished, ShowSuggestPanel is 0 and level 1 has 4 buyers.
                // EndGameStage sets it to 1, after which level 1 has 6.
                if(PlayerPrefs.GetInt("ShowSuggestPanel")==0) {
                    numberMaxBuyers = 4;
                } else {
                    numberMaxBuyers = 6;
                }
                numberFoodlimit = 1;

                foodType = 1;
                maxChilli = 2;
                maxSomtum = 6;
                maxStickRice = 0;
                maxChicken = 0;
                maxLab = 0;

                goalMoney[0] = 30;
                goalMoney[1] = 40;
                goalMoney[2] = 50;
                break;

            case 2:
                timeInStage = 180f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 10;
                numberFoodlimit = 1;

                foodType = 2;
                maxChilli = 2;
                maxSomtum = 6;
                maxStickRice = 5;
                maxChicken = 0;

                goalMoney[0] = 50;
                goalMoney[1] = 80;
                goalMoney[2] = 100;
                break;

            case 3:
                timeInStage = 150f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 11;
                numberFoodlimit = 2;

                foodType = 2;
                maxChilli = 2;
                maxSomtum = 9;
                maxStickRice = 4;
                maxChicken = 0;
                maxLab = 0;

                goalMoney[0] = 110;
                goalMoney[1] = 140;
                goalMoney[2] = 160;
                break;

            case 4:
                timeInStage = 150f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 12;
                numberFoodlimit = 2;

                foodType = 2;
                maxChilli = 2;
                maxSomtum = 10;
                maxStickRice = 5;
                maxChicken = 0;
                maxLab = 0;

                goalMoney[0] = 130;
                goalMoney[1] = 150;
                goalMoney[2] = 170;
                break;

            case 5:
                timeInStage = 150f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 13;
                numberFoodlimit = 2;

                foodType = 2;
                maxChilli = 2;
                maxSomtum = 11;
                maxStickRice = 7;
                maxChicken = 0;
                maxLab = 0;


                goalMoney[0] = 150;
                goalMoney[1] = 170;
                goalMoney[2] = 200;
                break;

            case 6:
                timeInStage = 150f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 13;
                numberFoodlimit = 2;

                foodType = 3;
                maxChilli = 2;
                maxSomtum = 13;
                maxStickRice = 4;
                maxChicken = 5;
                maxLab = 0;

                goalMoney[0] = 210;
                goalMoney[1] = 225;
                goalMoney[2] = 240;
                break;

            case 7:
                timeInStage = 150f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 14;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 13;
                maxStickRice = 4;
                maxChicken = 7;
                maxLab = 0;

                goalMoney[0] = 210;
                goalMoney[1] = 230;
                goalMoney[2] = 260;
                break;

            case 8:
                timeInStage = 168f;

                // Levels 8, 12, 16, 20, 24, 28 and 32 share this block. With SomtumHomeless at 0,
                // all 17 types are used and the preference is left alone. Otherwise 16 are used
                // and the preference steps on: 1 becomes 2, 2 becomes 0, and any other nonzero
                // value goes up by one.
                print(PlayerPrefs.GetInt("SomtumHomeless"));
                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 15;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 15;
                maxStickRice = 5;
                maxChicken = 8;
                maxLab = 0;

                goalMoney[0] = 205;
                goalMoney[1] = 225;
                goalMoney[2] = 285;
                break;

            case 9:
                timeInStage = 168f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 16;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 16;
                maxStickRice = 6;
                maxChicken = 9;
                maxLab = 0;

                goalMoney[0] = 280;
                goalMoney[1] = 305;
                goalMoney[2] = 330;
                break;

            case 10:
                timeInStage = 168f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 16;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 18;
                maxStickRice = 5;
                maxChicken = 10;
                maxLab = 0;

                goalMoney[0] = 310;
                goalMoney[1] = 330;
                goalMoney[2] = 370;
                break;

            case 11:
                timeInStage = 185f;
                // Rain levels 11, 21 and 31 each use 15 buyer types.
                numberTypeBuyers = delayWait.Length - 2;
                numberMaxBuyers = 16;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 17;
                maxStickRice = 7;
                maxChicken = 9;
                maxLab = 0;

                goalMoney[0] = 395;
                goalMoney[1] = 410;
                goalMoney[2] = 450;
                break;

            case 12:
                timeInStage = 185f;

                print(PlayerPrefs.GetInt("SomtumHomeless"));
                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 17;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 18;
                maxStickRice = 7;
                maxChicken = 10;
                maxLab = 0;

                goalMoney[0] = 405;
                goalMoney[1] = 425;
                goalMoney[2] = 485;
                break;

            case 13:
                timeInStage = 185f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 17;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 20;
                maxStickRice = 7;
                maxChicken = 9;
                maxLab = 0;

                goalMoney[0] = 450;
                goalMoney[1] = 480;
                goalMoney[2] = 555;
                break;

            case 14:
                timeInStage = 185f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 17;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 20;
                maxStickRice = 7;
                maxChicken = 11;
                maxLab = 0;

                goalMoney[0] = 490;
                goalMoney[1] = 510;
                goalMoney[2] = 575;
                break;

            case 15:
                timeInStage = 185f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 17;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 19;
                maxStickRice = 9;
                maxChicken = 14;
                maxLab = 0;

                goalMoney[0] = 500;
                goalMoney[1] = 530;
                goalMoney[2] = 590;
                break;

            case 16:
                timeInStage = 185f;
                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 18;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 21;
                maxStickRice = 9;
                maxChicken = 12;
                maxLab = 0;

                goalMoney[0] = 565;
                goalMoney[1] = 585;
                goalMoney[2] = 620;
                break;

            case 17:
                timeInStage = 185f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 18;
                numberFoodlimit = 3;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 21;
                maxStickRice = 9;
                maxChicken = 15;
                maxLab = 0;

                goalMoney[0] = 600;
                goalMoney[1] = 620;
                goalMoney[2] = 635;
                break;

            case 18:
                timeInStage = 185f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 19;
                numberFoodlimit = 4;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 24;
                maxStickRice = 6;
                maxChicken = 14;
                maxLab = 0;

                goalMoney[0] = 710;
                goalMoney[1] = 725;
                goalMoney[2] = 740;
                break;

            case 19:
                timeInStage = 185f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 19;
                numberFoodlimit = 4;

                foodType = 3;
                maxChilli = 3;
                maxSomtum = 26;
                maxStickRice = 6;
                maxChicken = 14;
                maxLab = 0;

                goalMoney[0] = 730;
                goalMoney[1] = 765;
                goalMoney[2] = 790;
                break;

            case 20:
                timeInStage = 210f;

                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 20;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 24;
                maxStickRice = 7;
                maxChicken = 13;
                maxLab = 3;

                goalMoney[0] = 750;
                goalMoney[1] = 770;
                goalMoney[2] = 800;
                break;

            case 21:
                timeInStage = 210f;
                numberTypeBuyers = delayWait.Length - 2;
                numberMaxBuyers = 20;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 23;
                maxStickRice = 8;
                maxChicken = 14;
                maxLab = 4;

                goalMoney[0] = 820;
                goalMoney[1] = 855;
                goalMoney[2] = 930;
                break;

            case 22:
                timeInStage = 220f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 21;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 23;
                maxStickRice = 10;
                maxChicken = 13;
                maxLab = 5;

                goalMoney[0] = 925;
                goalMoney[1] = 1000;
                goalMoney[2] = 1100;
                break;

            case 23:
                timeInStage = 230f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 21;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 24;
                maxStickRice = 9;
                maxChicken = 16;
                maxLab = 5;

                goalMoney[0] = 990;
                goalMoney[1] = 1090;
                goalMoney[2] = 1150;
                break;

            case 24:
                timeInStage = 245f;
                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 22;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 25;
                maxStickRice = 4;
                maxChicken = 19;
                maxLab = 6;

                goalMoney[0] = 1010;
                goalMoney[1] = 1040;
                goalMoney[2] = 1100;
                break;

            case 25:
                timeInStage = 245f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 22;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 26;
                maxStickRice = 5;
                maxChicken = 17;
                maxLab = 8;

                goalMoney[0] = 1200;
                goalMoney[1] = 1240;
                goalMoney[2] = 1285;
                break;

            case 26:
                timeInStage = 245f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 23;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 29;
                maxStickRice = 4;
                maxChicken = 15;
                maxLab = 9;

                goalMoney[0] = 1280;
                goalMoney[1] = 1310;
                goalMoney[2] = 1360;
                break;

            case 27:
                timeInStage = 265f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 24;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 29;
                maxStickRice = 4;
                maxChicken = 17;
                maxLab = 10;

                goalMoney[0] = 1360;
                goalMoney[1] = 1510;
                goalMoney[2] = 1600;
                break;

            case 28:
                timeInStage = 285f;

                print(PlayerPrefs.GetInt("SomtumHomeless"));
                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 25;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 27;
                maxStickRice = 6;
                maxChicken = 21;
                maxLab = 11;

                goalMoney[0] = 1345;
                goalMoney[1] = 1430;
                goalMoney[2] = 1540;
                break;

            case 29:
                timeInStage = 285f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 26;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 28;
                maxStickRice = 3;
                maxChicken = 15;
                maxLab = 16;

                goalMoney[0] = 1430;
                goalMoney[1] = 1640;

                goalMoney[2] = 1690;
                break;

            case 30:
                timeInStage = 330f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 27;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 28;
                maxStickRice = 8;
                maxChicken = 23;
                maxLab = 18;

                goalMoney[0] = 1900;
                goalMoney[1] = 1950;
                goalMoney[2] = 2050;
                break;

            case 31:
                timeInStage = 345f;
                numberTypeBuyers = delayWait.Length - 2;
                numberMaxBuyers = 28;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 30;
                maxStickRice = 11;
                maxChicken = 22;
                maxLab = 17;

                goalMoney[0] = 1900; goalMoney[1] = 1970; goalMoney[2] = 2040;
                break;

            case 32:
                timeInStage = 348f;

                if(PlayerPrefs.GetInt("SomtumHomeless") == 0) {
                    numberTypeBuyers = delayWait.Length - 0;
                } else {
                    numberTypeBuyers = delayWait.Length - 1;
                    int dailyFood = PlayerPrefs.GetInt("SomtumHomeless");

                    if (dailyFood == 2) {
                        PlayerPrefs.SetInt("SomtumHomeless", 0);
                    } else {
                        dailyFood += 1;
                        PlayerPrefs.SetInt("SomtumHomeless", dailyFood);
                    }
                }

                numberMaxBuyers = 28;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 33;
                maxStickRice = 9;
                maxChicken = 22;
                maxLab = 19;

                goalMoney[0] = 2090;
                goalMoney[1] = 2130;
                goalMoney[2] = 2240;
                break;

            case 33:
                timeInStage = 350f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 29;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 35;
                maxStickRice = 7;
                maxChicken = 26;
                maxLab = 23;

                goalMoney[0] = 2335;
                goalMoney[1] = 2415;
                goalMoney[2] = 2525;
                break;

            case 34:
                timeInStage = 358f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 30;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 36;
                maxStickRice = 7;
                maxChicken = 27;
                maxLab = 25;

                goalMoney[0] = 2575;
                goalMoney[1] = 2620;
                goalMoney[2] = 2730;
                break;

            case 35:
                timeInStage = 378f;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 31;
                numberFoodlimit = 4;

                foodType = 4;
                maxChilli = 4;
                maxSomtum = 38;
                maxStickRice = 12;
                maxChicken = 29;
                maxLab = 28;

                goalMoney[0] = 2750;
                goalMoney[1] = 2840;
                goalMoney[2] = 3000;
                break;
        }

        // Extra buyers go on top of the quota the table just set; level 5 with 2 extra spawns 15.
        if(extraClient > 0) {
            numberMaxBuyers = numberMaxBuyers + extraClient;
        }

        int late = 0;
        
        // The same 20-point bands as the extra buyers, giving late from 0 to 5, which is added to
        // every delayWait entry; a saved 65 gives 3.
        if(PlayerPrefs.GetInt("CustomerWaittimesSomtum")<20) {
            late = 0;
        } else if (PlayerPrefs.GetInt("CustomerWaittimesSomtum")>=20 && PlayerPrefs.GetInt("CustomerWaittimesSomtum")<40) {
            late = 1;
        } else if (PlayerPrefs.GetInt("CustomerWaittimesSomtum")>=40 && PlayerPrefs.GetInt("CustomerWaittimesSomtum")<60) {
            late = 2;
        } else if (PlayerPrefs.GetInt("CustomerWaittimesSomtum")>=60 && PlayerPrefs.GetInt("CustomerWaittimesSomtum")<80) {
            late = 3;
        } else if (PlayerPrefs.GetInt("CustomerWaittimesSomtum")>=80 && PlayerPrefs.GetInt("CustomerWaittimesSomtum")<100) {
            late = 4;
        } else if (PlayerPrefs.GetInt("CustomerWaittimesSomtum")>=100) {
            late = 5;
        }

        // Three bands of base times: levels 1 to 9, levels 10 to 14, and every other level, with
        // no entry longer than in the band before. Entry 16 is 20 in all three bands. Example:
        // level 10 with late 3 sets entry 0 to 31.
        switch (level) {
            case 1: case 2: case 3: case 4: case 5: case 6: case 7:case 8:case 9:
                delayWait[0] = 32+late;
                delayWait[1] = 32+late;
                delayWait[2] = 36+late;
                delayWait[3] = 36+late;
                delayWait[4] = 29+late;
                delayWait[5] = 29+late;
                delayWait[6] = 26+late;
                delayWait[7] = 26+late;
                delayWait[8] = 32+late;
                delayWait[9] = 32+late;
                delayWait[10] = 29+late;
                delayWait[11] = 29+late;
                delayWait[12] = 26+late;
                delayWait[13] = 26+late;
                delayWait[14] = 40+late;
                delayWait[15] = 40+late;
                delayWait[16] = 20+late;
                break;
            case 10:case 11:case 12:case 13:case 14:
                delayWait[0] = 28+late;
                delayWait[1] = 28+late;
                delayWait[2] = 32+late;
                delayWait[3] = 32+late;
                delayWait[4] = 25+late;
                delayWait[5] = 25+late;
                delayWait[6] = 25+late;
                delayWait[7] = 25+late;
                delayWait[8] = 28+late;
                delayWait[9] = 28+late;
                delayWait[10] = 25+late;
                delayWait[11] = 25+late;
                delayWait[12] = 25+late;
                delayWait[13] = 25+late;
                delayWait[14] = 32+late;
                delayWait[15] = 32+late;
                delayWait[16] = 20+late;
                break;
            default:
                delayWait[0] = 24 + late;
                delayWait[1] = 24 + late;
                delayWait[2] = 29 + late;
                delayWait[3] = 29 + late;
                delayWait[4] = 23 + late;
                delayWait[5] = 23 + late;
                delayWait[6] = 23 + late;
                delayWait[7] = 23 + late;
                delayWait[8] = 24 + late;
                delayWait[9] = 24 + late;
                delayWait[10] = 23 + late;
                delayWait[11] = 23 + late;
                delayWait[12] = 23 + late;
                delayWait[13] = 23 + late;
                delayWait[14] = 29 + late;
                delayWait[15] = 29 + late;
                delayWait[16] = 20 + late;
                break;
        }

        // Missing keys read as 0, the cheapest price tier.
        levelSomtumFood = PlayerPrefs.GetInt("LevelSomtumFood");
        levelStickRiceFood = PlayerPrefs.GetInt("LevelStickRiceFood");
        levelChickenFood = PlayerPrefs.GetInt("LevelChickenFood");
        levelLabFood = PlayerPrefs.GetInt("LevelLabFood");
        levelWaterFood = PlayerPrefs.GetInt("LevelWaterSomtum");

        // Upgrade levels 0 to 3 raise the price. Other values leave the static price from an
        // earlier stage, or its default of 0.
        switch (levelSomtumFood) {
            case 0:
                priceSomtum = 20;
                priceSomtumMinus = 10;
                break;
            case 1:
                priceSomtum = 25;
                priceSomtumMinus = 10;
                break;
            case 2:
                priceSomtum = 30;
                priceSomtumMinus = 10;
                break;
            case 3:
                priceSomtum = 35;
                priceSomtumMinus = 10;
                break;
        }

        switch (levelStickRiceFood){
            case 0:
                priceStickRice = 5;
                break;
            case 1:
                priceStickRice = 7;
                break;
            case 2:
                priceStickRice = 8;
                break;
            case 3:
                priceStickRice = 10;
                break;
        }

        switch (levelChickenFood){
            case 0:
                priceChicken = 10;
                priceChickenMinus = 5;
                break;
            case 1:
                priceChicken = 12;
                priceChickenMinus = 5;
                break;
            case 2:
                priceChicken = 15;
                priceChickenMinus = 5;
                break;
            case 3:
                priceChicken = 20;
                priceChickenMinus = 5;
                break;
        }

        switch (levelLabFood){
            case 0:
                priceLab = 25;
                priceLabMinus = 15;
                break;
            case 1:
                priceLab = 30;
                priceLabMinus = 15;
                break;
            case 2:
                priceLab = 35;
                priceLabMinus = 15;
                break;
            case 3:
                priceLab = 40;
                priceLabMinus = 15;
                break;
        }

        switch(levelWaterFood) {
            case 0:
                waterPlusTime = 3;
                break;
            case 1:
                waterPlusTime = 4;
                break;
            case 2:
                waterPlusTime = 5;
                break;
            case 3:
                //maximum
                waterPlusTime = 5;
                break;
        }

        // Set after the table so it uses the level's full time. For level 1, 75 / 180 = 0.417, so
        // the clock reads 75 percent at the start.
        x = 75/timeInStage;
        //for show panel start game
        panelGameStart.SetActive (true);
        canGetRewardSomtum = false;
        // Levels 3, 5, 7, 10, 12, 14, 18 and 20 carry a one-time reward. If the level has been
        // reached and its reward flag is still 0, the reward panel is shown, the start panel's
        // first child moves to (0, -200), and GameStartStage waits for the first tap in Update. A
        // claimed reward starts the stage directly, and every other level starts at once.
        switch (level) {
            case 3:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 3) {
                    if(PlayerPrefs.GetInt("RewardSomtumLv3") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[0].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 5:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 5) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv5") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[1].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 7:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 7) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv7") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[2].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 10:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 10) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv10") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[3].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 12:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 12) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv12") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[4].SetActive(true);
                    panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 14:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 14) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv14") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[5].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 18:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 18) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv18") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[6].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;

            case 20:
                if(PlayerPrefs.GetInt("Level_Somtum") >= 20) {
                    if (PlayerPrefs.GetInt("RewardSomtumLv20") == 0) {
                        canGetRewardSomtum = true;
                        panelRewardStart[7].SetActive(true);
                        panelGameStart.transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -200f);
                    } else {
                        StartCoroutine(GameStartStage());
                    }
                }
                break;
            default:
                StartCoroutine(GameStartStage());
                break;
        }

        // typeLanguage 0 gives English text and font; any other value uses Thai_Font at larger
        // sizes. Both branches show goalMoney[2], the three-star target, in rich text at size 130.
        if (PlayerPrefs.GetInt("typeLanguage") == 0) {
            levelStart.text = "Level : " + level;
            goalStart.text = "Your Goal : ";
            goalMoneyStart.text = "\n<size=130><color=#01364DFF>" + goalMoney[2] + "</color></size>";
            levelStart.font = English_Font;
            goalStart.font = English_Font;
            levelStart.fontSize = 110;
            goalStart.fontSize = 60;
        } else {
            levelStart.text = "ระดับ : " + level;
            goalStart.text = "คะแนนคุณ : ";
            goalMoneyStart.text = "\n<size=130><color=#01364DFF>" + goalMoney[2] + "</color></size>";
            levelStart.font = Thai_Font;
            goalStart.font = Thai_Font;
            levelStart.fontSize = 150;
            goalStart.fontSize = 90;
        }

    //end start stage
    }

    /// <summary>
    /// Rolls the wait between spawn attempts. Random.Range with int arguments excludes the maximum,
    /// so levels 2 to 4 wait 7 to 10 seconds and levels 31 and 32 always wait 3. Gaps shrink as the
    /// level rises, and a level above 35 keeps the previous value.
    /// </summary>
    void SetUpDelayCallbuyer() {
        if (level <= 1) {
            delayCallbuyer = UnityEngine.Random.Range (10, 14);
        } else if (level >1 && level <= 4) {
            delayCallbuyer = UnityEngine.Random.Range (7, 11);
        } else if (level >4 && level <= 6) {
            delayCallbuyer = UnityEngine.Random.Range (6, 10);
        } else if (level >6 && level <= 12) {
            delayCallbuyer = UnityEngine.Random.Range (6, 8);
        } else if (level >12 && level <= 18) {
            delayCallbuyer = UnityEngine.Random.Range (5, 7);
		} else if (level >18 && level <= 26) {
			delayCallbuyer = UnityEngine.Random.Range (4, 6);
		} else if (level >26 && level <= 30) {
			delayCallbuyer = UnityEngine.Random.Range (3, 5);
		} else if (level >30 && level <= 32) {
			delayCallbuyer = UnityEngine.Random.Range (3, 4);
		} else if (level >32 && level <= 35) {
			delayCallbuyer = UnityEngine.Random.Range (2, 4);
		}
    }

    /// <summary>
    /// Dims to 40 percent alpha, or hides, kitchen items before the level that first uses them:
    /// stick rice below 2, chickens below 6, the flask below 15 and the ObjLab group below 20. The
    /// thresholds 2, 6 and 20 match the levels where maxStickRice, maxChicken and maxLab first
    /// become nonzero.
    /// </summary>
    void CheckKithenWareSomtumEnable() {
        if(level < 2) {
            ObjStickRice.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
            ObjStickRice.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
        }

        if(level < 6) {
            for (int obj = 0; obj < ObjChickens[0].transform.childCount; obj++) {
                ObjChickens[0].transform.GetChild(obj).GetComponent<SpriteRenderer>().enabled = false;
            }
            for (int obj = 0; obj < ObjChickens.Length; obj++) {
                ObjChickens[obj].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
            }
        }

        if (level < 15) {
            ObjFlaskWater.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
        }

        // The child indexes here need ObjLab[1] to have at least six children, and children 1 and
        // 2 of ObjLab[4] to each have a child of their own.
        if(level < 20) {
            ObjLab[0].transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            ObjLab[1].transform.GetChild(4).gameObject.SetActive(false);
            ObjLab[1].transform.GetChild(5).gameObject.SetActive(false);

            for(int i=0; i<ObjLab[3].transform.childCount; i++) {
                ObjLab[3].transform.GetChild(i).gameObject.SetActive(false);
            }

            ObjLab[4].transform.GetChild(1).transform.GetChild(0).gameObject.SetActive(false);
            ObjLab[4].transform.GetChild(2).transform.GetChild(0).gameObject.SetActive(false);
            for (int i = 0; i < ObjLab[4].transform.childCount; i++) {
                ObjLab[4].transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
            }
            for (int obj = 0; obj < ObjLab.Length; obj++) {
                ObjLab[obj].GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.4f);
            }
        }

    }

	/// <summary>
	/// Per-frame loop; its stage block does nothing while PauseMenuGame.pauseGame is true.
	/// </summary>
	void Update () {
        if (!PauseMenuGame.pauseGame) {
            // A tap on the start reward panel starts the stage. GameStartStage clears the flag on
            // its first step, inside this call, so later taps start nothing more.
            if(canGetRewardSomtum) {
                if(Input.GetMouseButtonDown(0)) {
                    StartCoroutine(GameStartStage());
                }
            }

             //for time stage
            if (!tutorial) {
                // The clock runs only outside tutorial mode, from the end of GameStartStage's
                // opening delay until the stage ends.
                if(!endGame) {
                   CaculateTime();
                }
            }

            textNumberBuyers.text = numberMaxBuyers.ToString();

            // curBar tops out at 0.75, so with 180 seconds the clock is green down to 96 seconds
            // left, fades toward orange until 48, and fades toward red below that.
            if (curBar >= 0.4f){//0.4 = 40%, 0.2 = 20%
                clockTime.color = Color.green;
            }else if(curBar < 0.4f && curBar >= 0.2f) {
                clockTime.GetComponent<Image>().color = Color.Lerp (clockTime.GetComponent<Image>().color, orange, Time.deltaTime);
            }else if(curBar < 0.2f){
                clockTime.GetComponent<Image>().color = Color.Lerp (clockTime.GetComponent<Image>().color, Color.red, Time.deltaTime);
            }
            textMoneyStage.text = moneyTotalInStage.ToString ();

            currentMoneyBarStar1 = ((float)moneyTotalInStage/(float)goalMoney[0]);
            currentMoneyBarStar2 = ((float)moneyTotalInStage/(float)goalMoney[1]);
            currentMoneyBarStar3 = ((float)moneyTotalInStage/(float)goalMoney[2]);
            currentBonusBar = currentMoneyBarStar3 - 1;

            // Below the top goal, only one bar is filled at a time, chosen by which goal band the
            // money is in. Reaching goalMoney[0] lights star icon 0, and reaching goalMoney[1]
            // lights icons 0 to 2.
            if(currentMoneyBarStar3 < 1) {
                textBonus_Img.enabled = false;
                if(moneyTotalInStage < goalMoney[0]) {
                    boardMoneyStageStar1_Img.fillAmount = currentMoneyBarStar1;
                    boardMoneyStageStar2_Img.fillAmount = 0f;
                    boardMoneyStageStar3_Img.fillAmount = 0f;
                } else if (moneyTotalInStage >= goalMoney[0] && moneyTotalInStage < goalMoney[1]) {
                    // Floors the second bar at 0.8, so 30 money against a goal of 40 shows 0.8
                    // instead of 0.75; the clamp also writes the static field.
                    if(currentMoneyBarStar2 < 0.8f) {
                        currentMoneyBarStar2 = 0.8f;
                    }
                    boardMoneyStageStar1_Img.fillAmount = 0f;
                    boardMoneyStageStar2_Img.fillAmount = currentMoneyBarStar2;
                    boardMoneyStageStar3_Img.fillAmount = 0f;
                    StarGroup_Img[0].sprite = StarGroup_Sprite[1];
                } else if (moneyTotalInStage >= goalMoney[1]) {
                    // The same kind of floor at 0.83 for the third bar: 40 money against 50 would
                    // otherwise show 0.8.
                    if(currentMoneyBarStar3 < 0.83f) {
                        currentMoneyBarStar3 = 0.83f;
                    }
                    boardMoneyStageStar1_Img.fillAmount = 0f;
                    boardMoneyStageStar2_Img.fillAmount = 0f;
                    boardMoneyStageStar3_Img.fillAmount = currentMoneyBarStar3;
                    StarGroup_Img[0].sprite = StarGroup_Sprite[1];
                    StarGroup_Img[1].sprite = StarGroup_Sprite[1];
                    StarGroup_Img[2].sprite = StarGroup_Sprite[1];
                }
            } else {
                // From the top goal on, all six star icons are lit, the third bar is full and the
                // bonus label appears.
                StarGroup_Img[0].sprite = StarGroup_Sprite[1];
                StarGroup_Img[1].sprite = StarGroup_Sprite[1];
                StarGroup_Img[2].sprite = StarGroup_Sprite[1];
                StarGroup_Img[3].sprite = StarGroup_Sprite[1];
                StarGroup_Img[4].sprite = StarGroup_Sprite[1];
                StarGroup_Img[5].sprite = StarGroup_Sprite[1];
                // The flag lets the sound and animation start only on the first such frame.
                if(canPlaySoundProgressBar) {
                    SomtumSoundManager.Instance.PlaysoundStarProgressBar();
                    canPlaySoundProgressBar = false;
                    StartCoroutine(ThreeStarCoroutine());
                }
                boardMoneyStageStar3_Img.fillAmount = 1;
                textBonus_Img.enabled = true;

            }

            // The bonus bar shows money past the top goal as a fraction of that goal, and is full
            // from double the goal upward.
            if (currentBonusBar <= 1) {
                boardBonusStage_Img.fillAmount = currentBonusBar;
            }else{
                boardBonusStage_Img.fillAmount = 1f;
            }

        }

        // Runs whether or not the game is paused. EndGameStage sets this preference to 1 on the
        // first finished stage, after which any tap here, once EndGameStage has run in this scene,
        // calls the kitchen upgrade button.
        if (PlayerPrefs.GetInt("ShowSuggestPanel") == 1) {
            if (Input.GetMouseButtonDown(0) && endgameScript != null) {
                endgameScript.ClickKitchenUpgradeButton();
            }
        }

    //end update loop
    }

    /// <summary>
    /// Sets the animator State to 1 and pops star icons 3 to 5 to 1.5 scale for 0.2 seconds.
    /// </summary>
    IEnumerator ThreeStarCoroutine() {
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
    /// Counts the stage clock down while time remains. On the frame after it reaches 0, it starts
    /// EndGameStage unless call shows the sequence has already begun. The text and the fill are
    /// refreshed on every call.
    /// </summary>
    void CaculateTime(){
        if (timeInStage > 0) {
            timeInStage = Mathf.Max (0, timeInStage - Time.deltaTime);
            // bar is a percent (75 at full time) and curBar the same as a fraction: 90 of 180
            // seconds left gives 37.5 and 0.375.
            bar = timeInStage * x;
            curBar = bar / 100;
        }else if (timeInStage <= 0 && !endGame && call == 0) {
            StartCoroutine ("EndGameStage");
            call = 1;
        }
        // TimeSpan splits the seconds into fields, so 65.4 displays as 01:05.
        TimeSpan time = TimeSpan.FromSeconds(timeInStage);
        textTimeInStage.text = time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");

        clockTime.fillAmount = curBar;
    }

    /// <summary>
    /// Starts the stage. A reward tap skips the 2 second wait. Then the start panel closes; a
    /// tutorial on level 1 spawns its first buyer at once and waits 1 second, and every other case
    /// waits 3. Only then is endGame cleared, which starts the clock in Update.
    /// </summary>
    IEnumerator GameStartStage() {
        if(canGetRewardSomtum) {
            canGetRewardSomtum = false;
        } else {
            yield return new WaitForSeconds (2f);
        }
        panelGameStart.SetActive(false);
        if (tutorial) {
            if (level == 1) {
                SetUpDelayCallbuyer ();
                if (buyer[0].stageBuyer == 0) {
                    numBerBuyers +=1;
                    numberMaxBuyers -= 1;
                    buyer[0].SetUpBuyer ();
                }
                yield return new WaitForSeconds(1f);
            }else{
                yield return new WaitForSeconds (3f);
            }
        }else {
            yield return new WaitForSeconds (3f);
        }

        endGame = false;

        // Spawn loop: it runs until the quota is used. While paused or after endGame is set, it
        // only waits.
        while (numberMaxBuyers > 0) {
            if (!PauseMenuGame.pauseGame && !endGame) {
                if (!tutorial) {
                    SetUpDelayCallbuyer ();
                    // A slot is filled only when its stageBuyer is 0; a busy slot is skipped until
                    // the rotation comes back to it. With 3 slots, the order is 0, 1, 2, 0 and so
                    // on.
                    if (buyer[noBuyer].stageBuyer == 0) {
                        numBerBuyers++;
                        numberMaxBuyers-=1;
                        buyer[noBuyer].SetUpBuyer ();
                    }
                    noBuyer+=1;
                    if (noBuyer >= limitClientCan) {
                        noBuyer = 0;
                    }
                }else if (tutorial) {
                    // In tutorial mode only slot 0 is used, so a new buyer comes only once slot
                    // 0's stageBuyer is 0 again.
                    SetUpDelayCallbuyer ();
                    if (buyer[0].stageBuyer == 0) {
                       numBerBuyers +=1;
                       numberMaxBuyers -= 1;
                       buyer[0].SetUpBuyer ();
                    }
                }
            }
            // Waits the rolled delay even when nothing was spawned.
            yield return new WaitForSeconds(delayCallbuyer);
        }

    //end stage
    }

    /// <summary>
    /// Public entry for other scripts. It ends the stage when every positionCan flag is set.
    /// Whatever set endGame, the first call that sees it true starts EndGameStage, and call stops
    /// CaculateTime or a later call from starting it again.
    /// </summary>
    public void CheckEndGame() {
        int checkCount = 0;
        for (int i=0; i<positionCan.Length; i++) {
            if (positionCan[i]) {
                checkCount++;
            }
        }

        // Compared with 4, the length of positionCan.
        if (checkCount >= 4) {
            endGame = true;
        }
        if(endGame && call==0) {
            call = 1;
            StartCoroutine("EndGameStage");
        }
    }

    /// <summary>
    /// Shown for 2 seconds by ShowUnlockNextLevel.
    /// </summary>
    public GameObject UnlockNextLevel;
    /// <summary>
    /// End sequence, started once per stage. It pauses play, scores and saves, shows the end panel
    /// with its animation and starts the money count-up. It then pauses again and hands saving to
    /// UpdateDataBase, with short waits between the steps.
    /// </summary>
    IEnumerator EndGameStage() {

        //for analytics total Stage (new)
        int countAnalyticFinish = 1;
        // Finish event on the same funnel counter. At step k, i is 2k+2 and countAnalyticFinish is
        // k+1, so the event fires when the counter equals 2*level and sets it to 2*level+1, the
        // start value for the next level. Level 3 fires at 6 and leaves 7.
        for (int i = 2; i <= 70; i = i + 2) {
            if (PlayerPrefs.GetInt("AnalyticsSomtumFunnelRev01") == i && level == (i - countAnalyticFinish)) {
                string Analyticskey = "FinishStage" + level.ToString() + "Somtum";
                var dict = new Dictionary<string, object>();
                dict.Add("finishstage" + level.ToString() + "somtum", 1);
                Analytics.CustomEvent(Analyticskey, dict);
                PlayerPrefs.SetInt("AnalyticsSomtumFunnelRev01", i + 1);
            }
            countAnalyticFinish++;
        }
        //end

        EndgameAnim = PanelEndGame.GetComponent<Animator>();
        // Counts finished stages for the ad logic; HandleShowResult resets it to 0 after a
        // completed ad.
        countendgame = PlayerPrefs.GetInt("CountAdsEndgame");
        countendgame += 1;
        PlayerPrefs.SetInt("CountAdsEndgame", countendgame);
        // From level 9 on, while RateUs is 0, the first time seeds CountRateUsEndgame at 5 and
        // later stages add 1.
        if(PlayerPrefs.GetInt("RateUs") == 0 && level >= 9) {
            if(PlayerPrefs.GetInt("RateUsFirstTime") == 0) {
                countrateus = 5;
                PlayerPrefs.SetInt("RateUsFirstTime", 1);
                PlayerPrefs.SetInt("CountRateUsEndgame", countrateus);
            } else {
                countrateus = PlayerPrefs.GetInt("CountRateUsEndgame");
                countrateus += 1;
                PlayerPrefs.SetInt("CountRateUsEndgame", countrateus);
            }
        }

        // Assigning this also makes Update's ShowSuggestPanel branch live, since endgameScript is
        // null until here.
        endgameScript = GetComponent<EndGameButton>();

        // Stops Update's stage block and the spawn loop while the results are prepared.
        PauseMenuGame.pauseGame = true;

        // Asks the level board to check for a level-up before the results are shown.
        levelBoard.TouchCheckLevelUp();

        foreach (Image i in SmileEnding_Image) {
            i.enabled = false;
        }
        foreach (Image i in SmileEndRaining_Image) {
            i.enabled = false;
        }

        // Bonus percent by the saved MoneyBonusSomtum, in bands of 20: 0, 10, 20, 25 and 30, then
        // 40 from 100 up.
        if (PlayerPrefs.GetInt("MoneyBonusSomtum") < 20) {
            percenMoneyBonus = 0;
        } else if (PlayerPrefs.GetInt("MoneyBonusSomtum") >= 20 && PlayerPrefs.GetInt("MoneyBonusSomtum") < 40) {
            percenMoneyBonus = 10;
        } else if (PlayerPrefs.GetInt("MoneyBonusSomtum") >= 40 && PlayerPrefs.GetInt("MoneyBonusSomtum") < 60) {
            percenMoneyBonus = 20;
        } else if (PlayerPrefs.GetInt("MoneyBonusSomtum") >= 60 && PlayerPrefs.GetInt("MoneyBonusSomtum") < 80) {
            percenMoneyBonus = 25;
        } else if (PlayerPrefs.GetInt("MoneyBonusSomtum") >= 80 && PlayerPrefs.GetInt("MoneyBonusSomtum") < 100) {
            percenMoneyBonus = 30;
        } else if (PlayerPrefs.GetInt("MoneyBonusSomtum") >= 100) {
            percenMoneyBonus = 40;
        }

        // Integer division truncates: 25 percent of 155 gives 3875 / 100 = 38.
        moneyBonus = (percenMoneyBonus * moneyTotalInStage) / 100;

        yield return new WaitForSeconds (0.55f);

        // When the timer started this sequence, endGame is still false up to this line.
        endGame = true;
        star = 0;
        // moneyTotal and goldTotal are the new saved totals. moneyShow starts at the old balance
        // and moneyInStageShow at earnings plus bonus; CaculateMoneyEnd counts between these two
        // figures.
        moneyTotal = PlayerPrefs.GetInt ("Money") + moneyTotalInStage + moneyBonus;
        goldTotal = PlayerPrefs.GetInt("Gold") + goldTotalInStage;
        moneyShow = PlayerPrefs.GetInt ("Money");
        moneyInStageShow = moneyTotalInStage + moneyBonus;
        textMoneyEarning.text = moneyTotalInStage.ToString ();
        textMoneyInStage.text = moneyInStageShow.ToString ();
        textGoldEarn.text = goldTotalInStage.ToString();
        TextGold.text = goldTotal.ToString();
        textMoneyBonus.text = moneyBonus.ToString ();
        textEndMoneyTotal.text = moneyShow.ToString ();
        // The stage money alone, without the bonus, sets the count-up step size.
        moneytotalcountdown = moneyTotalInStage;

        string levelNameStar = nameLevel + "Star";

        // Stars are judged on stage money without the bonus, and each check only raises the saved
        // value. Example: goals 30, 40 and 50 with 45 money give 2 stars, but a saved 3 stays 3.
        if (moneyTotalInStage >= goalMoney[0]) {
            star = 1;
            if (PlayerPrefs.GetInt(levelNameStar) < 1) {
                PlayerPrefs.SetInt (levelNameStar, 1);
            }
        }
        if (moneyTotalInStage >= goalMoney[1]) {
            star = 2;
            if (PlayerPrefs.GetInt(levelNameStar) < 2) {
                PlayerPrefs.SetInt (levelNameStar, 2);
            }
        }
        if (moneyTotalInStage >= goalMoney[2]) {
            star = 3;
            if (PlayerPrefs.GetInt(levelNameStar) < 3) {
                PlayerPrefs.SetInt (levelNameStar, 3);
            }
        }

        //for analytic success Rate (new)
        string AnalyticsFrameworkSomtum = "AnalyticSuccessRateSomtum";
        // Reports this run's star count under the level's star key.
        var AnalyticsSomtumMs = new Dictionary<string, object>();
        AnalyticsSomtumMs.Add(levelNameStar, star);

        Analytics.CustomEvent(AnalyticsFrameworkSomtum, AnalyticsSomtumMs);
        //end

        //for select button
        if (moneyTotalInStage >= goalMoney[0]) {
            // Passing means at least one star. Level 35 and up switch the button to the main
            // scene; lower levels get the next-level action.
            if(level >= 35) {
                endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[2];
                endgameScript.ReplayOrNextBtn.onClick.AddListener(() => endgameScript.ClickMainSceneButton());
            } else {
                endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[1];
                endgameScript.ReplayOrNextBtn.onClick.AddListener(() => {
                    // Levels 10, 20 and 30 open PanelSeason instead while UmbellaLevelSomtum is
                    // below 3. In every branch, the static LogicSelectLevelSomTum.somtumLevel
                    // becomes level + 1, which the next Start reads.
                    if(level == 10 || level == 20 || level == 30) {
                        if(PlayerPrefs.GetInt("UmbellaLevelSomtum")<3) {
                            PanelSeason.SetActive(true);
                        } else {
                            endgameScript.ClickNextLevelButton();
                        }
                    } else {
                        endgameScript.ClickNextLevelButton();
                    }
                    LogicSelectLevelSomTum.somtumLevel = level + 1;
                    
                });
            }

            switch (level)
            {
                //Rewards in panel end game
                case 3:
                    // End-of-stage rewards are shown only while the level's reward flag is 0.
                    // Levels 5, 7, 12 and 20 set their flag right here. Levels 3, 10, 14 and 18
                    // leave it for GetRewardLevel3, 10, 14 and 18 to set.
                    if (PlayerPrefs.GetInt("RewardSomtumLv3") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[1].SetActive(true);
                    }
                    break;

                case 5:
                    if(PlayerPrefs.GetInt("RewardSomtumLv5") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[2].SetActive(true);

                        if(PlayerPrefs.GetInt("Level_CurryRice")==0) {
                            PlayerPrefs.SetInt("GetFreeStateRadkhao", 1);
                        } else {
                            PlayerPrefs.SetInt("GetFreeStateRadkhao", 3);
                        }

                        PlayerPrefs.SetInt("RewardSomtumLv5", 1);
                    }
                    break;

                case 7:
                    if (PlayerPrefs.GetInt("RewardSomtumLv7") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[3].SetActive(true);
                        PlayerPrefs.SetInt ("Get1stFreeUpgrade", 1);
                        PlayerPrefs.SetInt("RewardSomtumLv7", 1);
                    }
                    break;

                case 10:
                    if(PlayerPrefs.GetInt("RewardSomtumLv10") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[4].SetActive(true);
                    }
                    break;

                case 12:
                    if(PlayerPrefs.GetInt("RewardSomtumLv12") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[5].SetActive(true);
                        if(PlayerPrefs.GetInt("Level_IcePop")==0) {
                            PlayerPrefs.SetInt("GetFreeStateKanom", 1);
                        } else {
                            PlayerPrefs.SetInt("GetFreeStateKanom", 3);
                        }

                        PlayerPrefs.SetInt("RewardSomtumLv12", 1);
                    }
                    break;

                case 14:
                    if(PlayerPrefs.GetInt("RewardSomtumLv14") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[6].SetActive(true);
                    }
                    break;

                case 18:
                    if (PlayerPrefs.GetInt("RewardSomtumLv18") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[7].SetActive(true);
                    }
                    break;

                case 20:
                    if (PlayerPrefs.GetInt("RewardSomtumLv20") == 0) {
                        panelRewardEnd[0].SetActive(true);
                        panelRewardEnd[8].SetActive(true);
                        PlayerPrefs.SetInt("Get2ndFreeUpgrade", 1);
                        PlayerPrefs.SetInt("RewardSomtumLv20", 1);
                    }
                    break;
            }
            
        } else {
            // Below the first goal, the button replays the level.
            endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[0];
            endgameScript.ReplayOrNextBtn.onClick.AddListener(() => endgameScript.ClickReplayLevelButton());
        }

        // On the first stage ever finished, the button is rebound to the kitchen upgrade only,
        // with all earlier listeners removed. The new button group is hidden and three totals move
        // to fixed positions. The preference then becomes 1, which also raises level 1's quota on
        // later plays.
        if(PlayerPrefs.GetInt("ShowSuggestPanel") == 0) {
            endgameScript.ReplayOrNextBtn.onClick.RemoveAllListeners();
            endgameScript.ReplayOrNextBtn.onClick.AddListener(() => endgameScript.ClickKitchenUpgradeButton());

            GetComponent<EndGameButton>().NewButtonGroupGo.SetActive(false);
            textMoneyInStage.transform.parent.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(125f,-50f);
            textEndMoneyTotal.transform.parent.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(125f,-175f);
            TextGold.transform.parent.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(125f,-300f);

            PlayerPrefs.SetInt("ShowSuggestPanel", 1);
        }
        yield return new WaitForSeconds(0.03f);
        // Unlocks the next level only when this is the furthest unlocked level and a star was
        // earned. With Level_Somtum at 7, replaying level 5 changes nothing, while finishing 7
        // with a star sets it to 8.
        if(level >= PlayerPrefs.GetInt("Level_Somtum") && star >= 1) {
            PlayerPrefs.SetInt("Level_Somtum", level + 1);
        }

        PanelEndGame.SetActive(true);

        //ani star
        switch (level) {
            // Rain levels use animator states 5 to 8 and other levels 1 to 4, for 0 to 3 stars.
            // Zero or one star plays the loss sound; two or three play the win sound.
            case 11:
            case 21:
            case 31:
                if (star == 0) {
                    EndgameAnim.SetInteger("State", 5);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2f);
                } else if (star == 1) {
                    EndgameAnim.SetInteger("State", 6);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2f);
                } else if (star == 2) {
                    EndgameAnim.SetInteger("State", 7);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameWin, 2f);
                } else if (star == 3) {
                    EndgameAnim.SetInteger("State", 8);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameWin, 2f);
                }
                break;
            default:
                if (star == 0) {
                    EndgameAnim.SetInteger("State", 1);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2f);
                } else if (star == 1) {
                    EndgameAnim.SetInteger("State", 2);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameLoss, 2f);
                } else if (star == 2) {
                    EndgameAnim.SetInteger("State", 3);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameWin, 2f);
                } else if (star == 3) {
                    EndgameAnim.SetInteger("State", 4);
                    SomtumSoundManager.Instance.PlaysoundFX(SoundGameWin, 2f);
                }
                break;
        }

        // Resets the total text to the old balance before the count-up begins.
        textEndMoneyTotal.text = moneyShow.ToString();

        yield return new WaitForSeconds(0.8f);

        // The coin sound plays only when the stage earned money.
        if(moneytotalcountdown > 0) {
            SomtumSoundManager.Instance.PlaysoundFX(SoundCountCoin, 2f);
        }

        // The count-up runs on its own while the rest of this sequence continues.
        StartCoroutine("CaculateMoneyEnd");

        // Unpaused for the steps below, and paused again before the save.
        PauseMenuGame.pauseGame = false;

        // Both end-of-stage hooks are called on fixed objects: the Papyasource on elementSomtum[0]
        // and the GasLabLogic on ObjLab[1].
        elementSomtum[0].GetComponent<Papyasource>().EndFinishedRefillEndGame();
        ObjLab[1].GetComponent<GasLabLogic>().EndFinishedRefillEndGame();

        // Streak counters saved across stages. While a streak is below its cap (25 or 60) and its
        // finsih flag is 0, it grows by one when its counter equals numBerBuyers and drops to 0
        // when the counter is lower. Example: noFinsih25 at 3 with all 12 buyers counted becomes
        // 4, and a later stage with 11 of 12 resets it.
        if(coutClients25 == numBerBuyers && PlayerPrefs.GetInt("noFinsih25")<25 && PlayerPrefs.GetInt("finsih25") == 0) {
            int current = PlayerPrefs.GetInt("noFinsih25");
            current++;
            PlayerPrefs.SetInt("noFinsih25", current);
        }

        if(coutClients60 == numBerBuyers && PlayerPrefs.GetInt("noFinsih60")<60 && PlayerPrefs.GetInt("finsih60") == 0) {
            int current = PlayerPrefs.GetInt("noFinsih60");
            current++;
            PlayerPrefs.SetInt("noFinsih60", current);
        }

        if(coutClients25 < numBerBuyers && PlayerPrefs.GetInt("noFinsih25")<25 && PlayerPrefs.GetInt("finsih25") == 0) {
            PlayerPrefs.SetInt("noFinsih25", 0);
        }

        if(coutClients60 < numBerBuyers && PlayerPrefs.GetInt("noFinsih60")<60 && PlayerPrefs.GetInt("finsih60") == 0) {
            PlayerPrefs.SetInt("noFinsih60", 0);
        }

        //save data
        yield return new WaitForSeconds(0.05f);
        // Saves cash and gold, the Somtum level and the kitchen through the UpdateDataBase on the
        // object tagged TimeClock. Money and Gold were already written to PlayerPrefs when
        // CaculateMoneyEnd started.
        PauseMenuGame.pauseGame = true;
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateLevelSomtum();
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateSomtumKitchen();
        yield return null;
    }

    /// <summary>
    /// Writes the new totals to PlayerPrefs at once, then animates the display. Each pass moves
    /// step coins from moneyInStageShow to moneyShow; once what remains is no more than step, it
    /// snaps to the final figures. Example: 300 earned plus 60 bonus gives a step of 5, then 71
    /// steps, then the snap.
    /// </summary>
    IEnumerator CaculateMoneyEnd () {
        PlayerPrefs.SetInt ("Money", moneyTotal);
        PlayerPrefs.SetInt ("Gold", goldTotal);
        // At least 1, so a stage earning under 60 still advances.
        int step = Mathf.Max(1, moneytotalcountdown / 60);
        // moneyTotal is re-read on each pass, so a reward added by GetRewardLevel3 or
        // GetRewardLevel14 during the count-up moves the final snap to the new total. With zero
        // earnings, the loop never runs.
        while (moneyShow < moneyTotal) {
            if (moneyInStageShow > step) {
                moneyInStageShow -= step;
                moneyShow += step;
            }else {
                moneyInStageShow = 0;
                moneyShow = moneyTotal;
            }

            textEndMoneyTotal.text = moneyShow.ToString ();
            textMoneyInStage.text = moneyInStageShow.ToString ();

            // Shorter than a frame, so the count advances about once per frame.
            yield return new WaitForSeconds (0.001f);
        }
    }

    /// <summary>
    /// Public hook that only asks the TimeClock object's UpdateDataBase to sync cash and gold.
    /// </summary>
    public void RefillUpdate() {
        GameObject timeClock = GameObject.FindGameObjectWithTag ("TimeClock");
        timeClock.GetComponent<UpdateDataBase>().StartUpdateCashGold();
    }

    /// <summary>
    /// Shows the unlock notice for 2 seconds at one of two fixed positions, chosen by x being 0 or
    /// 1. It is ignored while the notice is already showing or for any other x.
    /// </summary>
    public void ShowUnlockNextLevel (int x){
        if (!UnlockNextLevel.activeSelf) {
            switch (x) {
                case 0: StartCoroutine (ShowUnlockNextLevelPos1Coroutine ()); break;
                case 1: StartCoroutine (ShowUnlockNextLevelPos2Coroutine ()); break;
            }
        }
    }

    IEnumerator ShowUnlockNextLevelPos1Coroutine () {
        UnlockNextLevel.SetActive (true);
        UnlockNextLevel.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-786f, -95f);
        yield return new WaitForSeconds (2f);
        UnlockNextLevel.SetActive (false);
    }
    IEnumerator ShowUnlockNextLevelPos2Coroutine () {
        UnlockNextLevel.SetActive (true);
        UnlockNextLevel.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (687f, -222f);
        yield return new WaitForSeconds (2f);
        UnlockNextLevel.SetActive (false);
    }

    //rate us
    void ShowAd()
    {
        // Shows the rewardedVideo placement only when it is ready, with HandleShowResult as the
        // callback, and records an AnalyticsAdsEndgame event.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
            //for Analytics
            string AnalyticsFrameworkSomtum = "AnalyticsAdsEndgame";
            var AnalyticsSomtum = new Dictionary<string, object>();
            AnalyticsSomtum.Add("TimeAdsEndgame", 0);
            Analytics.CustomEvent(AnalyticsFrameworkSomtum, AnalyticsSomtum);
        }
    }

    /// <summary>
    /// A completed ad resets CountAdsEndgame to 0 and sets CountRateUsEndgame to 3; skipped or
    /// failed ads only log.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                PlayerPrefs.SetInt("CountAdsEndgame", 0);
                PlayerPrefs.SetInt("CountRateUsEndgame",3);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
    //end rate us

    public AudioClip SoundGameLoss;
    public AudioClip SoundGameWin;
    public AudioClip SoundCountCoin;
    public AudioClip MoneyCollect_Audio;
    public AudioSource CountMoneysource;

    /// <summary>
    /// Results state written by EndGameStage and read by CaculateMoneyEnd and the reward methods;
    /// the values mean something only after EndGameStage has run.
    /// </summary>
    private int moneyTotal;
    private int goldTotal;
    private int moneyShow;
    private int moneyInStageShow;
    private int moneytotalcountdown;
    private int moneyBonus;
    private int percenMoneyBonus;

    /// <summary>
    /// Static results: star holds the last stage's star count, while countendgame and countrateus
    /// mirror the saved counters.
    /// </summary>
    public static int countendgame;
    public static int countrateus;
    public static int star;
    private Animator EndgameAnim;
    /// <summary>
    /// Null until EndGameStage assigns it; Update checks for null before using it.
    /// </summary>
    private EndGameButton endgameScript;

    /// <summary>
    /// EndGameStage disables every image in both arrays.
    /// </summary>
    public Image[] SmileEnding_Image;
    public Image[] SmileEndRaining_Image;

    public GameObject PanelEndGame;
    public GameObject PanelSeason;
    public Text textMoneyEarning;
    public Text textMoneyBonus;
    public Text textGoldEarn;
    public Text textMoneyInStage;
    public Text textEndMoneyTotal;
    public Text textTitleEndGame;
    public Text TextGold;

    //award
    public void GetRewardLevel3() {
        // Adds 250 to the new money total, marks the level 3 reward claimed, saves Money and Gold,
        // and syncs cash through UpdateDataBase. It relies on moneyTotal and goldTotal as
        // EndGameStage left them.
        moneyTotal+=250;
        SomtumSoundManager.Instance.PlaysoundFX(MoneyCollect_Audio, 4f);
        PlayerPrefs.SetInt("RewardSomtumLv3", 1);
        PlayerPrefs.SetInt ("Money", moneyTotal);
        PlayerPrefs.SetInt("Gold", goldTotal);
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the reward panels and, after 0.5 seconds, loads SelectCurryOnRiceLevel; the claim flag
    /// was already set in EndGameStage.
    /// </summary>
    public void GetRewardLevel5() {
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
        StartCoroutine(RewardLevel5Coroutine());
    }

    IEnumerator RewardLevel5Coroutine () {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("SelectCurryOnRiceLevel");
    }

    /// <summary>
    /// Only hides the reward panels.
    /// </summary>
    public void GetRewardLevel8() {
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }
    
    /// <summary>
    /// Adds 3 gold, marks the level 10 reward claimed, then saves and syncs as GetRewardLevel3
    /// does.
    /// </summary>
    public void GetRewardLevel10() {
        goldTotal+=3;
        SomtumSoundManager.Instance.PlaysoundFX(MoneyCollect_Audio, 4f);
        PlayerPrefs.SetInt("RewardSomtumLv10", 1);
        PlayerPrefs.SetInt("Money", moneyTotal);
        PlayerPrefs.SetInt("Gold", goldTotal);
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the reward panels and loads SelectIcePopLevel after 0.5 seconds; EndGameStage already
    /// set the level 12 flag.
    /// </summary>
    public void GetRewardLevel12() {
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
        StartCoroutine(RewardLevel12Coroutine());
    }

    IEnumerator RewardLevel12Coroutine () {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("SelectIcePopLevel");
    }

    /// <summary>
    /// Adds 650 money, marks the level 14 reward claimed, then saves and syncs.
    /// </summary>
    public void GetRewardLevel14() {
        moneyTotal+=650;
        SomtumSoundManager.Instance.PlaysoundFX(MoneyCollect_Audio, 4f);
        PlayerPrefs.SetInt("RewardSomtumLv14", 1);
        PlayerPrefs.SetInt("Money", moneyTotal);
        PlayerPrefs.SetInt("Gold", goldTotal);
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Adds 6 gold, marks the level 18 reward claimed, then saves and syncs.
    /// </summary>
    public void GetRewardLevel18() {
        goldTotal+=6;
        SomtumSoundManager.Instance.PlaysoundFX(MoneyCollect_Audio, 4f);
        PlayerPrefs.SetInt("RewardSomtumLv18", 1);
        PlayerPrefs.SetInt("Money", moneyTotal);
        PlayerPrefs.SetInt("Gold", goldTotal);
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Only hides the reward panels; the level 20 flag and Get2ndFreeUpgrade were set in
    /// EndGameStage.
    /// </summary>
    public void GetRewardLevel20() {
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the reward panels without claiming anything. For levels 3, 10, 14 and 18, this leaves
    /// the reward flag at 0, so the reward is offered again.
    /// </summary>
    public void ClickMaybeLater() {
        foreach (GameObject obj in panelRewardEnd) {
            obj.SetActive(false);
        }
    }

}
