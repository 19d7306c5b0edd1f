/*
 * Runs a free-gift flow gated by a rewarded video ad. The integer canOpen is a state shared by the
 * button handler, Update and the coroutines. In state 0 the button offers the video, and a
 * finished ad sets 1. In state 1 ButtonOpen runs OpenGift, which rolls a gold or cash prize sized
 * by the Level_Somtum key and sets 2. GetGift then steps through 3, 4 and 5 while Update relabels
 * the button in English or Thai and shows the amount. In state 5 CollectGift adds the prize to the
 * stored Gold or Money and returns to 0; ClickXButton credits any prize still pending.
 */
using System.Collections;
using System.Collections.Generic;
using SmartLocalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

public class TestUnityAds : MonoBehaviour
{
    public string          gameID;

    public Image           test;
    public Text            textButtonTest;
    public Text            textReward;

    public Sprite          gift;
    public Sprite          cash;
    public Sprite          gold;    

    /// <summary>
    /// Flow state. Values with no case do nothing: Update ignores 3, 5 and 6, and ButtonOpen
    /// ignores presses in 3, 4 and 6.
    /// </summary>
    public int             canOpen;
    /// <summary>
    /// Roll in 0–19. The values 1, 4, 7, 11, 15 and 18 mean a gold prize (6 of 20, 30%) and all
    /// others mean cash. CollectGift and ClickXButton test the same set to pick the currency.
    /// </summary>
    public int             randomGift;  //Case Random Reward 
    /// <summary>
    /// Prize amount; a nonzero value means a rolled prize not yet credited, which ClickXButton
    /// checks.
    /// </summary>
    public int             numberGift;     

    /// <summary>
    /// Start position of textReward, restored every frame in state 0.
    /// </summary>
    Vector3                originTextVector;
    public Animator        GiftAnim;
    public Image           OpenbuttonImg;

    public Font            English_Font;
    public Font            Thai_Font;
    public Text            AdsStatus;

    AudioSource            source;
    public AudioClip       FreegiftSound;
    public AudioClip       CollectgiftSound;  

    public Animator        GetCoinAnim;
    public Animator        GetGoldAnim;

