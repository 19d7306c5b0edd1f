/*
 * Drives one level button on the curry-rice level map. Start builds the level's PlayerPrefs keys
 * from Level, finds the number text and star images by child path, and marks the button locked or
 * unlocked from saved progress and a free-state flag. A click may show the warning panel or the
 * season panel. Otherwise it stores Level in the static LogicSelectLevelCurryRice.curryRiceLevel
 * and loads the stage scene after 0.8 s. For most levels it first checks the kitchen tools and may
 * open a refill panel whose Yes button plays a rewarded ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class LogicLevelCurryRice : MonoBehaviour
{
    public int Level;
    public string levelName;
    public string levelNameStar;
    bool unlock;
    public int star;
    public Text numBerStage;
    public GameObject PanelWarning;
    Button my;

    public Image[] starLevel = new Image[3];

    public Sprite[] UiStarSprite = new Sprite[2];

    public Color[] colorB = new Color[2];

    public GameObject PanelSeason;
    public static int SaveSeasonLevel;

    [Header("Panel Refill Gas")]
    public GameObject PanelRefillGas;
    public Button RefillGasYesButton;
    public Button RefillGasNoButton;
    public GasKaiDaow gaskaidaowScript;
    public GasFish gasfishScript;
    public CurryRiceTray[] curryricetrayScript;
    // Use this for initialization
    void Start()
    {
        SetUnLockLevel();

    }

    // Update is called once per frame
    void Update()
    {

    }

    void SetUnLockLevel()
    {


        my = GetComponent<Button>();

        my.onClick.AddListener(SelectLevel);
        // For example, Level 7 gives the keys "CurryRiceLevel 7" and "CurryRiceLevel 7Star".
        levelName = "CurryRiceLevel " + Level.ToString();
        levelNameStar = levelName + "Star";


        // The path is built from this object's name, so the child must be called Text and the name
        // must lead to this button.
        numBerStage = GameObject.Find(gameObject.name + "/Text").GetComponent<Text>();
        numBerStage.text = Level.ToString();


        for (int i = 0; i < starLevel.Length; i++)
        {
            // Children are named Star_1 to Star_3, one-based, while the array is zero-based.
            int a = i + 1;
            string name = "/Star_" + a.ToString();
            starLevel[i] = GameObject.Find(gameObject.name + name).GetComponent<Image>();
            starLevel[i].sprite = UiStarSprite[0];

        }

        Image myimage = GetComponent<Image>();

        // A level is open when it is at most the saved progress; level 1 is also open when no
        // progress is saved, since the key then reads 0.
        if (Level <= PlayerPrefs.GetInt("Level_CurryRice"))
        {
            myimage.color = colorB[0];
            numBerStage.color = new Color(1, 1, 0, 1);

            unlock = true;

            SetStarUnlock();


        }
        else if (Level == 1)
        {
            myimage.color = colorB[0];
            unlock = true;
            numBerStage.color = new Color(1, 1, 0, 1);

            SetStarUnlock();

        }
        else
        {
            myimage.color = colorB[1];
            numBerStage.color = new Color(0.8f, 0.8f, 0.8f, 1f);

            unlock = false;
        }


        // Free-state values 1 or 3 lock every level above 5 and dim its stars, overriding the
        // progress check above; value 4 only redraws earned stars for levels 1 to 5. colorB[2]
        // requires a third color to be set in the inspector.
        if (PlayerPrefs.GetInt("GetFreeStateRadkhao") == 1 || PlayerPrefs.GetInt("GetFreeStateRadkhao") == 3)
        {
            if (Level > 5)
            {
                myimage.color = colorB[2];
                numBerStage.color = new Color(0.8f, 0.8f, 0.8f, 0.5f);
                unlock = false;

                for (int i = 0; i < starLevel.Length; i++)
                {
                    starLevel[i].color = new Color(0.8f, 0.8f, 0.8f, 0.5f);
                }
            }
        }
        else if (PlayerPrefs.GetInt("GetFreeStateRadkhao") == 4)
        {
            if (Level < 6)
            {
                star = PlayerPrefs.GetInt(levelNameStar);
                for (int i = 0; i < star; i++)
                {
                    starLevel[i].sprite = UiStarSprite[1];
                }
            }
        }



    }


    void SetStarUnlock()
    {
        // The saved count fills stars from the left, so it must not exceed the three star images.
        star = PlayerPrefs.GetInt(levelNameStar); //ให้เก็บค่าดาว มา 1 2 3
        for (int i = 0; i < star; i++)
        {
            starLevel[i].sprite = UiStarSprite[1];
        }
    }


    public void SelectLevel()
    {

        if (unlock == true)
        {
            ButtonScaleClick _bt = GetComponent<ButtonScaleClick>();
            // Levels 11, 12, 20, 21, 30 and 31 open the season panel while "AirConLevelCurryRice"
            // is 0 to 2, saving the level in the static SaveSeasonLevel for PlayLevelSeason.
            // Levels 1 to 8 load directly. Every other level goes through the tool check below.
            switch (Level)
            {
                case 11:
                case 12:
                case 20:
                case 21:
                case 30:
                case 31:
                    if (PlayerPrefs.GetInt("AirConLevelCurryRice") == 0 || PlayerPrefs.GetInt("AirConLevelCurryRice") == 1|| PlayerPrefs.GetInt("AirConLevelCurryRice") == 2)
                    {
                       
                        PanelSeason.SetActive(true);
                        SaveSeasonLevel = Level;
                        _bt.CallScaleClick();
               

                    }
                    else
                    {
                        LogicSelectLevelCurryRice.curryRiceLevel = Level;
                        _bt.CallScaleClick();
                        Invoke("LoadLevelCurryRice", 0.8f);

                    }
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:

                    LogicSelectLevelCurryRice.curryRiceLevel = Level;

                    _bt.CallScaleClick();
                    Invoke("LoadLevelCurryRice", 0.8f);

                    break;
                default:

                    // Any tray, the kaidaow gas or the fish gas below its full time opens the
                    // refill panel; the activeSelf test keeps later checks from reopening it. An
                    // open panel blocks the direct load, and the player's Yes or No decides
                    // instead.
                    for (int i = 0; i < curryricetrayScript.Length; i++)
                    {
                        if (curryricetrayScript[i].timeToUse < curryricetrayScript[i].setUpTimeToUse && PanelRefillGas.activeSelf == false)
                        {
                            PanelRefillGas.SetActive(true);
                        }
                    }
                    if (gaskaidaowScript.timeToCook < gaskaidaowScript.setUpTimeToCook && PanelRefillGas.activeSelf == false)
                    {
                        PanelRefillGas.SetActive(true);
                    }
                    if (gasfishScript.timeToCook < gasfishScript.setUpTimeToCook && PanelRefillGas.activeSelf == false)
                    {
                        PanelRefillGas.SetActive(true);
                    }

                    if (PanelRefillGas.activeSelf == false)
                    {
                        LogicSelectLevelCurryRice.curryRiceLevel = Level;
                        _bt.CallScaleClick();
                        Invoke("LoadLevelCurryRice", 0.8f);
                    }

                    // The panel buttons are shared by every level button, so old handlers are
                    // cleared first; without this, a previously clicked level would also load.
                    // They are rewired even when the level loads directly.
                    RefillGasYesButton.onClick.RemoveAllListeners();
                    RefillGasYesButton.onClick.AddListener(() =>
                    {
                        ShowAd();
                        PanelRefillGas.SetActive(false);
                    });
                    RefillGasNoButton.onClick.RemoveAllListeners();
                    RefillGasNoButton.onClick.AddListener(() =>
                    {
                        ClickNoRefill();
                        PanelRefillGas.SetActive(false);
                    });

                    break;
            }
        }
        else
        {
            // A locked level still records its number and plays the click before showing the
            // warning.
            ButtonScaleClick _bt = GetComponent<ButtonScaleClick>();
            LogicSelectLevelCurryRice.curryRiceLevel = Level;
            _bt.CallScaleClick();
            PanelWarning.SetActive(true);

        }
    }


    /// <summary>
    /// Called by name through Invoke, so renaming it stops every delayed load without a compile
    /// error.
    /// </summary>
    void LoadLevelCurryRice()
    {
        SceneManager.LoadScene("CurryOnRiceStage");

    }

    /// <summary>
    /// Reads the static SaveSeasonLevel, so it loads the season level clicked last, whichever
    /// instance it is wired to.
    /// </summary>
    public void PlayLevelSeason()
    {
        LogicSelectLevelCurryRice.curryRiceLevel = SaveSeasonLevel;
        Invoke("LoadLevelCurryRice", 0.8f);
    }


    void ShowAd()
    {
        // When no ad is ready, Yes only closes the panel and no level loads.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // Finished and Failed both refill every tool, load the level and reset the two end-game
        // counters; Skipped only logs, so the level does not load.
        switch (result)
        {
            case ShowResult.Finished:

                for (int i = 0; i < curryricetrayScript.Length; i++)
                {
                    curryricetrayScript[i].EndFinishedRefillEndGame();
                }
                gaskaidaowScript.EndFinishedRefillEndGame();
                gasfishScript.EndFinishedRefillEndGame();

                LogicSelectLevelCurryRice.curryRiceLevel = Level;
                Invoke("LoadLevelCurryRice", 0.8f);

                PlayerPrefs.SetInt("CountAdsEndgame", 0); ///// เก็บค่า นับครั้ง เข้าเงื่อนไข
                PlayerPrefs.SetInt("CountRateUsEndgame", 3); //// ค่าของ จำนวน ที่จะเล่นต่อ เข้าเงื่อนไข

                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                for (int i = 0; i < curryricetrayScript.Length; i++)
                {
                    curryricetrayScript[i].EndFinishedRefillEndGame();
                }
                gaskaidaowScript.EndFinishedRefillEndGame();
                gasfishScript.EndFinishedRefillEndGame();

                LogicSelectLevelCurryRice.curryRiceLevel = Level;
                Invoke("LoadLevelCurryRice", 0.8f);

                PlayerPrefs.SetInt("CountAdsEndgame", 0);
                PlayerPrefs.SetInt("CountRateUsEndgame", 3); //// ค่าของ จำนวน ที่จะเล่นต่อ เข้าเงื่อนไข

                break;
        }
    }

    void ClickNoRefill()
    {
        // Loads the level without refilling any tool.
        LogicSelectLevelCurryRice.curryRiceLevel = Level;
        Invoke("LoadLevelCurryRice", 0.8f);
    }
}
