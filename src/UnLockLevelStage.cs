/*
 * Drives one stage button from saved progress. CheckUnlock reads this stage's level key and
 * free-ticket state to set stageUnlock, tint child 0 and show or hide the ticket object, and it
 * may open the shared control panel once. It then counts how many of the three level keys are
 * above zero into the static countUnlock and passes that count to the two restaurant achievement
 * checks. ButtonGo reads stageUnlock: 0 opens the control panel for this stage and 1 loads a
 * scene, and each stage also sends one analytics event the first time it is pressed. CheckUnlock
 * must run before ButtonGo so that stageUnlock is current.
 */
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;
using UnityEngine.Advertisements;

using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

using System.Collections.Generic;

public class UnLockLevelStage : MonoBehaviour {

    public ControlUnlockStage control;
    public ControlUnlockStage.stageEnum thisStage;

    /// <summary>
    /// 0 means a press opens the control panel and 1 means it loads the stage's scene. Only
    /// CheckUnlock sets it, so until then it holds its serialized value.
    /// </summary>
    public int stageUnlock;

    ButtonScaleClick scaleButton;
    public Image thisImage;

    /// <summary>
    /// This is static, so every instance shares the count written by the most recent CheckUnlock.
    /// </summary>
    public static int countUnlock;
    public GameObject freeTicketGameObj;

    void Start () {
        // The ticket starts hidden, and CheckUnlock shows it again when the free state calls for
        // it.
        if(freeTicketGameObj != null)
        {
            freeTicketGameObj.SetActive(false);
        }
	}
	void Update () {
	
	}

