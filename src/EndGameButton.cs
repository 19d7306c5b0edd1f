/*
 * Drives the end-of-level screen for three cooking stages. It labels the completed level, wires
 * the result buttons and decides what happens when the player picks where to go next. Each click
 * handler maps the active stage scene to a target scene, passes it to that stage's gate method,
 * then stores a destination index in randomScene. The gate either loads the target at once through
 * LoadSceneScript or interrupts with an ad, the rate-us panel or an upsell panel. The delayed
 * paths (rate-us buttons, ad result, ad not ready) load nameScene[randomScene] instead, so
 * nameScene needs at least five entries ordered to match indices 0 to 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndGameButton : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start with Advertisement.gameId before it is used, so a value set in the
    /// Inspector has no effect.
    /// </summary>
    public string gameID;

    LoadSceneScript loadScript;
    /// <summary>
    /// Destinations for delayed loads, indexed by randomScene: 0 kitchen upgrade, 1 shop upgrade, 2
    /// level select, 3 replay or next, 4 main scene, as set by the click handlers.
    /// </summary>
    public string[] nameScene;
    /// <summary>
    /// Set after the gate method returns, so only loads that happen later read it; the ad coroutine
    /// waits 1.5 seconds and the rate-us buttons need a click, and by then the index is in place.
    /// </summary>
    int randomScene;

    public Text EndgameTxt;
    public Button KitchenUpgradeBtn;
    public Button ShopUpgradeBtn;
    public Button SelectLevelBtn;
    public Button ReplayOrNextBtn;
    public Sprite[] ReplayOrNextSprite;
    public GameObject OkButtonGo;
    public GameObject NewButtonGroupGo;
    public GameObject PanelRaisePrice;
    public GameObject PanelNeedCustomer;
    public GameObject PanelRateUs;
    public GameObject PanelBeforeAds;


    void Start()
    {
        // Re-initialises ads with whatever id the Advertisement API currently reports.
        gameID = Advertisement.gameId;
        Advertisement.Initialize(gameID);

        // LoadSceneScript must be on the same GameObject, since every scene load in this class
        // goes through it.
        loadScript = GetComponent<LoadSceneScript>();

        // The three interrupt panels start hidden; PanelBeforeAds keeps the state it has in the
        // scene until an ad is due.
        PanelRaisePrice.SetActive(false);
        PanelNeedCustomer.SetActive(false);
        PanelRateUs.SetActive(false);

        // PlayerPrefs.GetInt returns 0 for a missing key, so until ShowSuggestPanel is stored as
        // nonzero the else branch runs; in this branch ReplayOrNextBtn gets no listener here.
        if (PlayerPrefs.GetInt("ShowSuggestPanel") != 0)
        {
            KitchenUpgradeBtn.onClick.AddListener(() => { ClickKitchenUpgradeButton(); });
            ShopUpgradeBtn.onClick.AddListener(() => { ClickShopUpgradeButton(); });
            SelectLevelBtn.onClick.AddListener(() => { ClickSelectLevelButton(); });
        }
        else
        {
            // Every button is routed to the kitchen upgrade handler, so any click leads to the
            // kitchen upgrade scene and sets randomScene to 0.
            KitchenUpgradeBtn.onClick.AddListener(() => { ClickKitchenUpgradeButton(); });
            ShopUpgradeBtn.onClick.AddListener(() => { ClickKitchenUpgradeButton(); });
            SelectLevelBtn.onClick.AddListener(() => { ClickKitchenUpgradeButton(); });
            ReplayOrNextBtn.onClick.AddListener(() => { ClickKitchenUpgradeButton(); });
        }

        // For example, with somtumLevel 7 in SomtumStage the label reads "Level 7 Complete !"; any
        // other active scene leaves the text unchanged.
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                EndgameTxt.text = "Level " + LogicSelectLevelSomTum.somtumLevel.ToString() + " Complete !";
                break;
            case "CurryOnRiceStage":
                EndgameTxt.text = "Level " + LogicSelectLevelCurryRice.curryRiceLevel.ToString() + " Complete !";
                break;
            case "IcePopStage":
                EndgameTxt.text = "Level " + LogicSelectLevelIcePop.IcePopLevel.ToString() + " Complete !";
                break;
        }
    }

    /// <summary>
    /// All click handlers follow this pattern; if the active scene matches no case, no gate runs
    /// and only the index is updated.
    /// </summary>
    public void ClickKitchenUpgradeButton()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                SomtumStageScene("UpGradeSomtumKitchen");
                break;
            case "CurryOnRiceStage":
                RadkhaoStageScene("UpGradeCurryOnRiceKitchen");
                break;
            case "IcePopStage":
                IcepopStageScene("UpGradeIcePopKichen");
                break;
        }

        randomScene = 0;
    }

    public void ClickShopUpgradeButton()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                SomtumStageScene("UpGradeSomtumShop");
                break;
            case "CurryOnRiceStage":
                RadkhaoStageScene("UpGradeCurryOnRiceShop");
                break;
            case "IcePopStage":
                IcepopStageScene("UpGradeIcePopShop");
                break;
        }

        randomScene = 1;
    }

    public void ClickSelectLevelButton()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                SomtumStageScene("SelectSomtumLevel");
                break;
            case "CurryOnRiceStage":
                RadkhaoStageScene("SelectCurryOnRiceLevel");
                break;
            case "IcePopStage":
                IcepopStageScene("SelectIcePopLevel");
                break;
        }
        randomScene = 2;
    }


    /// <summary>
    /// Identical to ClickNextLevelButton: both reload the current stage scene and share index 3.
    /// </summary>
    public void ClickReplayLevelButton()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                SomtumStageScene("SomtumStage");
                break;
            case "CurryOnRiceStage":
                RadkhaoStageScene("CurryOnRiceStage");
                break;
            case "IcePopStage":
                IcepopStageScene("IcePopStage");
                break;
        }
        randomScene = 3;
    }
    public void ClickNextLevelButton()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                SomtumStageScene("SomtumStage");
                break;
            case "CurryOnRiceStage":
                RadkhaoStageScene("CurryOnRiceStage");
                break;
            case "IcePopStage":
                IcepopStageScene("IcePopStage");
                break;
        }
        randomScene = 3;
    }

    public void ClickMainSceneButton()
    {
        switch (SceneManager.GetActiveScene().name)
        {
            case "SomtumStage":
                SomtumStageScene("MainScene");
                break;
            case "CurryOnRiceStage":
                RadkhaoStageScene("MainScene");
                break;
            case "IcePopStage":
                IcepopStageScene("MainScene");
                break;
        }

        randomScene = 4;
    }

    /// <summary>
    /// Checks run in a fixed order. A finished-game count of 4 or more starts the ad sequence,
    /// which ignores ChangeScene and later loads nameScene[randomScene]. Otherwise, a rate-us count
    /// of 5 or more shows the rate-us panel unless RateUs was already stored as nonzero. Otherwise
    /// the level band decides whether an upsell panel appears. Each branch that shows a panel
    /// starts no load here.
    /// </summary>
    void SomtumStageScene(string ChangeScene)
    {
        if (CoreGameManager.countendgame >= 4)
        {
            StartCoroutine(ShowAdsCoroutine());
        }
        else if (CoreGameManager.countrateus >= 5)
        {
            if (PlayerPrefs.GetInt("RateUs") == 0)
            {
                PanelRateUs.SetActive(true);
            }
            else
            {
                loadScript.PressLoadScene(ChangeScene);
            }
        }
        else
        {
            // Levels 11 to 21 can offer only the raise-price panel; levels below 11 always load
            // directly.
            if (LogicSelectLevelSomTum.somtumLevel >= 11 && LogicSelectLevelSomTum.somtumLevel < 22)
            {
                // This reduces to star 0 or 1 with LevelSomtumFood 0. For example, star 1 and food
                // 0 shows the panel, while star 1 and food 2 or star 2 loads the scene.
                if (CoreGameManager.star == 0 && PlayerPrefs.GetInt("LevelSomtumFood") == 0
                    || CoreGameManager.star == 1 && PlayerPrefs.GetInt("LevelSomtumFood") == 0)
                {
                    PanelRaisePrice.SetActive(true);
                }
                else
                {
                    loadScript.PressLoadScene(ChangeScene);
                }
            }
            else if (LogicSelectLevelSomTum.somtumLevel >= 22)
            {
                if (CoreGameManager.star == 0 || CoreGameManager.star == 1)
                {
                    // Both upsell branches need ExtraClientSomtum below 20; at 20 or more the
                    // scene loads directly.
                    if (PlayerPrefs.GetInt("LevelSomtumFood") == 0 && PlayerPrefs.GetInt("ExtraClientSomtum") < 20)
                    {
                        // The integer overload of Random.Range excludes the maximum, so this
                        // yields 0 or 1, an even split between the two panels.
                        int randomPanel = UnityEngine.Random.Range(0, 2);
                        if (randomPanel == 0)
                        {
                            PanelRaisePrice.SetActive(true);
                        }
                        else
                        {
                            PanelNeedCustomer.SetActive(true);
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelSomtumFood") > 0 && PlayerPrefs.GetInt("ExtraClientSomtum") < 20)
                    {
                        // The food upgrade is already bought, so only the extra-customer panel is
                        // relevant.
                        PanelNeedCustomer.SetActive(true);
                    }
                    else
                    {
                        loadScript.PressLoadScene(ChangeScene);
                    }
                }
                else
                {
                    loadScript.PressLoadScene(ChangeScene);
                }
            }
            else
            {
                loadScript.PressLoadScene(ChangeScene);
            }
        }
    }

    /// <summary>
    /// Same gate as SomtumStageScene, using the curry-rice counters, star and keys; the upsell
    /// bands are levels 11 to 24 and 25 upward.
    /// </summary>
    void RadkhaoStageScene(string ChangeScene)
    {
        if (CoreGameManagerCurryRice.countendgame >= 4)
        {
            StartCoroutine(ShowAdsCoroutine());
        }
        else if (CoreGameManagerCurryRice.countrateus >= 5)
        {
            if (PlayerPrefs.GetInt("RateUs") == 0)
            {
                PanelRateUs.SetActive(true);
            }
            else
            {
                loadScript.PressLoadScene(ChangeScene);
            }
        }
        else
        {
            if (LogicSelectLevelCurryRice.curryRiceLevel >= 11 && LogicSelectLevelCurryRice.curryRiceLevel < 25)
            {
                if (CoreGameManagerCurryRice.star == 0 && PlayerPrefs.GetInt("LevelRiceCurryRice") == 0
                    || CoreGameManagerCurryRice.star == 1 && PlayerPrefs.GetInt("LevelRiceCurryRice") == 0)
                {
                    PanelRaisePrice.SetActive(true);
                }
                else
                {
                    loadScript.PressLoadScene(ChangeScene);
                }
            }
            else if (LogicSelectLevelCurryRice.curryRiceLevel >= 25)
            {
                if (CoreGameManagerCurryRice.star == 0 || CoreGameManagerCurryRice.star == 1)
                {
                    if (PlayerPrefs.GetInt("LevelRiceCurryRice") == 0 && PlayerPrefs.GetInt("ExtraClientCurryRice") < 20)
                    {
                        int randomPanel = UnityEngine.Random.Range(0, 2);
                        if (randomPanel == 0)
                        {
                            PanelRaisePrice.SetActive(true);
                        }
                        else
                        {
                            PanelNeedCustomer.SetActive(true);
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelRiceCurryRice") > 0 && PlayerPrefs.GetInt("ExtraClientCurryRice") < 20)
                    {
                        PanelNeedCustomer.SetActive(true);
                    }
                    else
                    {
                        loadScript.PressLoadScene(ChangeScene);
                    }
                }
                else
                {
                    loadScript.PressLoadScene(ChangeScene);
                }
            }
            else
            {
                loadScript.PressLoadScene(ChangeScene);
            }
        }
    }

    /// <summary>
    /// Same gate again with the ice-pop counters and keys; the bands start lower and run longer, 8
    /// to 27 and 28 upward.
    /// </summary>
    void IcepopStageScene(string ChangeScene)
    {
        if (CoreGameManagerIcePop.countendgame >= 4)
        {
            StartCoroutine(ShowAdsCoroutine());
        }
        else if (CoreGameManagerIcePop.countrateus >= 5)
        {
            if (PlayerPrefs.GetInt("RateUs") == 0)
            {
                PanelRateUs.SetActive(true);
            }
            else
            {
                loadScript.PressLoadScene(ChangeScene);
            }
        }
        else
        {
            if (LogicSelectLevelIcePop.IcePopLevel >= 8 && LogicSelectLevelIcePop.IcePopLevel < 28)
            {
                if (CoreGameManagerIcePop.star == 0 && PlayerPrefs.GetInt("LevelBowlIcePop") == 0
                    || CoreGameManagerIcePop.star == 1 && PlayerPrefs.GetInt("LevelBowlIcePop") == 0)
                {
                    PanelRaisePrice.SetActive(true);
                }
                else
                {
                    loadScript.PressLoadScene(ChangeScene);
                }
            }
            else if (LogicSelectLevelIcePop.IcePopLevel >= 28)
            {
                if (CoreGameManagerIcePop.star == 0 || CoreGameManagerIcePop.star == 1)
                {
                    if (PlayerPrefs.GetInt("LevelBowlIcePop") == 0 && PlayerPrefs.GetInt("ExtraClientIcePop") < 20)
                    {
                        int randomPanel = UnityEngine.Random.Range(0, 2);
                        if (randomPanel == 0)
                        {
                            PanelRaisePrice.SetActive(true);
                        }
                        else
                        {
                            PanelNeedCustomer.SetActive(true);
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelBowlIcePop") > 0 && PlayerPrefs.GetInt("ExtraClientIcePop") < 20)
                    {
                        PanelNeedCustomer.SetActive(true);
                    }
                    else
                    {
                        loadScript.PressLoadScene(ChangeScene);
                    }
                }
                else
                {
                    loadScript.PressLoadScene(ChangeScene);
                }
            }
            else
            {
                loadScript.PressLoadScene(ChangeScene);
            }
        }
    }

    //Panel Rate Us
    public void ClickNotNowButton()
    {
        // Leaves the rate-us counters as they are, so the panel can appear again at a later level
        // end while a counter is still 5 or more.
        loadScript.PressLoadScene(nameScene[randomScene]);
    }

    public void ClickNoThankButton()
    {
        // Zeroes all three stage counters and the stored count together, so no stage passes its
        // check of 5 or more until its counter reaches 5 again.
        CoreGameManager.countrateus = CoreGameManagerCurryRice.countrateus = CoreGameManagerIcePop.countrateus = 0;
        PlayerPrefs.SetInt("CountRateUsEndgame", 0);
        loadScript.PressLoadScene(nameScene[randomScene]);
    }

    public void ClickRateItNowButton()
    {
        CoreGameManager.countrateus = CoreGameManagerCurryRice.countrateus = CoreGameManagerIcePop.countrateus = 0;
        PlayerPrefs.SetInt("CountRateUsEndgame", 0);
        // LoadSceneScript waits half a second before switching scenes, so the flag and the browser
        // call below still run in this scene.
        loadScript.PressLoadScene(nameScene[randomScene]);
        // With RateUs at 1, the rate-us branch of every gate loads the scene directly instead of
        // showing the panel.
        PlayerPrefs.SetInt("RateUs", 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.chefgame");
    }


    /// <summary>
    /// Shows the pre-ad panel for 1.5 s, then shows the ad. If no ad is ready, the chosen
    /// destination loads instead.
    /// </summary>
    IEnumerator ShowAdsCoroutine()
    {
        PanelBeforeAds.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        ShowAd();
        // Hidden as soon as ShowAd returns, which is right after the ad is asked to show, not when
        // it ends.
        PanelBeforeAds.SetActive(false);
    }

    private void ShowAd()
    {
        // If the rewarded placement is not ready, the player is not held on this screen; the
        // chosen destination loads at once.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions {resultCallback = HandleShowResult};
            Advertisement.Show("rewardedVideo", options);
            // Logged each time an ad is shown, with a constant 0 value.
            Analytics.CustomEvent("AnalyticsAdsEndgame", new Dictionary<string, object> {{"TimeAdsEndgame", 0}});
        }
        else
        {
            loadScript.PressLoadScene(nameScene[randomScene]);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // Finished and Failed are handled alike: the ad count is reset, the rate-us count
                // is set to 3 and the destination loads, so a failed ad does not block the player.
                PlayerPrefs.SetInt("CountAdsEndgame", 0);
                PlayerPrefs.SetInt("CountRateUsEndgame", 3);
                loadScript.PressLoadScene(nameScene[randomScene]);
                break;
            // A skipped ad only logs; no load is started from this case.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                PlayerPrefs.SetInt("CountAdsEndgame", 0);
                PlayerPrefs.SetInt("CountRateUsEndgame", 3);
                loadScript.PressLoadScene(nameScene[randomScene]);
                break;
        }
    }
}
