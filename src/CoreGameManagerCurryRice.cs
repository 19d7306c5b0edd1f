/*
 * Runs one curry-rice stage from setup to payout. Start reads the chosen level and stored upgrade
 * values from PlayerPrefs to set the stage time, buyer count, buyer wait values, money goals, food
 * prices and which kitchen items show, then starts GameStartStage, which spawns buyers into four
 * slots at random intervals once a start panel has been shown. Update counts the stage clock down
 * and fills the three star bars and the bonus bar from the static moneyTotalInStage. When the
 * clock reaches zero, or CheckEndGame is called and finds the stage over, EndGameStage runs once,
 * guarded by the shared call field. It grades stars, adds the money bonus, stores money, gold and
 * unlocks, and wires the end-panel buttons, including an optional rewarded-ad refill before the
 * next level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

using System;
using UnityEngine.Analytics;

/// <summary>
/// The inspector arrays must be filled to the sizes the code indexes: four buyers, six trays each
/// with a CurryRiceTray, six UI trays, four kai, three fishFried and at least six StarGroup_Img
/// entries. Update and ThreeStarCoroutine address StarGroup_Img up to index 5, and the tray loops
/// call GetComponent on every trayCurryRice element.
/// </summary>
public class CoreGameManagerCurryRice : MonoBehaviour
{
    /// <summary>
    /// Four customer slots filled in turn by GameStartStage. A slot only gets a new buyer when its
    /// stageBuyer is 0, so a busy slot is passed over on that attempt.
    /// </summary>
    public BuyerCurryRice[] buyer = new BuyerCurryRice[4];
    /// <summary>
    /// One flag per slot. CheckEndGame marks the stage over when all four are true.
    /// </summary>
    public bool[] positionCan = new bool[4];
    /// <summary>
    /// Per-buyer-type wait values, rebuilt in SetUpStage from a level tier plus the wait-time
    /// upgrade. numberTypeBuyers is computed from this array's Length, so resizing it also changes
    /// how many types each stage allows.
    /// </summary>
    public float[] delayWait = new float[17];

    public int curryType = 6;
    /// <summary>
    /// Money thresholds for one, two and three stars, set per level in SetUpStage in ascending
    /// order. Update and EndGameStage both compare moneyTotalInStage against them, and the start
    /// panel shows the third one as the goal.
    /// </summary>
    public int[] goalMoney = new int[3];
    public string nameLevel;
    public int level;
    public float timeInStage;
    public Text textTimeInStage;
    public Image clockTime;
    /// <summary>
    /// Buyers still to be spawned this stage. It is set per level, raised by the extra-client
    /// upgrade and lowered by one on each spawn in GameStartStage. Update shows it as the buyer
    /// counter, and spawning stops when it reaches zero.
    /// </summary>
    public int numberMaxBuyers;
    /// <summary>
    /// Index of the next slot GameStartStage tries, cycling 0 to 3.
    /// </summary>
    public int noBuyer;
    /// <summary>
    /// Count of buyers actually spawned this stage. EndGameStage compares it with coutClients25 and
    /// coutClients60.
    /// </summary>
    public int numBerBuyers;
    public Text textNumberBuyers;
    /// <summary>
    /// Gate for the clock and spawning. Start sets it true so nothing runs while the start panel
    /// shows, and GameStartStage clears it seven seconds later. CheckEndGame and EndGameStage set
    /// it true again.
    /// </summary>
    public bool endGame;
    /// <summary>
    /// Set in SetUpStage on tutorial levels. While it is true the clock does not count down and
    /// only buyer slot 0 is used.
    /// </summary>
    public bool tutorial;
    public bool hotting;
    public float hottingEff;
    /// <summary>
    /// Seconds GameStartStage waits between spawn attempts, redrawn by SetUpDelayCallbuyer on each
    /// unpaused pass.
    /// </summary>
    public float delayCallbuyer;
    public int numberTypeBuyers;
    public int numberFoodlimit;
    public int eggType;

    public int currentHomeless;
    public int maxHomeless;

    public GameObject[] trayCurryRice = new GameObject[6];
    public GameObject[] UitrayCurryRice = new GameObject[6];
    public GameObject[] kai = new GameObject[4];
    public GameObject[] fishFried = new GameObject[3];

    /// <summary>
    /// Remaining-time ratio for the clock image, recomputed by CaculateTime as timeInStage * x /
    /// 100. It starts at 1, so the clock is green before the first tick, and runs from 0.75 at the
    /// start of play down to 0.
    /// </summary>
    private float curBar = 1f;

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
    /// Static, so they can be read from outside this object. Update recomputes all four on every
    /// unpaused frame from moneyTotalInStage and goalMoney.
    /// </summary>
    public static float currentMoneyBarStar1 = 0;
    public static float currentMoneyBarStar2 = 0;
    public static float currentMoneyBarStar3 = 0;
    public static float currentBonusBar = 0;

    /// <summary>
    /// Lets the three-star sound and pop play only once per stage. Start resets it because a static
    /// field keeps its value across scene loads.
    /// </summary>
    public static bool canPlaySoundProgressBar;
    public Animator ThreeStarAnim;

    /// <summary>
    /// Stage earnings in money and gold. This class only resets and reads them. Being static, they
    /// must be zeroed in Start or the previous stage's totals would carry over.
    /// </summary>
    public static int moneyTotalInStage = 0;
    public static int goldTotalInStage = 0;

    public GameObject[] starObj = new GameObject[3];
    public Sprite[] starSprite = new Sprite[2];

    public int priceRice;
    public int priceKraPao;
    public int pricePudPhuk;
    public int pricePudPhed;
    public int priceYum;
    public int priceGangSom;
    public int priceGangJud;
    public int priceKaiDaow;
    public int priceOmelet;
    public int priceFishFried;
    public int priceChilliSauce;
    public int waterPlusTime;

    public GameObject panelGameStart;
    public Text levelStart;
    public Text goalStart;
    public Text goalMoneyStart;

    /// <summary>
    /// Client counts compared with numBerBuyers at the end of the stage to grow or reset the stored
    /// noFinsih25 and noFinsih60 streaks. Start zeroes both.
    /// </summary>
    public int coutClients25;
    public int coutClients60;

    public Image hotseasonimage;
    ExpUiCenter levelBoard;
    public Sprite trayMooWanSprite;
    public Sprite trayYumSprite;
    public GameObject totalDish;
    public GameObject potRice;
    public GameObject numPrik;
    public GameObject flaskWater;
    Color orange;
    /// <summary>
    /// Scaled remaining time, timeInStage * x, kept between CaculateTime calls.
    /// </summary>
    float bar;
    /// <summary>
    /// Scale factor 75 divided by the starting timeInStage, set at the end of SetUpStage so that
    /// timeInStage * x is 75 at the start of any stage. For an 80-second stage x is 0.9375.
    /// </summary>
    float x;

    public Font English_Font;
    public Font Thai_Font;
    /// <summary>
    /// One-shot guard shared by CaculateTime and CheckEndGame, so EndGameStage starts only once per
    /// stage even if both the timer and the slot check trigger it.
    /// </summary>
    int call = 0;
    //=================================================
    //==// Finished //=======================
    public GameObject PanelEndGame;
    public GameObject PanelSeason;
    public GameObject PanelRefillGas;
    public Button RefillGasYesButton;
    public Button RefillGasNoButton;
    Animator EndgameAnim;

    public Image[] SmileEnding_Image;
    public Image[] SmileEndHotSeason_Image;

    public Text textMoneyEarning;
    public Text textMoneyBonus;
    public Text textGoldEarn;
    public Text textMoneyInStage;
    public Text textEndMoneyTotal;
    public Text textTitleEndGame;
    public Text TextGold;
    /// <summary>
    /// moneyTotal and goldTotal hold the new stored balances. moneyShow and moneyInStageShow are
    /// the two numbers CaculateMoneyEnd animates. moneytotalcountdown is the stage earnings without
    /// the bonus and sets the count step and whether the coin sound plays.
    /// </summary>
    int moneyTotal;
    int goldTotal;
    int moneyShow;
    int moneyInStageShow;
    int moneytotalcountdown;
    int moneyBonus;
    int percenMoneyBonus;
    /// <summary>
    /// The two counters mirror PlayerPrefs values that EndGameStage increments and
    /// RefillNextLevelCoroutine resets. star holds the grade, 0 to 3, of the stage just finished.
    /// </summary>
    public static int countendgame;
    public static int countrateus;
    public static int star;

    public AudioClip SoundGameLoss;
    public AudioClip SoundGameWin;
    public AudioClip SoundCountCoin;
    public AudioSource CountMoneysource;

    EndGameButton endgameScript;
    public Animator UiRadkhaoAnim;
    public AudioClip SoundRefill4;
    public AudioClip SoundRefill5;
    public AudioClip SoundRefill6;
    // Use this for initialization
    void Start()
    {
        // The level must be read before SetUpStage, which keys every stage value on it, and before
        // CheckKithenWareCurryRiceEnable, which keys the item unlocks on it.
        level = LogicSelectLevelCurryRice.curryRiceLevel;
        SetUpStage();
        SetUpPriceFood();
        CheckKithenWareCurryRiceEnable();
        // Holds the clock and spawning back until GameStartStage clears it after the start panel.
        endGame = true;
        maxHomeless = 1;
        PanelSeason.SetActive(false);
        moneyTotalInStage = 0;
        goldTotalInStage = 0;
        numBerBuyers = 0;
        coutClients25 = 0;
        coutClients60 = 0;
        // Shows the full stage time set by SetUpStage before the clock starts, as mm:ss, so 80
        // seconds reads 01:20.
        TimeSpan time = TimeSpan.FromSeconds((double)timeInStage);
        textTimeInStage.text = time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
        // GameStartStage drives all spawning and only finishes when no buyers remain to spawn.
        StartCoroutine("GameStartStage");
        // The scene must contain an object named LevelBoard with an ExpUiCenter component, because
        // EndGameStage calls it.
        levelBoard = GameObject.Find("LevelBoard").GetComponent<ExpUiCenter>();

        orange = new Color(1, 0.7f, 0, 1);

        // Reset here because it is static and was cleared by the previous stage's three-star
        // moment.
        canPlaySoundProgressBar = true;

       
        //AnalyticsRadkhaoFunnel
        if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 1)
        {

            // The stored AnalyticsRadkhaoFunnel value works as a step counter. Each branch sends
            // its custom event only on the matching level and then advances the stored step, so
            // each event fires once. Step 2 is advanced in EndGameStage at the end of level 1,
            // which gives the order: level 1 start, level 1 end, then levels 2, 3, 5, 10, 15, 20,
            // 25, 30 and 35. Playing any other level leaves the step unchanged.
            if (level == 1)
            {
                string funnel = "radkhaoShopFunnelNo2";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno2", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 2);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 3)
        {
            if (level == 2)
            {
                string funnel = "radkhaoShopFunnelNo4";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno4", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 4);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 4)
        {
            if (level == 3)
            {
                string funnel = "radkhaoShopFunnelNo5";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno5", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 5);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 5)
        {
            if (level == 5)
            {
                string funnel = "radkhaoShopFunnelNo6";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno6", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 6);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 6)
        {
            if (level == 10)
            {
                string funnel = "radkhaoShopFunnelNo7";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno7", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 7);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 7)
        {
            if (level == 15)
            {
                string funnel = "radkhaoShopFunnelNo8";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno8", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 8);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 8)
        {
            if (level == 20)
            {
                string funnel = "radkhaoShopFunnelNo9";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno9", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 9);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 9)
        {
            if (level == 25)
            {
                string funnel = "radkhaoShopFunnelNo10";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno10", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 10);
            }

        }
        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 10)
        {
            if (level == 30)
            {
                string funnel = "radkhaoShopFunnelNo11";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno11", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 11);
            }

        }

        else if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 11)
        {
            if (level == 35)
            {
                string funnel = "radkhaoShopFunnelNo12";
                Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
                FunnelParameters.Add("radkhaoshopno12", 1);

                Analytics.CustomEvent(funnel, FunnelParameters);
                UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 12);
            }

        }


        // Resets every star icon to the unlit sprite. Update lights them again as each goal is
        // passed.
        foreach (var item in StarGroup_Img)
        {
            item.sprite = StarGroup_Sprite[0];
        }
    }

 

    /// <summary>
    /// Shows or hides kitchen items by level: tray 2 from level 3, tray 3 from 9, tray 4 from 16,
    /// tray 5 from 25, the water flask from 6, numPrik from 13 and fishFried from 22. Each
    /// CallBring runs only when the stored Level_CurryRice equals the current level. That holds
    /// while this level is the furthest unlocked, because EndGameStage raises the stored value past
    /// it once the level is passed.
    /// </summary>
    void CheckKithenWareCurryRiceEnable()
    {
        // Below level 3, tray 2 stays active but its first child and its UI tray are hidden. From
        // level 3 it takes trayMooWanSprite. Trays 4 and 5 are instead deactivated as whole
        // objects.
        if (level < 3)
        {
            trayCurryRice[2].transform.GetChild(0).gameObject.SetActive(false);
            UitrayCurryRice[2].SetActive(false);
        }
        else
        {
            trayCurryRice[2].GetComponent<SpriteRenderer>().sprite = trayMooWanSprite;
        }
        // For example, the first play of level 3 with Level_CurryRice stored as 3 calls CallBring.
        // A replay after level 4 has been unlocked does not.
        if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") == 3 && level == 3)
        {
            trayCurryRice[2].GetComponent<CurryRiceTray>().CallBring();
        }

        if (level < 9)
        {
            trayCurryRice[3].transform.GetChild(0).gameObject.SetActive(false);
            UitrayCurryRice[3].SetActive(false);
        }
        else
        {
            trayCurryRice[3].GetComponent<SpriteRenderer>().sprite = trayYumSprite;
        }
        if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") == 9 && level == 9)
        {
            trayCurryRice[3].GetComponent<CurryRiceTray>().CallBring();
        }

        if (level < 16)
        {
            trayCurryRice[4].SetActive(false);
            UitrayCurryRice[4].SetActive(false);
        }
        if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") == 16 && level == 16)
        {
            trayCurryRice[4].GetComponent<CurryRiceTray>().CallBring();
        }

        if (level < 25)
        {
            trayCurryRice[5].SetActive(false);
            UitrayCurryRice[5].SetActive(false);
        }
        if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") == 25 && level == 25)
        {
            trayCurryRice[5].GetComponent<CurryRiceTray>().CallBring();
        }

        // kai: all four are hidden below level 5, kai[0] to kai[2] show on levels 5 to 9, and all
        // four show from level 10.
        if (level < 5)
        {
            for (int i = 0; i < kai.Length; i++)
            {
                kai[i].SetActive(false);
            }

        }
        else if (level >= 5 && level < 10)
        {
            kai[3].SetActive(false);
        }

        if (level < 13)
        {
            numPrik.SetActive(false);
        }
        if (level < 6)
        {
            flaskWater.SetActive(false);
        }
        if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") == 6 && level == 6)
        {
            flaskWater.GetComponent<FlaskWaterCurryRice>().CallBring();
        }
        if (level < 22)
        {
            for (int i = 0; i < fishFried.Length; i++)
            {
                fishFried[i].SetActive(false);
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        // While paused nothing below runs, so the clock, the counter and the bars all freeze.
        if (!PauseMenuGame.pauseGame)
        {

            // The clock only runs outside tutorials and between the start delay and the end of the
            // stage.
            if (!tutorial && !endGame)
            {
                CaculateTime();
            }

            textNumberBuyers.text = numberMaxBuyers.ToString();

            // Green is set at once, but orange and red are blended in by Lerp with Time.deltaTime
            // each frame, so the color shifts gradually. Because curBar starts play at 0.75,
            // orange begins when 40/75 of the time is left and red at 20/75. For an 80-second
            // stage that is about 42.7 and 21.3 seconds remaining.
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

            // Each ratio is earnings over one goal. The bonus bar is the amount past the third
            // goal as a fraction of that goal, so it is negative below it and reaches 1 at twice
            // the goal. For example, on level 1 (goals 95, 115, 140) with 210 earned, the ratios
            // are 2.21, 1.83 and 1.5, and the bonus bar is 0.5.
            currentMoneyBarStar1 = (float)moneyTotalInStage / (float)goalMoney[0];
            currentMoneyBarStar2 = (float)moneyTotalInStage / (float)goalMoney[1];
            currentMoneyBarStar3 = (float)moneyTotalInStage / (float)goalMoney[2];
            currentBonusBar = currentMoneyBarStar3 - 1;

            // Below the third goal only one of the three bar images is filled, the one for the
            // next goal to reach, and the other two are set to 0.
            if (currentMoneyBarStar3 < 1)
            {
                textBonus_Img.enabled = false;
                if (moneyTotalInStage < goalMoney[0])
                {
                    
                    boardMoneyStageStar1_Img.fillAmount = currentMoneyBarStar1;
                    boardMoneyStageStar2_Img.fillAmount = 0;
                    boardMoneyStageStar3_Img.fillAmount = 0;
                }
                else if (moneyTotalInStage >= goalMoney[0] && moneyTotalInStage < goalMoney[1])
                {
                    // On reaching the first goal, the second bar is shown at least 0.80 full. The
                    // floor only changes the value where the first goal is below 80% of the
                    // second. It is written back to the static field, but currentBonusBar was
                    // computed before it and is not affected.
                    if (currentMoneyBarStar2 < 0.80f)
                    {
                        currentMoneyBarStar2 = 0.80f;
                    }
                    boardMoneyStageStar1_Img.fillAmount = 0;
                    boardMoneyStageStar2_Img.fillAmount = currentMoneyBarStar2;
                    boardMoneyStageStar3_Img.fillAmount = 0;
                    StarGroup_Img[0 ].sprite = StarGroup_Sprite[1];
                }
                else if (moneyTotalInStage >= goalMoney[1])
                {
                    // Likewise, the third bar shows at least 0.83 once the second goal is met. On
                    // level 1, earning exactly 115 gives 115 / 140 = 0.821, which is raised to
                    // 0.83.
                    if (currentMoneyBarStar3 < 0.83f)
                    {
                        currentMoneyBarStar3 = 0.83f;
                    }
                    boardMoneyStageStar1_Img.fillAmount = 0;
                    boardMoneyStageStar2_Img.fillAmount = 0;
                    boardMoneyStageStar3_Img.fillAmount = currentMoneyBarStar3;
                    StarGroup_Img[0].sprite = StarGroup_Sprite[1];
                    StarGroup_Img[1].sprite = StarGroup_Sprite[1];
                    StarGroup_Img[2].sprite = StarGroup_Sprite[1];
                }
            }
            else
            {
                // At or past the third goal all six star images are lit. The sound and the pop
                // play only on the first such frame, because canPlaySoundProgressBar is cleared
                // then.
                StarGroup_Img[0].sprite = StarGroup_Sprite[1];
                StarGroup_Img[1].sprite = StarGroup_Sprite[1];
                StarGroup_Img[2].sprite = StarGroup_Sprite[1];
                StarGroup_Img[3].sprite = StarGroup_Sprite[1];
                StarGroup_Img[4].sprite = StarGroup_Sprite[1];
                StarGroup_Img[5].sprite = StarGroup_Sprite[1];
                if (canPlaySoundProgressBar)
                {
                    RadkhaoSoundManager.Instance.PlaysoundStarProgressBar();
                    canPlaySoundProgressBar = false;
                    StartCoroutine(ThreeStarCoroutine());
                }
                boardMoneyStageStar3_Img.fillAmount = 1;
                textBonus_Img.enabled = true;
            }

            // The bonus bar is capped at full once earnings reach twice the third goal.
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
    /// Sets the ThreeStarAnim state and enlarges star images 3 to 5 to 1.5 times their size for 0.2
    /// seconds before restoring normal scale. Update starts it once per stage.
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
    /// Counts timeInStage down by the frame time, clamped at 0 so the label never goes negative.
    /// The frame in which the clock reaches 0 still takes the first branch. The next call finds 0
    /// and starts EndGameStage, and sets call so that neither this method nor CheckEndGame starts
    /// it again.
    /// </summary>
    void CaculateTime()
    {
        if (timeInStage > 0)
        {
            timeInStage = Mathf.Max(0, timeInStage - Time.deltaTime);

            bar = (timeInStage) * x;
            curBar = bar / 100f;
        }
        else if (timeInStage <= 0 && !endGame)
        {
            if (call == 0)
            {
                StartCoroutine("EndGameStage");
                call = 1;
            }
        }
        // TimeSpan splits the remaining seconds, and Seconds drops the fraction, so 75.6 seconds
        // shows as 01:15.
        TimeSpan time = TimeSpan.FromSeconds((double)timeInStage);
        textTimeInStage.text = time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
        clockTime.fillAmount = curBar;
    }
    //======================
    void SetUpStage()
    {
        // Fills all per-stage settings in this order: tutorial flag, hot season, extra buyers, the
        // level table, wait values, the clock scale x, and the start panel texts. x and the start
        // panel read timeInStage and goalMoney from the level table, so they must stay after it.
        // nameLevel is the base of the PlayerPrefs key for this level's best star grade, to which
        // EndGameStage appends "Star".
        nameLevel = "CurryRiceLevel " + level.ToString();
        switch (level)
        {
            // Levels 1 and 5 show their tutorial only once, because the PassTutorialLv flag is
            // written at the same moment the tutorial is switched on. Levels 10, 13 and 22 have no
            // such flag. They show the tutorial on every play while the stored Level_CurryRice has
            // not gone past that level, that is, until the level has been passed with at least one
            // star.
            case 1:
                if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") <= 1)
                {
                    if (UnityEngine.PlayerPrefs.GetInt("PassTutorialLv1") != 1)
                    {
                        tutorial = true;
                        UnityEngine.PlayerPrefs.SetInt("PassTutorialLv1", 1);
                    }
                }
                break;
            case 5:
                if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") <= 5)
                {
                    if (UnityEngine.PlayerPrefs.GetInt("PassTutorialLv5") != 1)
                    {
                        tutorial = true;
                        UnityEngine.PlayerPrefs.SetInt("PassTutorialLv5", 1);
                    }
                }
                break;
            case 10:
                if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") <= 10)
                {
                    tutorial = true;
                }
                break;
            case 13:
                if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") <= 13)
                {
                    tutorial = true;
                }
                break;
            case 22:
                if (UnityEngine.PlayerPrefs.GetInt("Level_CurryRice") <= 22)
                {
                    tutorial = true;
                }
                break;
        }
        // Hot-season levels take hotting from the air-con upgrade. Stored values 0, 1 and 2 give
        // hottingEff 1.5, 1.3 and 1.1, and 3 turns hotting off while the season image still shows.
        // Any other stored value leaves hotting as it was.
        switch (level)
        {
            case 11:
            case 12:
            case 20:
            case 21:
            case 30:
            case 31:
                hotseasonimage.enabled = true;
                switch (UnityEngine.PlayerPrefs.GetInt("AirConLevelCurryRice"))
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
                hotseasonimage.enabled = false;
                hotting = false;
                break;
        }
        // Maps the stored extra-client value to 0 to 5 in steps of 20: 0 to 19 gives 0, 20 to 39
        // gives 1, and so on, and 100 or more gives 5. A stored 45 gives 2, and negative values
        // give 0. The result is added to numberMaxBuyers after the level table.
        int addExtraClient = 0;
        if (UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") < 20)
        {
            addExtraClient = 0;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") >= 20 && UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") < 40)
        {
            addExtraClient = 1;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") >= 40 && UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") < 60)
        {
            addExtraClient = 2;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") >= 60 && UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") < 80)
        {
            addExtraClient = 3;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") >= 80 && UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") < 100)
        {
            addExtraClient = 4;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("ExtraClientCurryRice") >= 100)
        {
            addExtraClient = 5;
        }
        // Per-level table. Each case sets the stage time in seconds, the buyer-type count taken
        // from delayWait.Length, the base number of buyers, and the three money goals. Levels
        // outside 1 to 35 match no case and keep whatever values these fields already hold.
        switch (level)
        {
            case 1:
                
                timeInStage = 80;
                // Level 1 allows two fewer types than the array holds, 15 of 17. Most other levels
                // allow 16.
                numberTypeBuyers = delayWait.Length - 2;
                numberMaxBuyers = 8;
                numberFoodlimit = 1;
                curryType = 2;
                eggType = 0;

                goalMoney[0] = 95;
                goalMoney[1] = 115;
                goalMoney[2] = 140;
                
                break;
            case 2:
                
                timeInStage = 80;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 9;
                numberFoodlimit = 1;
                curryType = 2;
                eggType = 0;

                goalMoney[0] = 110;
                goalMoney[1] = 120;
                goalMoney[2] = 155;
               
                break;
            case 3:
 
                timeInStage = 90;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 10;
                numberFoodlimit = 1;
                curryType = 3;
                eggType = 0;

                goalMoney[0] = 120;
                goalMoney[1] = 150;
                goalMoney[2] = 170;
               
                break;
            case 4:
                timeInStage = 90;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 11;
                numberFoodlimit = 1;
                curryType = 3;
                eggType = 0;

                goalMoney[0] = 125;
                goalMoney[1] = 140;
                goalMoney[2] = 160;
             
                break;
            case 5:
                
                timeInStage = 125;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 12;
                numberFoodlimit = 1;
                curryType = 3;
                eggType = 1;

                goalMoney[0] = 180;
                goalMoney[1] = 200;
                goalMoney[2] = 225;
               
                break;
            case 6:
               
                timeInStage = 130;
                print(UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless"));
                // Levels 6, 8, 16, 24, 28 and 32 rotate on the stored CurryRiceHomeless value. A
                // stored 0 allows all 17 types and is left at 0. A stored 1 or 2 allows 16 and
                // steps the value to 2 or back to 0. Any other nonzero value allows 16 and is
                // incremented by one.
                if (UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless") == 0)
                {
                    numberTypeBuyers = delayWait.Length;
                }
                else
                {
                    numberTypeBuyers = delayWait.Length - 1;
                    int changeSo = UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless");
                    if (changeSo == 2)
                    {
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", 0);
                    }
                    else
                    {
                        changeSo++;
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", changeSo);
                    }
                }
                numberMaxBuyers = 13;
                numberFoodlimit = 1;
                curryType = 3;
                eggType = 1;

                goalMoney[0] = 200;
                goalMoney[1] = 230;
                goalMoney[2] = 250;
              
                break;
            case 7:
                
                timeInStage = 120;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 14;
                numberFoodlimit = 1;
                curryType = 3;
                eggType = 1;

                goalMoney[0] = 200;
                goalMoney[1] = 220;
                goalMoney[2] = 245;
                
                break;
            case 8:
                
                timeInStage = 115;
                if (UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless") == 0)
                {
                    numberTypeBuyers = delayWait.Length;
                }
                else
                {
                    numberTypeBuyers = delayWait.Length - 1;
                    int changeSo = UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless");
                    if (changeSo == 2)
                    {
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", 0);
                    }
                    else
                    {
                        changeSo++;
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", changeSo);
                    }
                }
                numberMaxBuyers = 15;
                numberFoodlimit = 1;
                curryType = 3;
                eggType = 1;

                goalMoney[0] = 180;
                goalMoney[1] = 195;
                goalMoney[2] = 220;
               
                break;
            case 9:
                
                timeInStage = 135;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 17;
                numberFoodlimit = 1;
                curryType = 4;
                eggType = 1;

                goalMoney[0] = 330;
                goalMoney[1] = 360;
                goalMoney[2] = 380;
             
                break;
            case 10:
                
                timeInStage = 150;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 18;
                numberFoodlimit = 1;
                curryType = 4;
                eggType = 2;

                goalMoney[0] = 380;
                goalMoney[1] = 400;
                goalMoney[2] = 435;
              
                break;
            case 11:
              
                timeInStage = 140;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 19;
                numberFoodlimit = 1;
                curryType = 4;
                eggType= 2;

                goalMoney[0] = 500;
                goalMoney[1] = 540;
                goalMoney[2] = 560;
                
                break;
            case 12:
              
                timeInStage = 145;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 20;
                numberFoodlimit = 1;
                curryType = 4;
                eggType = 2;

                goalMoney[0] = 580;
                goalMoney[1] = 600;
                goalMoney[2] = 640;
               
                break;
            case 13:
                
                timeInStage = 145;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 20;
                numberFoodlimit = 2;
                curryType = 4;
                eggType = 2;

                goalMoney[0] = 600;
                goalMoney[1] = 620;
                goalMoney[2] = 660;
                
                break;
            case 14:
             
                timeInStage = 195;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 22;
                numberFoodlimit = 2;
                curryType = 4;
                eggType = 2;

                goalMoney[0] = 710;
                goalMoney[1] = 760;
                goalMoney[2] = 830;
             
                break;
            case 15:
                
                timeInStage = 185;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 23;
                numberFoodlimit = 2;
                curryType = 4;
                eggType = 2;

                goalMoney[0] = 810;
                goalMoney[1] = 840;
                goalMoney[2] = 910;
              
                break;
            case 16:
                
                timeInStage = 205;
                if (UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless") == 0)
                {
                    numberTypeBuyers = delayWait.Length;
                }
                else
                {
                    numberTypeBuyers = delayWait.Length - 1;
                    int changeSo = UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless");
                    if (changeSo == 2)
                    {
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", 0);
                    }
                    else
                    {
                        changeSo++;
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", changeSo);
                    }
                }
                numberMaxBuyers = 23;
                numberFoodlimit = 2;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 750;
                goalMoney[1] = 780;
                goalMoney[2] = 900;
           
                break;
            case 17:
                
                timeInStage = 215;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 23;
                numberFoodlimit = 2;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 860;
                goalMoney[1] = 890;
                goalMoney[2] = 1025;
              
                break;
            case 18:
               
                timeInStage = 215;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 24;
                numberFoodlimit = 2;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 955;
                goalMoney[1] = 1050;
                goalMoney[2] = 1200;
               
                break;
            case 19:
               
                timeInStage = 195;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 24;
                numberFoodlimit = 2;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 1060;
                goalMoney[1] = 1150;
                goalMoney[2] = 1250;
               
                break;
            case 20:
               
                timeInStage = 215;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 24;
                numberFoodlimit = 2;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 1160;
                goalMoney[1] = 1280;
                goalMoney[2] = 1370;
              
                break;
            case 21:
               
                timeInStage = 210;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 25;
                numberFoodlimit = 2;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 1330;
                goalMoney[1] = 1410;
                goalMoney[2] = 1500;
               
                break;
            case 22:
                
                timeInStage = 240;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 25;
                numberFoodlimit = 3;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 1380;
                goalMoney[1] = 1480;
                goalMoney[2] = 1570;
              
                break;
            case 23:
               
                timeInStage = 240;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 25;
                numberFoodlimit = 3;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 1490;
                goalMoney[1] = 1580;
                goalMoney[2] = 1650;
              
                break;
            case 24:
              
                timeInStage = 235;
                if (UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless") == 0)
                {
                    numberTypeBuyers = delayWait.Length;
                }
                else
                {
                    numberTypeBuyers = delayWait.Length - 1;
                    int changeSo = UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless");
                    if (changeSo == 2)
                    {
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", 0);
                    }
                    else
                    {
                        changeSo++;
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", changeSo);
                    }
                }
                numberMaxBuyers = 26;
                numberFoodlimit = 3;
                curryType = 5;
                eggType = 2;

                goalMoney[0] = 1400;
                goalMoney[1] = 1510;
                goalMoney[2] = 1600;
               
                break;
            case 25:
               
                timeInStage = 250;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 26;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 1890;
                goalMoney[1] = 2025;
                goalMoney[2] = 2130;
               
                break;
            case 26:
                
                timeInStage = 300;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 27;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 1870;
                goalMoney[1] = 1970;
                goalMoney[2] = 2080;
              
                break;
            case 27:
                
                timeInStage = 290;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 27;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 2330;
                goalMoney[1] = 2460;
                goalMoney[2] = 2570;
             
                break;
            case 28:
               
                timeInStage = 305;
                if (UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless") == 0)
                {
                    numberTypeBuyers = delayWait.Length;
                }
                else
                {
                    numberTypeBuyers = delayWait.Length - 1;
                    int changeSo = UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless");
                    if (changeSo == 2)
                    {
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", 0);
                    }
                    else
                    {
                        changeSo++;
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", changeSo);
                    }
                }
                numberMaxBuyers = 27;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 2380;
                goalMoney[1] = 2490;
                goalMoney[2] = 2600;
              
                break;
            case 29:
               
                timeInStage = 285;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 28;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 2850;
                goalMoney[1] = 3010;
                goalMoney[2] = 3100;
              
                break;
            case 30:
                
                timeInStage = 315;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 28;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 3130;
                goalMoney[1] = 3220;
                goalMoney[2] = 3310;
              
                break;
            case 31:
                
                timeInStage = 335;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 29;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 3230;
                goalMoney[1] = 3320;
                goalMoney[2] = 3650;
               
                break;
            case 32:
                
                timeInStage = 345;
                if (UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless") == 0)
                {
                    numberTypeBuyers = delayWait.Length;
                }
                else
                {
                    numberTypeBuyers = delayWait.Length - 1;
                    int changeSo = UnityEngine.PlayerPrefs.GetInt("CurryRiceHomeless");
                    if (changeSo == 2)
                    {
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", 0);
                    }
                    else
                    {
                        changeSo++;
                        UnityEngine.PlayerPrefs.SetInt("CurryRiceHomeless", changeSo);
                    }
                }
                numberMaxBuyers = 30;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 3350;
                goalMoney[1] = 3430;
                goalMoney[2] = 3550;
                
                break;
            case 33:
                
                timeInStage = 345;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 31;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 3730;
                goalMoney[1] = 3830;
                goalMoney[2] = 3990;
               
                break;
            case 34:
             
                timeInStage = 370;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 32;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 3920;
                goalMoney[1] = 4110;
                goalMoney[2] = 4300;
               
                break;
            case 35:
             
                timeInStage = 410;
                numberTypeBuyers = delayWait.Length - 1;
                numberMaxBuyers = 33;
                numberFoodlimit = 3;
                curryType = 6;
                eggType = 2;

                goalMoney[0] = 4110;
                goalMoney[1] = 4340;
                goalMoney[2] = 4500;
               
                break;
            default:
                break;
        }

        // The upgrade bonus goes on top of the level's base count. On level 1 with 45 stored, that
        // gives 8 + 2 = 10 buyers.
        if (addExtraClient > 0)
        {
            numberMaxBuyers = numberMaxBuyers + addExtraClient;
        }

        // Uses the same 20-point buckets as the extra-client value, giving 0 to 5 added to every
        // wait value.
        int waittime = 0;
        if (UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") < 20)
        {
            waittime = 0;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") >= 20 && UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") < 40)
        {
            waittime = 1;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") >= 40 && UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") < 60)
        {
            waittime = 2;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") >= 60 && UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") < 80)
        {
            waittime = 3;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") >= 80 && UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") < 100)
        {
            waittime = 4;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("CustomerWaittimesCurryRice") >= 100)
        {
            waittime = 5;
        }

        // Three tiers of wait values: levels 1 to 9, levels 10 to 14, and every other level. Later
        // tiers are shorter for most types, while the last entry is 20 in all three. For example,
        // level 12 with waittime 2 sets delayWait[2] to 27 + 2 = 29.
        switch (level)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
                {
                    delayWait[0] = 27 + waittime;
                    delayWait[1] = 27 + waittime;
                    delayWait[2] = 30 + waittime;
                    delayWait[3] = 30 + waittime;
                    delayWait[4] = 23 + waittime;
                    delayWait[5] = 23 + waittime;
                    delayWait[6] = 25 + waittime;
                    delayWait[7] = 25 + waittime;
                    delayWait[8] = 27 + waittime;
                    delayWait[9] = 27 + waittime;
                    delayWait[10] = 23 + waittime;
                    delayWait[11] = 23 + waittime;
                    delayWait[12] = 25 + waittime;
                    delayWait[13] = 25 + waittime;
                    delayWait[14] = 30 + waittime;
                    delayWait[15] = 30 + waittime;
                    delayWait[16] = 20 + waittime;
                    break;
                }
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
                {
                    delayWait[0] = 26 + waittime;
                    delayWait[1] = 26 + waittime;
                    delayWait[2] = 27 + waittime;
                    delayWait[3] = 27 + waittime;
                    delayWait[4] = 22 + waittime;
                    delayWait[5] = 22 + waittime;
                    delayWait[6] = 25 + waittime;
                    delayWait[7] = 25 + waittime;
                    delayWait[8] = 26 + waittime;
                    delayWait[9] = 26 + waittime;
                    delayWait[10] = 22 + waittime;
                    delayWait[11] = 22 + waittime;
                    delayWait[12] = 25 + waittime;
                    delayWait[13] = 25 + waittime;
                    delayWait[14] = 26 + waittime;
                    delayWait[15] = 26 + waittime;
                    delayWait[16] = 20 + waittime;
                    break;
                }
            default:
                {
                    delayWait[0] = 23 + waittime;
                    delayWait[1] = 23 + waittime;
                    delayWait[2] = 25 + waittime;
                    delayWait[3] = 25 + waittime;
                    delayWait[4] = 21 + waittime;
                    delayWait[5] = 21 + waittime;
                    delayWait[6] = 23 + waittime;
                    delayWait[7] = 23 + waittime;
                    delayWait[8] = 23 + waittime;
                    delayWait[9] = 23 + waittime;
                    delayWait[10] = 21 + waittime;
                    delayWait[11] = 21 + waittime;
                    delayWait[12] = 23 + waittime;
                    delayWait[13] = 23 + waittime;
                    delayWait[14] = 26 + waittime;
                    delayWait[15] = 26 + waittime;
                    delayWait[16] = 20 + waittime;
                    break;
                }
        }

		// Must run after the level table so it divides by this stage's time. With 80 seconds x is
		// 0.9375, and timeInStage * x starts at 75.
		x = 75f / timeInStage;

        panelGameStart.SetActive(true);

        // typeLanguage 0 selects the English texts, font and sizes. Every other value selects
        // Thai_Font and larger sizes. Both branches show the third-star goal with the same
        // rich-text size and color tags.
        if (UnityEngine.PlayerPrefs.GetInt("typeLanguage") == 0)
        {
            levelStart.text = "Level : " + level.ToString();
            goalStart.text = "Your Goal : ";
            goalMoneyStart.text = "\n<size=130><color=#01364DFF>"+ goalMoney[2].ToString()+ "</color></size>";
            levelStart.font = English_Font;
            goalStart.font = English_Font;
            levelStart.fontSize = 110;
            goalStart.fontSize = 60;
        }
        else
        {
            levelStart.text = "ระดับ : " + level.ToString();
            goalStart.text = "คะแนนคุณ : ";
            goalMoneyStart.text = "\n<size=130><color=#01364DFF>" + goalMoney[2].ToString() + "</color></size>";
            levelStart.font = Thai_Font;
            goalStart.font = Thai_Font;
            levelStart.fontSize = 150;
            goalStart.fontSize = 90;
        }

    }

    /// <summary>
    /// Maps each stored upgrade level, 0 to 3, to a price. The keys pair with the fields as
    /// written: the MooWan key sets pricePudPhed and the GaengKeowWan key sets priceGangSom. A
    /// stored value outside 0 to 3 matches no case and leaves that price at its previous value.
    /// </summary>
    void SetUpPriceFood()
    {
        switch (UnityEngine.PlayerPrefs.GetInt("LevelRiceCurryRice"))
        {
            case 0:
                priceRice = 5;
                break;
            case 1:
                priceRice = 7;
                break;
            case 2:
                priceRice = 10;
                break;
            case 3:
                priceRice = 12;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelKraPaoCurryRice"))
        {
            case 0:
                priceKraPao = 10;
                break;
            case 1:
                priceKraPao = 12;
                break;
            case 2:
                priceKraPao = 15;
                break;
            case 3:
                priceKraPao = 20;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelPudPhukCurryRice"))
        {
            case 0:
                pricePudPhuk = 10;
                break;
            case 1:
                pricePudPhuk = 12;
                break;
            case 2:
                pricePudPhuk = 15;
                break;
            case 3:
                pricePudPhuk = 20;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelMooWanCurryRice"))
        {
            case 0:
                pricePudPhed = 10;
                break;
            case 1:
                pricePudPhed = 12;
                break;
            case 2:
                pricePudPhed = 15;
                break;
            case 3:
                pricePudPhed = 20;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelYumCurryRice"))
        {
            case 0:
                priceYum = 10;
                break;
            case 1:
                priceYum = 12;
                break;
            case 2:
                priceYum = 15;
                break;
            case 3:
                priceYum = 20;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelGaengKeowWanCurryRice"))
        {
            case 0:
                priceGangSom = 10;
                break;
            case 1:
                priceGangSom = 12;
                break;
            case 2:
                priceGangSom = 15;
                break;
            case 3:
                priceGangSom = 20;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelGangJudCurryRice"))
        {
            case 0:
                priceGangJud = 10;
                break;
            case 1:
                priceGangJud = 12;
                break;
            case 2:
                priceGangJud = 15;
                break;
            case 3:
                priceGangJud = 20;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelKaiDaowCurryRice"))
        {
            case 0:
                priceKaiDaow = 5;
                break;
            case 1:
                priceKaiDaow = 7;
                break;
            case 2:
                priceKaiDaow = 10;
                break;
            case 3:
                priceKaiDaow = 12;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelOmeletCurryRice"))
        {
            case 0:
                priceOmelet = 7;
                break;
            case 1:
                priceOmelet = 10;
                break;
            case 2:
                priceOmelet = 12;
                break;
            case 3:
                priceOmelet = 15;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelFishFriedCurryRice"))
        {
            case 0:
                priceFishFried = 15;
                break;
            case 1:
                priceFishFried = 20;
                break;
            case 2:
                priceFishFried = 25;
                break;
            case 3:
                priceFishFried = 30;
                break;
        }
        switch (UnityEngine.PlayerPrefs.GetInt("LevelChilliSauceCurryRice"))
        {
            case 0:
                priceChilliSauce = 10;
                break;
            case 1:
                priceChilliSauce = 12;
                break;
            case 2:
                priceChilliSauce = 15;
                break;
            case 3:
                priceChilliSauce = 20;
                break;
        }
        // The water upgrade gives 3, 4, 5 and 5 for levels 0 to 3, so the last level adds nothing
        // over the one before.
        switch (UnityEngine.PlayerPrefs.GetInt("LevelWaterCurryRice"))
        {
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
                waterPlusTime = 5;
                break;
        }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound. Level 1 draws 6, 7 or 8 seconds,
    /// and levels 33 to 35 draw 2 or 3. Higher levels use shorter, narrower ranges. A level above
    /// 35 matches no branch and keeps the previous delay.
    /// </summary>
    void SetUpDelayCallbuyer()
    {
        if (level <= 1)
        {
            delayCallbuyer = UnityEngine.Random.Range(6, 9);
        }
        else if (level > 1 && level <= 4)
        {
            delayCallbuyer = UnityEngine.Random.Range(5, 9);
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
        else if(level > 26 && level <= 30)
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
    //======================
    IEnumerator GameStartStage()
    {
        // The start panel shows for 2 seconds, and play begins 5 seconds after that. The first
        // spawn attempt follows at once, with no delay before it.
        yield return new WaitForSeconds(2);
        panelGameStart.SetActive(false);
        yield return new WaitForSeconds(5);
        endGame = false;
        // The loop ends only when numberMaxBuyers reaches 0. While the game is paused or after the
        // stage ends, it keeps waiting the last delayCallbuyer without spawning or drawing a new
        // delay.
        while (numberMaxBuyers > 0)
        {
            if (!PauseMenuGame.pauseGame && !endGame)
            {
                if (!tutorial)
                {
                    SetUpDelayCallbuyer();
                    // A busy slot is passed over but still costs a full delay. noBuyer then wraps
                    // from 4 back to 0, so slots are tried in the order 0, 1, 2, 3, 0 and so on.
                    if (buyer[noBuyer].stageBuyer == 0)
                    {
                        numBerBuyers++;
                        numberMaxBuyers--;
                        buyer[noBuyer].SetUpBuyer();
                    }
                    noBuyer++;
                    if (noBuyer > 3 && noBuyer < 5)
                    {
                        noBuyer = 0;
                    }
                }
                else if (tutorial)
                {
                    // In tutorials only slot 0 is used, so the next buyer arrives only after that
                    // slot is free again.
                    SetUpDelayCallbuyer();
                    if (buyer[0].stageBuyer == 0)
                    {
                        numBerBuyers++;
                        numberMaxBuyers--;
                        buyer[0].SetUpBuyer();
                    }

                }


            }
            yield return new WaitForSeconds(delayCallbuyer);
        }
    }
    //======================
    public void CheckEndGame()
    {
        // Public entry point. It counts the true flags in positionCan and marks the stage over
        // when all four are set. It then starts EndGameStage whenever endGame is true and the
        // shared call guard is still 0, including when endGame was already true for another
        // reason.
        int count = 0;
        for (int i = 0; i < positionCan.Length; i++)
        {
            if (positionCan[i])
            {
                count++;
            }
        }

        if (count >= 4)
        {
            endGame = true;
        }
        if (endGame && call == 0)
        {
            call = 1;
            StartCoroutine("EndGameStage");
        }
    }

    /// <summary>
    /// Runs once per stage. It records analytics and counters, pauses the game, and waits 0.55
    /// seconds. It then grades the stage, fills the totals, wires the buttons, waits 0.03 seconds
    /// and stores any unlock. Next it shows the panel and its animation, waits 0.8 seconds, starts
    /// the money count, ends refills and updates the stored streaks.
    /// </summary>
    IEnumerator EndGameStage()
    {
        // Advances funnel step 2 to 3 at the end of level 1, pairing with the level 1 step sent in
        // Start.
        if (UnityEngine.PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 2 && level == 1)
        {
            string funnel = "radkhaoShopFunnelNo3";
            Dictionary<string, object> FunnelParameters = new Dictionary<string, object>();
            FunnelParameters.Add("radkhaoshopno3", 1);

            Analytics.CustomEvent(funnel, FunnelParameters);
            UnityEngine.PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 3);
        }

        EndgameAnim = PanelEndGame.GetComponent<Animator>();

        // CountAdsEndgame counts finished stages. RefillNextLevelCoroutine resets it to 0.
        countendgame = UnityEngine.PlayerPrefs.GetInt("CountAdsEndgame");
        countendgame++;
        UnityEngine.PlayerPrefs.SetInt("CountAdsEndgame", countendgame);

        // The rate-us counter only advances from level 9 on, and only while RateUs is still 0.
        if (UnityEngine.PlayerPrefs.GetInt("RateUs") == 0 && level >= 9)
        {
            countrateus = UnityEngine.PlayerPrefs.GetInt("CountRateUsEndgame");
            countrateus++;
            UnityEngine.PlayerPrefs.SetInt("CountRateUsEndgame", countrateus);
        }

        endgameScript = GetComponent<EndGameButton>();

        // Pausing here freezes Update, the clock and the spawn loop from the first frame of the
        // ending.
        PauseMenuGame.pauseGame = true;
        levelBoard.TouchCheckLevelUp();

        foreach (var item in SmileEnding_Image)
        {
            item.enabled = false;
        }
        foreach (var item in SmileEndHotSeason_Image)
        {
            item.enabled = false;
        }

        // Money-bonus upgrade buckets of 20 give 0, 10, 20, 25, 30 or 40 percent. Integer math
        // rounds down, so 40% of 143 is 5720 / 100 = 57.
        if (UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") < 20)
        {
            percenMoneyBonus = 0;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") >= 20 && UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") < 40)
        {
            percenMoneyBonus = 10;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") >= 40 && UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") < 60)
        {
            percenMoneyBonus = 20;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") >= 60 && UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") < 80)
        {
            percenMoneyBonus = 25;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") >= 80 && UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") < 100)
        {
            percenMoneyBonus = 30;
        }
        else if (UnityEngine.PlayerPrefs.GetInt("MoneyBonusCurryRice") >= 100)
        {
            percenMoneyBonus = 40;
        }
        moneyBonus = (percenMoneyBonus * moneyTotalInStage) / 100;

        yield return new WaitForSeconds(0.55f);

        // Set even when the timer caused the ending, since CaculateTime only starts this coroutine
        // without setting it.
        endGame = true;
        star = 0;
        // The new balances are computed here but only written in CaculateMoneyEnd. The total label
        // starts at the old stored money and the stage label at earnings plus bonus.
        // CaculateMoneyEnd then moves the amount from one label to the other.
        moneyTotal = UnityEngine.PlayerPrefs.GetInt("Money") + moneyTotalInStage + moneyBonus;
        goldTotal = UnityEngine.PlayerPrefs.GetInt("Gold") + goldTotalInStage;
        moneyShow = UnityEngine.PlayerPrefs.GetInt("Money");
        moneyInStageShow = moneyTotalInStage + moneyBonus;
        textMoneyEarning.text = moneyTotalInStage.ToString();
        textMoneyInStage.text = moneyInStageShow.ToString();
        textGoldEarn.text = goldTotalInStage.ToString();
        TextGold.text = goldTotal.ToString();
        textMoneyBonus.text = moneyBonus.ToString();
        textEndMoneyTotal.text = moneyShow.ToString();
        moneytotalcountdown = moneyTotalInStage;

        //==========
        string levelNameStar = nameLevel + "Star";
        // Goals are checked in ascending order, so star ends at the highest goal met. The stored
        // best grade under nameLevel + "Star" is only ever raised. For example, on level 1 with
        // 120 earned star is 2, and a stored 3 stays 3.
        if (moneyTotalInStage >= goalMoney[0])
        {
            star = 1;
            if (UnityEngine.PlayerPrefs.GetInt(levelNameStar) < 1)
            {
                UnityEngine.PlayerPrefs.SetInt(levelNameStar, 1);
            }
        }
        if (moneyTotalInStage >= goalMoney[1])
        {
            star = 2;
            if (UnityEngine.PlayerPrefs.GetInt(levelNameStar) < 2)
            {
                UnityEngine.PlayerPrefs.SetInt(levelNameStar, 2);
            }
        }
        if (moneyTotalInStage >= goalMoney[2])
        {
            star = 3;
            if (UnityEngine.PlayerPrefs.GetInt(levelNameStar) < 3)
            {
                UnityEngine.PlayerPrefs.SetInt(levelNameStar, 3);
            }
        }



        // Sends one custom event per finished stage, keyed by the level's star key, with the grade
        // just earned.
        string LevelSuccess = "AnalyticSuccessRateRadkhao";
        Dictionary<string, object> levelSucessParameters = new Dictionary<string, object>();
        levelSucessParameters.Add(levelNameStar, star);

        Analytics.CustomEvent(LevelSuccess, levelSucessParameters);

        //==========
        if (moneyTotalInStage >= goalMoney[0])
        {
            // Passing needs only the first goal. ReplayOrNextBtn gets one listener added per
            // ending. From level 35 on it shows the third sprite and leads to the main scene.
            if (level >= 35)
            {
                endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[2];
                endgameScript.ReplayOrNextBtn.onClick.AddListener(() =>
                {
                    endgameScript.ClickMainSceneButton();
                });
            }
            else
            {
                endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[1];
                endgameScript.ReplayOrNextBtn.onClick.AddListener(() =>
                {
                    // After these levels the next level is a hot-season one (11/12, 20/21, 30/31),
                    // so the season panel is offered unless the air-con is fully upgraded (level
                    // 3), which plays the next level at once.
                    if (level == 10 || level == 11 || level == 19 || level == 20 || level == 29 || level == 30)
                    {
                        if (UnityEngine.PlayerPrefs.GetInt("AirConLevelCurryRice") < 3)
                        {
                            PanelSeason.SetActive(true);
                        }
                        else
                        {
                            endgameScript.ClickNextLevelButton();
                        }
                    }
                    else if (level >= 1 && level <= 8)
                    {
                        // Levels 1 to 8 go straight to the next level with no gas check.
                        endgameScript.ClickNextLevelButton();
                    }
                    else
                    {
                        // On the remaining levels, the refill panel opens instead of moving on if
                        // any tray's timeToUse is below its setUpTimeToUse, or if an active kai[1]
                        // or fishFried[2] has timeToCook below setUpTimeToCook. The activeSelf
                        // test on the panel only stops it from being set again.
                        for (int i = 0; i < trayCurryRice.Length; i++)
                        {
                            if (trayCurryRice[i].GetComponent<CurryRiceTray>().timeToUse < trayCurryRice[i].GetComponent<CurryRiceTray>().setUpTimeToUse && !PanelRefillGas.activeSelf)
                            {
                                PanelRefillGas.SetActive(true);
                            }
                        }

                        if (kai[1].activeSelf)
                        {
                            if (kai[1].GetComponent<GasKaiDaow>().timeToCook < kai[1].GetComponent<GasKaiDaow>().setUpTimeToCook && !PanelRefillGas.activeSelf)
                            {
                                PanelRefillGas.SetActive(true);
                            }
                        }
                        if (fishFried[2].activeSelf)
                        {
                            if (fishFried[2].GetComponent<GasFish>().timeToCook < fishFried[2].GetComponent<GasFish>().setUpTimeToCook && !PanelRefillGas.activeSelf)
                            {
                                PanelRefillGas.SetActive(true);
                            }
                        }

                        // The click goes to the next level only when nothing opened the panel.
                        // Otherwise the panel's Yes and No buttons decide.
                        if (!PanelRefillGas.activeSelf)
                        {
                            endgameScript.ClickNextLevelButton();
                        }
                    }
                    // Set after whichever branch ran, so that when play continues, including
                    // through the refill panel or the season panel, Start reads the following
                    // level.
                    LogicSelectLevelCurryRice.curryRiceLevel = level + 1;

                });
            }

            // Clearing the listeners first leaves each refill button with a single action, however
            // many endings have wired it.
            RefillGasYesButton.onClick.RemoveAllListeners();
            RefillGasYesButton.onClick.AddListener(() =>
            {
                // Yes plays the rewarded ad, and moving on then depends on HandleShowResult. If no
                // ad is ready, the panel simply closes.
                ShowAd();
                PanelRefillGas.SetActive(false);
            });

            RefillGasNoButton.onClick.RemoveAllListeners();
            RefillGasNoButton.onClick.AddListener(() =>
            {
                // No goes to the next level without refilling.
                endgameScript.ClickNextLevelButton();
                PanelRefillGas.SetActive(false);
            });
        }
        else
        {
            // Below the first goal the button shows the first sprite and only replays the level.
            endgameScript.ReplayOrNextBtn.GetComponent<Image>().sprite = endgameScript.ReplayOrNextSprite[0];
            endgameScript.ReplayOrNextBtn.onClick.AddListener(() =>
            {
                endgameScript.ClickReplayLevelButton();
            });
        }

        yield return new WaitForSeconds(0.03f);

        // Unlocks the next level only when this level is at or past the stored one, so replaying
        // an earlier level never changes it. For example, with 4 stored, passing level 4 with one
        // star stores 5.
        if (level >= UnityEngine.PlayerPrefs.GetInt("Level_CurryRice"))
        {
            if (star >= 1)
            {
                UnityEngine.PlayerPrefs.SetInt("Level_CurryRice", (level + 1));
            }
        }

        PanelEndGame.SetActive(true);

        // Hot-season levels use their own animator states for zero and one star and share the two-
        // and three-star states. In both tables, zero and one star play the loss sound and two or
        // three stars play the win sound.
        switch (level)
        {
            case 11:
            case 12:
            case 20:
            case 21:
            case 30:
            case 31:
                {
                    if (star == 0)
                    {
                        EndgameAnim.SetInteger("State", 9);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameLoss,2);
                    }
                    else if (star == 1)
                    {
                        EndgameAnim.SetInteger("State", 10);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameLoss,2);
                    }
                    else if (star == 2)
                    {
                        EndgameAnim.SetInteger("State", 3);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameWin,2);
                    }
                    else if (star == 3)
                    {
                        EndgameAnim.SetInteger("State", 4);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameWin,2);
                    }
                    break;
                }
            default:
                {
                    if (star == 0)
                    {
                        EndgameAnim.SetInteger("State", 1);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameLoss,2);
                    }
                    else if (star == 1)
                    {
                        EndgameAnim.SetInteger("State", 2);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameLoss,2);
                    }
                    else if (star == 2)
                    {
                        EndgameAnim.SetInteger("State", 3);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameWin,2);
                    }
                    else if (star == 3)
                    {
                        EndgameAnim.SetInteger("State", 4);
                        RadkhaoSoundManager.Instance.PlaysoundFX(SoundGameWin,2);
                    }
                    break;
                }
        }



        textEndMoneyTotal.text = moneyShow.ToString();

        yield return new WaitForSeconds(0.8f);

        // The coin sound depends on the stage earnings without the bonus. The bonus is 0 whenever
        // those earnings are 0.
        if (moneytotalcountdown > 0)
        {
            RadkhaoSoundManager.Instance.PlaysoundFX(SoundCountCoin,2);
        }

        // CaculateMoneyEnd stores the new balances at once and then animates the labels.
        StartCoroutine("CaculateMoneyEnd");

        // Ends any refill in progress on kai[1], fishFried[2] and each tray whose refill flag is
        // set.
        if (kai[1].activeSelf)
        {
            kai[1].GetComponent<GasKaiDaow>().EndFinishedRefillEndGame();
        }

        if (fishFried[2].activeSelf)
        {
            fishFried[2].GetComponent<GasFish>().EndFinishedRefillEndGame();
        }

        for (int i = 0; i < trayCurryRice.Length; i++)
        {
            if (trayCurryRice[i].GetComponent<CurryRiceTray>().refill)
            {
                trayCurryRice[i].GetComponent<CurryRiceTray>().EndFinishedRefillEndGame();
            }
        }

        //==== Choose Change Paper    ==================
        if (coutClients25 == numBerBuyers && UnityEngine.PlayerPrefs.GetInt("noFinsih25") < 25 && UnityEngine.PlayerPrefs.GetInt("finsih25") == 0)
        {
            // The stored streaks grow by one for each stage whose client count equals
            // numBerBuyers, up to 25 or 60. They drop to 0 after a stage where the count is lower.
            // Both stop changing once finsih25 or finsih60 is nonzero, and a count above
            // numBerBuyers changes neither.
            int countno25 = UnityEngine.PlayerPrefs.GetInt("noFinsih25");
            countno25++;
            UnityEngine.PlayerPrefs.SetInt("noFinsih25", countno25);

        }
        if (coutClients60 == numBerBuyers && UnityEngine.PlayerPrefs.GetInt("noFinsih60") < 60 && UnityEngine.PlayerPrefs.GetInt("finsih60") == 0)
        {
            int countno60 = UnityEngine.PlayerPrefs.GetInt("noFinsih60");
            countno60++;
            UnityEngine.PlayerPrefs.SetInt("noFinsih60", countno60);
        }

        if (coutClients25 < numBerBuyers && UnityEngine.PlayerPrefs.GetInt("noFinsih25") < 25 && UnityEngine.PlayerPrefs.GetInt("finsih25") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("noFinsih25", 0);

        }
        if (coutClients60 < numBerBuyers && UnityEngine.PlayerPrefs.GetInt("noFinsih60") < 60 && UnityEngine.PlayerPrefs.GetInt("finsih60") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("noFinsih60", 0);

        }

        // A free state of 1 or 3 on level 5 or above sets the unlocked level to 5, stores state 2
        // and then loads MainScene.
        if (UnityEngine.PlayerPrefs.GetInt("GetFreeStateRadkhao") == 1 || UnityEngine.PlayerPrefs.GetInt("GetFreeStateRadkhao") == 3)
        {
            if (level >= 5)
            {
                UnityEngine.PlayerPrefs.SetInt("Level_CurryRice", 5);
                UnityEngine.PlayerPrefs.SetInt("GetFreeStateRadkhao", 2);
                UnityEngine.SceneManagement.SceneManager.LoadScene("MainScene");
            }
        }

        // The scene needs an object tagged TimeClock with an UpdateDataBase component.
        // FindGameObjectWithTag returns null if there is none, and the next call then throws.
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateLevelRadKhao();
        yield return null;
    }


    /// <summary>
    /// Saves the balances before the count, so they are stored even if the scene changes while the
    /// labels are still counting.
    /// </summary>
    IEnumerator CaculateMoneyEnd()
    {
        UnityEngine.PlayerPrefs.SetInt("Money", moneyTotal);
        UnityEngine.PlayerPrefs.SetInt("Gold", goldTotal);

        // Integer division, at least 1, so amounts under 60 move 1 per step. With zero earnings,
        // moneyShow already equals moneyTotal and the loop body never runs.
        int step = Mathf.Max(1, moneytotalcountdown / 60);
        // For example, 300 earned plus a 60 bonus gives step 5. moneyInStageShow goes 360, 355 and
        // so on down to 5 over 71 steps, and the 72nd step snaps it to 0 and moneyShow to
        // moneyTotal. Each step waits at least one frame.
        while (moneyShow < moneyTotal)
        {
            if (moneyInStageShow > step)
            {
                moneyInStageShow = moneyInStageShow - step;
                moneyShow = moneyShow + step;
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


    //====================
    public void RefillUpdate()
    {
        // Public. Refreshes only cash and gold through the TimeClock object's UpdateDataBase, with
        // the same tag requirement as EndGameStage.
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();
    }

    void ShowAd()
    {
        // Uses the Unity Ads show API. When the rewardedVideo placement is not ready, nothing is
        // shown and HandleShowResult is never called.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);

        }
    }

    /// <summary>
    /// Finished and Failed take the same path: they end the kai and fish refills, hide the end
    /// panel and run RefillNextLevelCoroutine. Skipped only logs, which leaves the player on the
    /// end panel with the refill panel already closed.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                if (kai[1].activeSelf)
                {
                    kai[1].GetComponent<GasKaiDaow>().EndFinishedRefillEndGame();
                }

                if (fishFried[2].activeSelf)
                {
                    fishFried[2].GetComponent<GasFish>().EndFinishedRefillEndGame();
                }
                PanelEndGame.SetActive(false);
                StartCoroutine(RefillNextLevelCoroutine());
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                if (kai[1].activeSelf)
                {
                    kai[1].GetComponent<GasKaiDaow>().EndFinishedRefillEndGame();
                }

                if (fishFried[2].activeSelf)
                {
                    fishFried[2].GetComponent<GasFish>().EndFinishedRefillEndGame();
                }
                PanelEndGame.SetActive(false);
                StartCoroutine(RefillNextLevelCoroutine());
                break;
        }
    }

    /// <summary>
    /// Plays a refill animation and sound chosen by level band: 9 to 15, 16 to 24, and 25 and up;
    /// below 9 neither plays. It then waits 1.5 seconds, ends the refill on every tray, waits 0.2
    /// seconds and goes to the next level. Finally it stores CountAdsEndgame as 0 and
    /// CountRateUsEndgame as 3.
    /// </summary>
    IEnumerator RefillNextLevelCoroutine()
    {
        //UI Hide & Play Clip
        if (level >= 9 && level < 16)
        {
            UiRadkhaoAnim.SetInteger("State", 1);
            RadkhaoSoundManager.Instance.PlaysoundFX(SoundRefill4, 2f);
        }
        else if (level >= 16 && level < 25)
        {
            UiRadkhaoAnim.SetInteger("State", 2);
            RadkhaoSoundManager.Instance.PlaysoundFX(SoundRefill5, 2f);
        }
        else if (level >= 25)
        {
            UiRadkhaoAnim.SetInteger("State", 3);
            RadkhaoSoundManager.Instance.PlaysoundFX(SoundRefill6, 2f);
        }
        yield return new WaitForSeconds(1.5f);
        for (int i = 0; i < trayCurryRice.Length; i++)
        {
            trayCurryRice[i].GetComponent<CurryRiceTray>().EndFinishedRefillEndGame();
        }
        yield return new WaitForSeconds(0.2f);
        endgameScript.ClickNextLevelButton();
        UnityEngine.PlayerPrefs.SetInt("CountAdsEndgame", 0);
        UnityEngine.PlayerPrefs.SetInt("CountRateUsEndgame", 3);
    }

}