    void Start()
    {
        source = GetComponent<AudioSource>();

        // Initializes ads with the game ID read back from Advertisement.gameId.
        gameID = Advertisement.gameId;
        Advertisement.Initialize(gameID);
        // Starts in state 0, offering the video, with no pending prize.
        canOpen = 0;
        numberGift = 0;

        originTextVector = new Vector3(textReward.transform.position.x, textReward.transform.position.y, textReward.transform.position.z);

    }
    private void Update()
    {
        switch (canOpen)
        {
            case 0:
                // A typeLanguage of 0 selects the English text and font at size 65; any other
                // value selects the Thai strings with the Thai font at size 100.
                if(PlayerPrefs.GetInt("typeLanguage") == 0)
                {
                    textButtonTest.text = "Watch Video";
                    textButtonTest.font = English_Font;
                    textButtonTest.fontSize = 65;
                }
                else
                {
                    textButtonTest.text = "ดูวีดีโอ";
                    textButtonTest.font = Thai_Font;
                    textButtonTest.fontSize = 100;
                }

                textReward.text = " ";
                // State 0 resets the gift animator, reward text and text position each frame, so a
                // finished or abandoned gift returns to its idle look.
                GiftAnim.SetInteger("State", 0);
                textReward.transform.position = originTextVector;
                break;
            case 1:
                if (PlayerPrefs.GetInt("typeLanguage") == 0)
                {
                    textButtonTest.text = "Open";
                    textButtonTest.font = English_Font;
                    textButtonTest.fontSize = 65;
                }
                else
                {
                    textButtonTest.text = "เปิด";
                    textButtonTest.font = Thai_Font;
                    textButtonTest.fontSize = 100;
                }

                textReward.text = " ";
                break;
            case 2:
                // GetGift sets canOpen to 3 before its first yield, so this call starts it on a
                // single frame.
                StartCoroutine("GetGift");

                if (PlayerPrefs.GetInt("typeLanguage") == 0)
                {
                    textButtonTest.text = "Collect";
                    textButtonTest.font = English_Font;
                    textButtonTest.fontSize = 65;
                }
                else
                {
                    textButtonTest.text = "รับรางวัล";
                    textButtonTest.font = Thai_Font;
                    textButtonTest.fontSize = 100;
                }

                textReward.text = " ";
                

                break;
            case 4:              
                // State 4 shows the prize, e.g. "+ 500". Update has no case for 5 or 6, so this
                // text stays until state 0 clears it.
                textReward.text = "+ " +  numberGift.ToString();
                break;               
        }       
    }
    /// <summary>
    /// Single button handler whose action depends on canOpen: 0 shows the ad, 1 opens the gift, 2
    /// starts GetGift, 5 collects.
    /// </summary>
    public void ButtonOpen()
    {
        switch(canOpen)
        {
            case 0:
                ShowAd();

                break;
            case 1:
            
                StartCoroutine("OpenGift");

                break;

            case 2:
                StartCoroutine("GetGift");
                break;

            case 5:
                StartCoroutine("CollectGift");
                break;           
        }
    }
    IEnumerator OpenGift()
    {
        yield return new WaitForSeconds(0.2f);
        // Hides the open button and its label until GetGift shows them again.
        OpenbuttonImg.enabled = false;
        OpenbuttonImg.transform.GetChild(0).transform.GetComponent<Text>().enabled = false;
        source.PlayOneShot(FreegiftSound, 1f);

        // Random.Range with int arguments excludes the upper bound, so the roll is 0–19.
        randomGift = Random.Range(0, 20);
        int caseRandom = 0;
        // OpenGiftFirstTime scripts the first three opens: 0 forces gold, 1 forces cash and 2
        // forces gold. From 3 on the random roll stands, and each forced branch below advances the
        // key by one.
        if(PlayerPrefs.GetInt("OpenGiftFirstTime") == 0)
        {
            randomGift = 1;
        }

        else if(PlayerPrefs.GetInt("OpenGiftFirstTime") == 1)
        {
            randomGift = 2;
        }
        else if(PlayerPrefs.GetInt("OpenGiftFirstTime") == 2)
        {
            randomGift = 1;
        }

        // Three level bands: up to 9, 10–19, and 20 or more. Together they cover every value,
        // including the 0 that PlayerPrefs returns for a missing key.
        if (PlayerPrefs.GetInt("Level_Somtum") <= 9)
        {
            switch (randomGift)
            {
                case 1:
                case 4:
                case 15:
                case 18:
                case 7:
                case 11:
                    GiftAnim.SetInteger("State", 2);       //Case Gift Gold
                    // Gold amount roll in 0–29. In this band 5 gives 5 gold, 2, 7, 10, 14, 17 and
                    // 21 give 2, and all others give 1. The forced first open uses 1 (1 gold) and
                    // the third uses 2 (2 gold).
                    caseRandom = Random.Range(0, 30);
                    if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 0)
                    {
                        caseRandom = 1;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 1);
                    }
                    else if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 2)
                    {
                        caseRandom = 2;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 3);
                    }

                    switch (caseRandom)
                    {
                        case 5:
                            numberGift = 5;
                            break;
                        case 2:
                        case 7:
                        case 10:
                        case 14:
                        case 17:
                        case 21:
                            numberGift = 2;
                            break;
                        default:
                            numberGift = 1;
                            break;
                    }
                    break;
                default:
                    
                    GiftAnim.SetInteger("State", 1);      //Case Bonus 
                    // Cash roll in 0–99; the forced second open uses 30, which pays 500. Example:
                    // a roll of 44 pays 300, and a roll of 3 matches no case and pays 50.
                    caseRandom = Random.Range(0, 100);
                    if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 1)
                    {
                        caseRandom = 30;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 2);
                    }
                    switch (caseRandom)
                    {
                        case 5:
                            numberGift = 3000;
                            break;
                        case 2:
                        case 13:
                        case 46:
                        case 78:
                        case 89:
                            numberGift = 1000;
                            break;
                        case 7:
                        case 29:
                        case 48:
                        case 67:
                        case 96:
                            numberGift = 750;
                            break;
                        case 10:
                        case 20:
                        case 30:
                        case 40:
                        case 50:
                        case 60:
                        case 70:
                        case 80:
                        case 90:
                        case 99:
                            numberGift = 500;
                            break;
                        case 11:
                        case 16:
                        case 21:
                        case 26:
                        case 31:
                        case 41:
                        case 44:
                        case 51:
                        case 61:
                        case 68:
                        case 71:
                        case 81:
                        case 91:
                        case 97:
                            numberGift = 300;
                            break;
                        case 12:
                        case 15:
                        case 18:
                        case 22:
                        case 25:
                        case 28:
                        case 32:
                        case 35:
                        case 38:
                        case 42:
                        case 45:
                        case 47:
                        case 52:
                        case 55:
                        case 58:
                        case 62:
                        case 65:
                        case 69:
                        case 72:
                        case 75:
                        case 77:
                        case 82:
                        case 85:
                        case 92:
                        case 95:
                            numberGift = 100;
                            break;
                        default:
                            numberGift = 50;
                            break;
                    }
                    break;
            }
        }
        else if(PlayerPrefs.GetInt("Level_Somtum") >= 10 && PlayerPrefs.GetInt("Level_Somtum") <= 19)
        {
            switch (randomGift)
            {
                case 1:
                case 4:
                case 15:
                case 18:
                case 7:
                case 11:
                    GiftAnim.SetInteger("State", 2);       //Case Gift Gold
                    // Gold roll in 0–29. Here 5 pays 5, 10 or 20 pay 2, 15 or 25 pay 3, and the
                    // rest pay 1. The forced first open uses 1 (1 gold) and the third uses 15 (3
                    // gold).
                    caseRandom = Random.Range(0, 30);
                    if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 0)
                    {
                        caseRandom = 1;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 1);
                    }
                    else if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 2)
                    {
                        caseRandom = 15;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 3);
                    }

                    if (caseRandom == 5)
                    {
                        numberGift = 5;
                    }
                    else if
                        (caseRandom == 10 ||
                        caseRandom == 20 ||
                        caseRandom == 30 ||
                        caseRandom == 40 ||
                        caseRandom == 50 ||
                        caseRandom == 60 ||
                        caseRandom == 70 ||
                        caseRandom == 80 ||
                        caseRandom == 90 ||
                        caseRandom == 99)
                    {
                        numberGift = 2;
                    }
                    else if
                        (caseRandom == 15 ||
                        caseRandom == 25 ||
                        caseRandom == 35 ||
                        caseRandom == 45)
                    {
                        numberGift = 3;
                    }
                    else
                    {
                        numberGift = 1;
                    }
                    break;
                default:

                    GiftAnim.SetInteger("State", 1);      //Case Bonus 
                    // The forced second open uses 7, which pays 500. Example: a roll of 63 pays
                    // 1500, and 6 matches no case and pays 100.
                    caseRandom = Random.Range(0, 100);
                    if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 1)
                    {
                        caseRandom = 7;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 2);
                    }
                    switch (caseRandom)
                    {
                        case 5:
                            numberGift = 3000;
                            break;
                        case 2:
                        case 12:
                            numberGift = 2000;
                            break;
                        case 63:
                        case 73:
                            numberGift = 1500;
                            break;
                        case 10:
                        case 20:
                        case 30:
                        case 40:
                        case 50:
                        case 60:
                        case 70:
                        case 80:
                        case 90:
                        case 99:
                            numberGift = 1000;
                            break;
                        case 4:
                        case 9:
                        case 14:
                        case 19:
                        case 24:
                        case 29:
                        case 34:
                        case 39:
                        case 44:
                        case 49:
                        case 54:
                        case 59:
                        case 64:
                        case 69:
                        case 74:
                        case 79:
                        case 84:
                        case 89:
                        case 94:
                        case 98:

                            numberGift = 750;
                            break;
                        case 7:
                        case 11:
                        case 15:
                        case 17:
                        case 21:
                        case 25:
                        case 27:
                        case 31:
                        case 35:                      
                        case 37:
                        case 41:
                        case 45:
                        case 47:                       
                        case 55:
                        case 57:                        
                        case 65:
                        case 67:
                        case 75:
                        case 77:
                        case 81:
                        case 85:
                        case 87:
                        case 91:
                        case 95:
                        case 97:
                            numberGift = 500;
                            break;                        
                        default:
                            numberGift = 100;
                            break;
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("Level_Somtum") >= 20)
        {
            switch (randomGift)
            {
                case 1:
                case 4:
                case 15:
                case 18:
                case 7:
                case 11:
                    GiftAnim.SetInteger("State", 2);       //Case Gift Gold
                    // Of rolls 0–29, 5 pays 5, 10 and 20 pay 2, 15 and 25 pay 3, and the rest pay
                    // 1. The forced first open gives 1 gold and the third, using 15, gives 3.
                    caseRandom = Random.Range(0, 30);
                    if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 0)
                    {
                        caseRandom = 1;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 1);
                    }
                    else if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 2)
                    {
                        caseRandom = 15;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 3);
                    }

                    if (caseRandom == 5)
                    {
                        numberGift = 5;
                    }
                    else if 
                        (caseRandom == 10  ||
                        caseRandom == 20   ||
                        caseRandom == 30   ||
                        caseRandom == 40   ||
                        caseRandom == 50   ||
                        caseRandom == 60   ||
                        caseRandom == 70   ||
                        caseRandom == 80)
                    {
                        numberGift = 2;
                    }
                    else if 
                        (  caseRandom == 15     ||
                        caseRandom == 25        ||
                        caseRandom == 35        ||
                        caseRandom == 45        ||
                        caseRandom == 55        ||
                        caseRandom == 65        ||
                        caseRandom == 75        ||
                        caseRandom == 85)
                    {
                        numberGift = 3;
                    }
                    else 
                    {
                        numberGift = 1;
                    }
                   
                    break;
                default:

                    GiftAnim.SetInteger("State", 1);      //Case Bonus 
                    // In this band the default pays 750 and 100 is listed explicitly. The forced
                    // second open (7) pays 500, 5 pays 5000 and 18 pays 3000.
                    caseRandom = Random.Range(0, 100);
                    if (PlayerPrefs.GetInt("OpenGiftFirstTime") == 1)
                    {
                        caseRandom = 7;
                        PlayerPrefs.SetInt("OpenGiftFirstTime", 2);
                    }
                    switch (caseRandom)
                    {
                        case 5:
                            numberGift = 5000;
                            break;
                        case 18:
                            numberGift = 3000;
                            break;                       
                        case 26:
                        case 56:                       
                            numberGift = 2000;
                            break;                     
                        case 10:
                        case 20:
                        case 30:
                        case 40:
                        case 50:
                        case 60:
                        case 70:
                        case 80:
                            numberGift = 1000;
                            break;
                        case 2:
                        case 4:
                        case 7:
                        case 9:
                        case 12:
                        case 14:
                        case 17:
                        case 19:
                        case 22:
                        case 24:
                        case 27:
                        case 29:
                        case 32:
                        case 34:
                        case 37:
                        case 39:
                        case 42:
                        case 44:
                        case 47:
                        case 49:
                        case 52:
                        case 57:
                        case 59:
                        case 62:
                        case 67:
                        case 69:
                        case 72:
                        case 77:
                        case 79:
                        case 82:
                        case 87:
                        case 89:
                        case 92:
                        case 97:
                        case 99:
                            numberGift = 500;
                            break;
                        case 3:
                        case 8:
                        case 13:
                        case 23:
                        case 28:
                        case 33:
                        case 38:
                        case 43:
                        case 53:
                        case 54:
                        case 63:
                        case 64:
                        case 73:
                        case 74:
                        case 83:
                        case 84:
                        case 93:
                        case 94:
                            numberGift = 100;
                            break;
                        default:
                            numberGift = 750;
                            break;
                    }
                    break;
            }
        }

        // The prize is now fixed; state 2 makes Update start GetGift.
        canOpen = 2;
        yield return null;            
    }
    public void ShowAd()
    {
        // When the rewardedVideo placement is ready it is shown with HandleShowResult as callback;
        // otherwise a retry wait starts.
        if(Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            StartCoroutine(RetryAdsVideo());            
        }
    }   
    public IEnumerator RetryAdsVideo()
    {
        var timer = 0f;
        // Polls every 0.5 s while ads are not initialized or not ready, and stops waiting after 20
        // s (40 polls). ShowAd is called either way, and it starts another retry if the ad is
        // still not ready.
        while (!Advertisement.isInitialized || !Advertisement.IsReady("rewardedVideo"))
        {
            if(timer < 20)
            {
                yield return new WaitForSeconds(0.5f);
                timer += 0.5f;
            }
            else if (timer >= 20)
            {
                break;
            }
        }
        timer = 0f;
        ShowAd();
    }
    void HandleShowResult(ShowResult result)
    {
       
        switch (result)
        {
            // Only a finished ad advances to state 1. Skipped or failed views leave state 0, so
            // the button offers the video again.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                canOpen = 1;            

                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");                
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");              
                break;
        }
    }
    /// <summary>
    /// Waits one frame at a time until no ad is showing, then sets state 1.
    /// </summary>
    IEnumerator WaifAdsFinished()
    {
        while (Advertisement.isShowing)
        {
            yield return null;
        }
        if (!Advertisement.isShowing)
        {
            canOpen = 1;
        }
        yield return null;
    }
    IEnumerator GetGift()
    {
        // Walks through states 3 and 4, 0.5 s each; during 4, Update shows the prize amount.
        canOpen = 3;
        yield return new WaitForSeconds(0.5f);

        canOpen = 4;
        yield return new WaitForSeconds(0.5f);

        canOpen = 5;

        string analytics;
        Dictionary<string, object> dicOutPut;

        // Sends the custom analytics event AnalyticsAdsFreeGift with TimeFreeGift set to 0 each
        // time a gift reaches the collect state.
        analytics = ("AnalyticsAdsFreeGift");
        dicOutPut = new Dictionary<string, object>();
        dicOutPut.Add("TimeFreeGift", 0);
        Analytics.CustomEvent(analytics, dicOutPut);

        // Brings back the button hidden by OpenGift; in state 5 it acts as the collect button.
        OpenbuttonImg.enabled = true;
        OpenbuttonImg.transform.GetChild(0).transform.GetComponent<Text>().enabled = true;

        yield return null;
    }
    IEnumerator CollectGift()
    {
        // State 6 makes ButtonOpen ignore presses until this sequence returns to 0.
        canOpen = 6;

        switch (randomGift)
        {
            case 1:
            case 4:
            case 15:
            case 18:
            case 7:
            case 11:
                // Gold prizes play animator state 4 and cash prizes state 3, using the same roll
                // set as OpenGift.
                GiftAnim.SetInteger("State", 4);
                break;
            default:
                GiftAnim.SetInteger("State", 3);
                break;
        }

        source.PlayOneShot(CollectgiftSound, 2f);

        yield return new WaitForSeconds(0.1f);

        switch (randomGift)
        {
            case 1:
            case 4:
            case 15:
            case 18:
            case 7:
            case 11:
                // Adds the prize to the stored total, e.g. Gold 12 plus a 3-gold prize gives 15.
                int gold = PlayerPrefs.GetInt("Gold");
                gold += numberGift;
                PlayerPrefs.SetInt("Gold", gold);
                break;
            default:
                int money = PlayerPrefs.GetInt("Money");
                money += numberGift;
                PlayerPrefs.SetInt("Money", money);
                break;
        }

        // Clearing the amount marks the prize as credited, so ClickXButton will not add it a
        // second time.
        numberGift = 0;

        // As in the level-up bonus, an object tagged TimeClock with UpdateDataBase must exist
        // here.
        GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
        timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();

        yield return new WaitForSeconds(0.2f);
        GiftAnim.SetInteger("State", 0);

        switch (randomGift)
        {
            case 1:
            case 4:
            case 15:
            case 18:
            case 7:
            case 11:
                // Plays the gold or coin pickup animation; both animators are reset 0.5 s later.
                GetGoldAnim.SetInteger("State", 1);
                break;
            default:
                GetCoinAnim.SetInteger("State", 1);
                break;
        }

        yield return new WaitForSeconds(0.5f);
        GetCoinAnim.SetInteger("State", 0);
        GetGoldAnim.SetInteger("State", 0);

        // Back to state 0, where Update restores the idle labels, animator and text position.
        canOpen = 0;
    }
    /// <summary>
    /// Credits a rolled but uncollected prize (nonzero numberGift) to Gold or Money using the same
    /// roll set, resets the pickup animators and returns to state 0. With no pending prize it does
    /// nothing.
    /// </summary>
    public void ClickXButton()
    {
        if(numberGift != 0)
        {
            switch (randomGift)
            {
                case 1:
                case 4:
                case 15:
                case 18:
                case 7:
                case 11:
                    int gold = PlayerPrefs.GetInt("Gold");
                    gold += numberGift;
                    PlayerPrefs.SetInt("Gold", gold);
                    break;
                default:
                    int money = PlayerPrefs.GetInt("Money");
                    money += numberGift;
                    PlayerPrefs.SetInt("Money", money);
                    break;
            }

            numberGift = 0;

            GameObject timeClockAndUpdateData = GameObject.FindGameObjectWithTag("TimeClock");
            timeClockAndUpdateData.GetComponent<UpdateDataBase>().StartUpdateCashGold();

            GetCoinAnim.SetInteger("State", 0);
            GetGoldAnim.SetInteger("State", 0);

            canOpen = 0;
        }
    }
}