    public void CheckUnlock()
    {
        switch(thisStage)
        {
            case ControlUnlockStage.stageEnum.Somtum:
                // A saved level of 0 locks the stage and greys the icon to 0.7, while any positive
                // level unlocks it with a white tint.
                if(PlayerPrefs.GetInt("Level_Somtum") == 0)
                {
                    stageUnlock = 0;
                    transform.GetChild(0).transform.GetComponent<Image>().color = new Color(0.7f,0.7f,0.7f);
                }else if(PlayerPrefs.GetInt("Level_Somtum") > 0)
                {
                    stageUnlock = 1;
                    transform.GetChild(0).transform.GetComponent<Image>().color = Color.white;
                }
                break;

            case ControlUnlockStage.stageEnum.RadKhao:
                if(PlayerPrefs.GetInt("Level_CurryRice") == 0)
                {
                    stageUnlock = 0;
                    // States 1 and 3 of "GetFreeStateRadkhao" show the ticket. With no saved level
                    // the grey tint is then skipped, so the icon keeps its current colour.
                    if(PlayerPrefs.GetInt("GetFreeStateRadkhao") == 1 || PlayerPrefs.GetInt("GetFreeStateRadkhao") == 3)
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(true);
                        }
                    }else
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(false);
                        }
                        transform.GetChild(0).transform.GetComponent<Image>().color = new Color(0.7f,0.7f,0.7f);
                    }

                }else if(PlayerPrefs.GetInt("Level_CurryRice") > 0)
                {
                    // A ticket in state 1 or 3 forces stageUnlock to 0 even with a saved level, so
                    // ButtonGo opens the panel instead of the level select.
                    if(PlayerPrefs.GetInt("GetFreeStateRadkhao") == 1 || PlayerPrefs.GetInt("GetFreeStateRadkhao") == 3)
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(true);
                        }
                        stageUnlock = 0;
                    }else
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(false);
                        }
                        stageUnlock = 1;
                    }
                    transform.GetChild(0).transform.GetComponent<Image>().color = Color.white;
                }
                // State 2 opens the panel for this stage at once and is then moved to 3, so this
                // automatic display happens only once. The ticket stays visible afterwards because
                // 3 is also a showing state.
                if(PlayerPrefs.GetInt("GetFreeStateRadkhao") == 2)
                {
                    control.showing = true;
                    control.stageThis = thisStage;
                    if(freeTicketGameObj != null)
                    {
                        freeTicketGameObj.SetActive(true);
                    }
                    control.ShowPanel();
                    PlayerPrefs.SetInt("GetFreeStateRadkhao", 3);
                }
                break;
            case ControlUnlockStage.stageEnum.Kanom:
            // This follows the same scheme as the RadKhao case, using "Level_IcePop" and
            // "GetFreeStateKanom".
            if(PlayerPrefs.GetInt("Level_IcePop") == 0)
                {
                    stageUnlock = 0;
                    if(PlayerPrefs.GetInt("GetFreeStateKanom") == 1 || PlayerPrefs.GetInt("GetFreeStateKanom") == 3)
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(true);
                        }
                    }else
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(false);
                        }
                        transform.GetChild(0).transform.GetComponent<Image>().color = new Color(0.7f,0.7f,0.7f);
                    }

                }else if(PlayerPrefs.GetInt("Level_IcePop") > 0)
                {

                    if(PlayerPrefs.GetInt("GetFreeStateKanom") == 1 || PlayerPrefs.GetInt("GetFreeStateKanom") == 3)
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(true);
                        }
                        stageUnlock = 0;
                    }else
                    {
                        if(freeTicketGameObj != null)
                        {
                            freeTicketGameObj.SetActive(false);
                        }
                        stageUnlock = 1;
                    }
                    transform.GetChild(0).transform.GetComponent<Image>().color = Color.white;
                }

                // As with the RadKhao state 2 check, the panel pops up once and the state then
                // advances to 3.
                if(PlayerPrefs.GetInt("GetFreeStateKanom") == 2)
                {
                    control.showing = true;
                    control.stageThis = thisStage;
                    if(freeTicketGameObj != null)
                    {
                        freeTicketGameObj.SetActive(true);
                    }
                    control.ShowPanel();
                    PlayerPrefs.SetInt("GetFreeStateKanom", 3);
                }
                break;
        }

        // Counts the stages with a positive saved level. For example, Somtum 3, CurryRice 1 and
        // IcePop 0 match the third branch and give 2.
        if(PlayerPrefs.GetInt("Level_Somtum") == 0 && PlayerPrefs.GetInt("Level_CurryRice") == 0
        && PlayerPrefs.GetInt("Level_IcePop") == 0)
        {
            countUnlock = 0;
        }else if(PlayerPrefs.GetInt("Level_Somtum") > 0 && PlayerPrefs.GetInt("Level_CurryRice") == 0
        && PlayerPrefs.GetInt("Level_IcePop") == 0)
        {
            countUnlock = 1;
        }else if(PlayerPrefs.GetInt("Level_Somtum") > 0 && PlayerPrefs.GetInt("Level_CurryRice") > 0
        && PlayerPrefs.GetInt("Level_IcePop") == 0)
        {
            countUnlock = 2;
        }else if(PlayerPrefs.GetInt("Level_Somtum") > 0 && PlayerPrefs.GetInt("Level_CurryRice") == 0
        && PlayerPrefs.GetInt("Level_IcePop") > 0)
        {
            countUnlock = 2;
        }else if(PlayerPrefs.GetInt("Level_Somtum") == 0 && PlayerPrefs.GetInt("Level_CurryRice") > 0
        && PlayerPrefs.GetInt("Level_IcePop") > 0)
        {
            countUnlock = 2;
        }else if(PlayerPrefs.GetInt("Level_Somtum") > 0 && PlayerPrefs.GetInt("Level_CurryRice") > 0
        && PlayerPrefs.GetInt("Level_IcePop") > 0)
        {
            countUnlock = 3;
        }


        switch(countUnlock)
        {
            case 0:
            case 1:
            case 2:
                    // While a restaurant is not yet opened, its progress key receives the count
                    // and its achievement check runs.
                    if(PlayerPrefs.GetInt("open2Resturant") == 0)
                    {
                        PlayerPrefs.SetInt("noOpen2Resturant", countUnlock);
                        control.unlock2.CheckAchivments();
                    }
                    if(PlayerPrefs.GetInt("open3Resturant") == 0)
                    {
                        PlayerPrefs.SetInt("noOpen3Resturant", countUnlock);
                        control.unlock3.CheckAchivments();
                    }
                break;
            // With all three stages unlocked, the second restaurant's progress is capped at 2
            // while the third receives 3.
            case 3:
                    if(PlayerPrefs.GetInt("open2Resturant") == 0)
                    {
                        PlayerPrefs.SetInt("noOpen2Resturant", 2);
                        control.unlock2.CheckAchivments();
                    }
                    if(PlayerPrefs.GetInt("open3Resturant") == 0)
                    {
                        PlayerPrefs.SetInt("noOpen3Resturant", countUnlock);
                        control.unlock3.CheckAchivments();
                    }
                break;
        }

    }

    public void ButtonGo()
    {
        switch(thisStage)
        {
            case ControlUnlockStage.stageEnum.Somtum:
                // A locked stage, with stageUnlock 0, opens the control panel. A value other than
                // 0 or 1 does nothing here apart from the analytics step.
                if(stageUnlock == 0)
                {
                    control.showing = true;
                    control.stageThis = thisStage;
                    control.ShowPanel();
                }
                if(stageUnlock == 1)
                {
                     // The story scene loads while "SomtumStory" is 0, which includes a missing
                     // key; otherwise the level select loads.
                     if(PlayerPrefs.GetInt("SomtumStory")==0)
                    SceneManager.LoadScene("SomtumStory");
                    else
                    SceneManager.LoadScene("SelectSomtumLevel");
                }
                // LoadScene finishes on a later frame, so this still runs. The event is sent only
                // while the flag is 0, and the flag is set to 1 right after, so it goes out once
                // whether or not the stage is locked.
                if(PlayerPrefs.GetInt("AnalyticsSomtumFunnelRev01") == 0)
                {
                    Analytics.CustomEvent ("ClickSomtumLocation", new Dictionary<string, object>
                    {
                        { "clicksomtumlocation", 1 }
                    });
                    PlayerPrefs.SetInt("AnalyticsSomtumFunnelRev01", 1);
                }
            break;

            case ControlUnlockStage.stageEnum.RadKhao:
                if(stageUnlock == 0)
                {
                    control.showing = true;
                    control.stageThis = thisStage;
                    control.ShowPanel();
                }
                if(stageUnlock == 1)
                {
                    SceneManager.LoadScene("SelectCurryOnRiceLevel");
                }
                // The same one-time event pattern is used here, keyed on "AnalyticsRadkhaoFunnel".
                if(PlayerPrefs.GetInt("AnalyticsRadkhaoFunnel") == 0)
                {
                    Analytics.CustomEvent ("radkhaoShopFunnelNo1", new Dictionary<string, object>
                    {
                        { "radkhaoshopno1", 1 }
                    });
                    PlayerPrefs.SetInt("AnalyticsRadkhaoFunnel", 1);
                }
                break;

            case ControlUnlockStage.stageEnum.Kanom:
                if(stageUnlock == 0)
                {
                    control.showing = true;
                    control.stageThis = thisStage;
                    control.ShowPanel();
                }
                if(stageUnlock == 1)
                {
                    SceneManager.LoadScene("SelectIcePopLevel");
                }

                // The one-time event here is keyed on "AnalyticsKanomFunnel".
                if(PlayerPrefs.GetInt("AnalyticsKanomFunnel") == 0)
                {
                    Analytics.CustomEvent ("kanomShopFunnelNo1", new Dictionary<string, object>
                    {
                        { "kanomshopno1", 1 }
                    });
                    PlayerPrefs.SetInt("AnalyticsKanomFunnel", 1);
                }
                break;

            case ControlUnlockStage.stageEnum.Icecream:
                // Icecream ignores stageUnlock and loads its scene directly. CheckUnlock has no
                // case for it, but still updates the shared counts.
                SceneManager.LoadScene("IcecreamStage");
            break;
        }

    }
}
