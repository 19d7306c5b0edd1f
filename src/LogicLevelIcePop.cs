/*
 * Sets up one level button in the ice pop level-select screen and handles taps on it. On Start it
 * registers its own click handler and builds PlayerPrefs keys from Level. It finds its number text
 * and star images by name path, then colours the button locked or unlocked from saved progress and
 * the "GetFreeStateKanom" state. A tap on an unlocked level follows one of three paths. Season
 * levels may open a season panel. Levels 1-7 load at once. Other levels first check bowl and soda
 * timers and may offer a rewarded ad to refill before loading. Every path that starts a level
 * writes the static LogicSelectLevelIcePop.IcePopLevel and loads the "IcePopStage" scene after 0.8
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class LogicLevelIcePop : MonoBehaviour {

    public Sprite[] UiStarSprite = new Sprite[2];
    public Color[] colorB = new Color[2];
    public Image[] starLevel = new Image[3];
    public int Level;
    public string levelName;
    public string levelNameStar;
    bool unlock;
    public int star;
    public Text numBerStage;
    public GameObject PanelWarning;
    Button my;

    public GameObject PanelSeason;
    /// <summary>
    /// Static, so PlayLevelSeason can start the season level that was stored by whichever button
    /// opened the season panel.
    /// </summary>
    public static int SaveSeasonLevel;

    public GameObject PanelRefillGas;
    public Button RefillGasYesButton;
    public Button RefillGasNoButton;
    public LogicIcePopBowl[] icepopbowlScript;
    public SodaWaterDrag[] sodaScript;

    void Start () {
        SetUnLockLevel();
    }
	
	void Update () {
		
	}

    void SetUnLockLevel()
    {
        my = GetComponent<Button>();
        // The listener is added in Start, so a second call to SetUnLockLevel would register
        // SelectLevel twice.
        my.onClick.AddListener(SelectLevel);

        // For Level 3 this gives the keys "IcePopLevel 3" and "IcePopLevel 3Star"; the space is
        // part of the key.
        levelName = "IcePopLevel"+" "+Level.ToString();
        levelNameStar = levelName + "Star";
        // GameObject.Find by name path means each level button needs a unique name in the scene,
        // with a child named "Text".
        numBerStage = GameObject.Find(gameObject.name + "/Text").GetComponent<Text>();
        numBerStage.text = Level.ToString();

        for (int i = 0; i < starLevel.Length; i++)
        {
            // Children are looked up as Star_1, Star_2, Star_3, which fill starLevel[0..2].
            string a = "/Star_" + (i + 1).ToString();
            starLevel[i] = GameObject.Find(gameObject.name + a).GetComponent<Image>();
            starLevel[i].sprite = UiStarSprite[0];
        }

        Image i_Stage = GetComponent<Image>();
        // A level is open once saved progress reaches it. Level 1 is also open when nothing is
        // saved, because the key then reads 0.
        if (Level <= PlayerPrefs.GetInt("Level_IcePop"))
        {
            i_Stage.color = colorB[0];
            numBerStage.color = new Color(1.0f, 1.0f, 0.0f, 1.0f);
            unlock = true;

            SetStarUnlock();
        }
        else if(Level == 1)
        {
            i_Stage.color = colorB[0];
            unlock = true;
            numBerStage.color = new Color(1.0f, 1.0f, 0.0f, 1.0f);

            SetStarUnlock();
        }
        else
        {
            i_Stage.color = colorB[1];
            numBerStage.color = new Color(0.8f, 0.8f, 0.8f, 1.0f);
            unlock = false;
        }

        //set lock level after level6
        if (PlayerPrefs.GetInt("GetFreeStateKanom") == 1 || PlayerPrefs.GetInt("GetFreeStateKanom") == 3)
        {
            if (Level > 5)
            {
                i_Stage.color = colorB[2];
                numBerStage.color = new Color(0.8f, 0.8f, 0.8f, 0.5f);
                unlock = false;
                for (int i = 0; i < starLevel.Length; i++)
                {
                    starLevel[i].color = new Color(0.8f, 0.8f, 0.8f, 0.5f);
                }
            }
        }
        else if(PlayerPrefs.GetInt("GetFreeStateKanom") == 4)
        {
            // In state 4, levels 1-5 show their earned stars even when they were coloured locked
            // above.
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
        star = PlayerPrefs.GetInt(levelNameStar);

        // The saved star count picks how many star images get the earned sprite. A value above
        // starLevel.Length would run past the array.
        for (int i = 0; i < star; i++)
        {
            starLevel[i].sprite = UiStarSprite[1];
        }
    }
    
    public void SelectLevel()
    {
        if(unlock)
        {
            ButtonScaleClick bb = GetComponent<ButtonScaleClick>();
           
            switch(Level)
            {
                // Season levels: when "IceboxLevelIcePop" is 0, 1 or 2, the season panel opens and
                // the level waits in SaveSeasonLevel for PlayLevelSeason. Otherwise the level
                // loads normally.
                case 11:
                case 12:
                case 20:
                case 21:
                case 30:
                case 31:
                    if (PlayerPrefs.GetInt("IceboxLevelIcePop") == 0 || PlayerPrefs.GetInt("IceboxLevelIcePop") == 1 || PlayerPrefs.GetInt("IceboxLevelIcePop") == 2)
                    {
                        PanelSeason.SetActive(true);
                        SaveSeasonLevel = Level;
                        bb.CallScaleClick();
                    }
                    else
                    {
                        LogicSelectLevelIcePop.IcePopLevel = Level;
                        bb.CallScaleClick();
                        Invoke("LoadLevelIcePop", 0.8f);
                    }
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    LogicSelectLevelIcePop.IcePopLevel = Level;
                    bb.CallScaleClick();
                    Invoke("LoadLevelIcePop", 0.8f);
                    break;
                // Any bowl or soda whose timeToUse is below setUpTimeToUse opens the refill panel.
                // The activeSelf check keeps repeated matches from calling SetActive again.
                default:
                    for (int i = 0; i < icepopbowlScript.Length; i++)
                    {
                        if (icepopbowlScript[i].timeToUse < icepopbowlScript[i].setUpTimeToUse)
                        {
                            if (PanelRefillGas.activeSelf.Equals(false))
                            {
                                PanelRefillGas.SetActive(true);
                            }
                        }
                    }
                    for (int i = 0; i < sodaScript.Length; i++)
                    {
                        if (sodaScript[i].timeToUse < sodaScript[i].setUpTimeToUse)
                        {
                            if (PanelRefillGas.activeSelf.Equals(false))
                            {
                                PanelRefillGas.SetActive(true);
                            }
                        }
                    }

                    // The level loads straight away only when no timer opened the refill panel;
                    // otherwise loading waits for the Yes or No buttons.
                    if (PanelRefillGas.activeSelf.Equals(false))
                    {
                        LogicSelectLevelIcePop.IcePopLevel = Level;
                        bb.CallScaleClick();
                        Invoke("LoadLevelIcePop", 0.8f);
                    }

                    // Listeners are cleared before adding, so repeated taps on this or other level
                    // buttons leave only this button's handlers on the shared refill panel.
                    RefillGasYesButton.onClick.RemoveAllListeners();
                    RefillGasYesButton.onClick.AddListener
                        (() =>
                        {
                            ShowAd();
                            PanelRefillGas.SetActive(false);
                        }
                        );

                    RefillGasNoButton.onClick.RemoveAllListeners();
                    RefillGasNoButton.onClick.AddListener
                        (() =>
                        {
                            ClickNoRefill();
                            PanelRefillGas.SetActive(false);
                        }
                        );
                    break;
            }
        }
        else
        {
            // A locked tap still records this level as selected, then shows the warning panel.
            ButtonScaleClick bb = GetComponent<ButtonScaleClick>();
            LogicSelectLevelIcePop.IcePopLevel = Level;
            bb.CallScaleClick();
            PanelWarning.SetActive(true);
        }
    }

    /// <summary>
    /// Called through Invoke by its string name, so renaming the method stops every delayed load.
    /// </summary>
    void LoadLevelIcePop()
    {
        SceneManager.LoadScene("IcePopStage");
    }

    /// <summary>
    /// Uses the static value rather than this button's Level, so it works from whichever instance
    /// the season panel calls.
    /// </summary>
    public void PlayLevelSeason()
    {
        LogicSelectLevelIcePop.IcePopLevel = SaveSeasonLevel;
        Invoke("LoadLevelIcePop", 0.8f);
    }

    private void ShowAd()
    {
        // When no ad is ready, nothing runs here and no load is scheduled from the Yes button.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;

            Advertisement.Show("rewardedVideo", options);
        }
    }

    void HandleShowResult(ShowResult result)
    {
        // Finished and Failed both refill every bowl and soda, load the level, and reset the
        // end-game ad and rate counters. Skipped only logs, so the player stays on the select
        // screen.
        switch (result)
        {
            case ShowResult.Finished:
                for (int i = 0; i < icepopbowlScript.Length; i++)
                {
                    icepopbowlScript[i].EndFinishedRefillEndGame();
                }
                for (int i = 0; i < sodaScript.Length; i++)
                {
                    sodaScript[i].EndFinishedRefillEndGame();
                }
                LogicSelectLevelIcePop.IcePopLevel = Level;
                Invoke("LoadLevelIcePop", 0.8f);
                PlayerPrefs.SetInt("CountAdsEndgame", 0);
                PlayerPrefs.SetInt("CountRateUsEndgame", 3);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                for (int i = 0; i < icepopbowlScript.Length; i++)
                {
                    icepopbowlScript[i].EndFinishedRefillEndGame();
                }
                for (int i = 0; i < sodaScript.Length; i++)
                {
                    sodaScript[i].EndFinishedRefillEndGame();
                }
                LogicSelectLevelIcePop.IcePopLevel = Level;
                Invoke("LoadLevelIcePop", 0.8f);
                PlayerPrefs.SetInt("CountAdsEndgame", 0);
                PlayerPrefs.SetInt("CountRateUsEndgame", 3);
                break;
        }
    }


    /// <summary>
    /// Loads the level without touching the bowl or soda timers.
    /// </summary>
    private void ClickNoRefill()
    {
        LogicSelectLevelIcePop.IcePopLevel = Level;
        Invoke("LoadLevelIcePop", 0.8f);
    }
}
