/*
 * Drives the Ice Pop upgrade shop panel. Each frame it fills the three stat bars from saved
 * values, and once an item is selected it shows that item's sprites, prices and timer. It also
 * points the upgrade button at either a start-upgrade or a finish-upgrade action. The upgrade
 * calls themselves go through the selected item's ControlUpGradeShopIcePop. caseUpgrade is the
 * shared selection state: a single space means nothing is selected, otherwise it is the name of
 * the item's GameObject. CloseInfo clears it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SmartLocalization;

public class CoreUpGradeShopIcePop : MonoBehaviour
{
    /// <summary>
    /// Name of the selected item's GameObject, looked up with GameObject.Find every frame; " " is
    /// the no-selection sentinel checked in SetUpPicShow.
    /// </summary>
    public string caseUpgrade;
    public ControlUpGradeShopIcePop upgradeObj;

    /// <summary>
    /// Preview increments added on top of the saved stat values to draw the "after upgrade" bars;
    /// CloseInfo resets them to 0.
    /// </summary>
    public int customerWaittimesCanUp;
    public int extraClientCanUp;
    public int moneyBonusCanUp;

    /// <summary>
    /// Index 0 shows the previewed value (saved plus increment) and index 1 shows the current saved
    /// value.
    /// </summary>
    public Image[] customerWaittimesBar = new Image[2];
    public Image customerWaittimesBarShow;

    public float customerWaitTimesOrigin;
    public float customerWaitTimesUp;
    public float customerWaitTimesX;

    public Image[] extraClientBar = new Image[2];
    public Image extraClientBarShow;

    public float extraClientOrigin;
    public float extraClientUp;
    public float extraClientX;

    public Image[] moneyBonusBar = new Image[2];
    public Image moneyBonusBarShow;

    public float moneyBonusOrigin;
    public float moneyBonusUp;
    public float moneyBonusX;

    public GameObject panelInfo;
    public Image picShow;
    public Image picShow2;
    public Image picShow3;
    public Image arrowShow;

    public GameObject CashPanel;
    public GameObject GoldPanel;
    public GameObject FinishNowPanel;

    public Text cashShow;
    public Text goldShow;
    public Text finishnowShow;
    public Text timer;

    public Button buttonUpgrade;
    public Button buttonFinishTest;

    public Sprite[] spriteButtonUpgrade = new Sprite[4];

    public GameObject panelNotEnoughMoney;

    public GetTimeUpGrade timeClock;
    public Text clock;
    public GameObject timeClockPrefab;

    int level;

    public GameObject panelReduceTimeUpgrade;
    public Button ReduceTimerButton;
    public Text ReduceTimerTxt;
    public Sprite[] ReduceTimerSprite;
    public GameObject ReduceTimeButtonObj;
    /// <summary>
    /// Static, so the values are shared across instances and scene loads; Start resets all three
    /// each time the shop opens.
    /// </summary>
    public static bool isSetupNotification = false;
    public static int timeDelayNotification = 0;
    public static bool isCancleNotification = false;
    public RectTransform background_Rect;
    public RectTransform blueshadow_Rect;
    public GameObject panelAfterUpgrade;

    // Use this for initialization
    void Start()
    {
        // Start with nothing selected so SetUpPicShow does nothing until an item sets caseUpgrade.
        caseUpgrade = " ";

        CloseInfo();
        panelNotEnoughMoney.SetActive(false);
        panelReduceTimeUpgrade.SetActive(false);

        // Reuse an existing clock tagged TimeClock if the scene has one, so a second clock isn't
        // instantiated on top of it.
        if (GameObject.FindWithTag("TimeClock") == null)
        {
            GameObject prefebTime = Instantiate(timeClockPrefab, transform.position, Quaternion.identity) as GameObject;
            timeClock = prefebTime.GetComponent<GetTimeUpGrade>();
        }
        else
        {
            timeClock = GameObject.FindWithTag("TimeClock").GetComponent<GetTimeUpGrade>();
        }

        isSetupNotification = false;
        timeDelayNotification = 0;
        isCancleNotification = false;
    }

    // Update is called once per frame
    void Update()
    {
        // All three bars are recomputed from PlayerPrefs every frame, so they follow saved changes
        // without an explicit refresh call.
        CustomerWaitTimes();
        ExtraClient();
        MoneyBonus();

        SetUpPicShow();
    }

    void SetUpPicShow()
    {
        if (caseUpgrade != " ")
        {
            // The lookup happens every frame, and it assumes an object with exactly this name
            // exists and carries the component.
            upgradeObj = GameObject.Find(caseUpgrade).GetComponent<ControlUpGradeShopIcePop>();
            level = upgradeObj.levelObj;

            // Below level 3, the current and next-level sprites are shown with an arrow between
            // them, so itemUiSprite needs index level+1. At level 2 that means 4 entries. At level
            // 3 or above, only the current sprite is shown.
            if (upgradeObj.levelObj < 3)
            {
                picShow.gameObject.SetActive(true);
                picShow2.gameObject.SetActive(true);
                picShow.sprite = upgradeObj.itemUiSprite[level];
                picShow2.sprite = upgradeObj.itemUiSprite[level + 1];

                picShow3.gameObject.SetActive(false);
                arrowShow.gameObject.SetActive(true);
            }
            else if (upgradeObj.levelObj >= 3)
            {
                picShow.gameObject.SetActive(false);
                picShow2.gameObject.SetActive(false);
                picShow3.gameObject.SetActive(true);
                arrowShow.gameObject.SetActive(false);
                picShow3.sprite = upgradeObj.itemUiSprite[level];
            }

            // A nonzero "<name>IcePopUpGrading" flag means an upgrade is running. The buy panels
            // are then swapped for the finish-now panel and the reduce-time button.
            if (PlayerPrefs.HasKey(caseUpgrade + "IcePopUpGrading") && PlayerPrefs.GetInt(caseUpgrade + "IcePopUpGrading") != 0)
            {
                CashPanel.SetActive(false);
                GoldPanel.SetActive(false);
                FinishNowPanel.SetActive(true);
                //TimeClock
                ReduceTimeButtonObj.SetActive(true);
            }
            else
            {
                CashPanel.SetActive(true);
                GoldPanel.SetActive(true);
                FinishNowPanel.SetActive(false);
                //TimeClock
                ReduceTimeButtonObj.SetActive(false);
            }


            cashShow.text = upgradeObj.moneyPriceInt.ToString();
            goldShow.text = upgradeObj.goldPriceInt.ToString();
            // Finish-now uses the same gold price as the gold purchase.
            finishnowShow.text = upgradeObj.goldPriceInt.ToString();

            timer.text = upgradeObj.coolDownTimeString;

            // The saved state under namePlayerPreb[1] picks the button action: 0 means start an
            // upgrade and 1 means finish one. Any other value leaves the button as it was.
            switch (PlayerPrefs.GetInt(upgradeObj.namePlayerPreb[1]))
            {
                case 0:
                    // This runs every frame, so both listeners are removed before one is re-added.
                    // Without that, a click would fire once per elapsed frame.
                    buttonUpgrade.onClick.RemoveListener(CallUpgradeFinish);
                    buttonUpgrade.onClick.RemoveListener(CallUpgrade);
                    buttonUpgrade.onClick.AddListener(CallUpgrade);
                    // typeLanguage 0 uses the even sprite of each pair (0 or 2), and any other
                    // language uses the odd one (1 or 3).
                    if (PlayerPrefs.GetInt("typeLanguage") == 0)
                    {
                        buttonUpgrade.GetComponent<Image>().sprite = spriteButtonUpgrade[0];
                    }
                    else
                    {
                        buttonUpgrade.GetComponent<Image>().sprite = spriteButtonUpgrade[1];
                    }
                    break;
                case 1:
                    buttonUpgrade.onClick.RemoveListener(CallUpgrade);
                    buttonUpgrade.onClick.RemoveListener(CallUpgradeFinish);
                    buttonUpgrade.onClick.AddListener(CallUpgradeFinish);
                    if (PlayerPrefs.GetInt("typeLanguage") == 0)
                    {
                        buttonUpgrade.GetComponent<Image>().sprite = spriteButtonUpgrade[2];
                    }
                    else
                    {
                        buttonUpgrade.GetComponent<Image>().sprite = spriteButtonUpgrade[3];
                    }
                    break;
            }
        }
    }

    void CallUpgrade()
    {
        upgradeObj.UpGradeObj();

    }

    void CallUpgradeFinish()
    {
        upgradeObj.UpGradeObjToFinish();

    }

    void TestFinishFree()
    {
        upgradeObj.UpGradeObjToFinishFree();
    }


    void CustomerWaitTimes()
    {
        // Origin is a float, so the division by 100 is already floating point. For example, a
        // saved 40 with an increment of 20 gives X = 0.4 and Up = 0.6 as fill amounts.
        customerWaitTimesOrigin = PlayerPrefs.GetInt("CustomerWaittimesIcePop");
        customerWaitTimesX = customerWaitTimesOrigin / 100;
        customerWaitTimesUp = (customerWaittimesCanUp + customerWaitTimesOrigin) / 100;

        customerWaittimesBar[0].fillAmount = customerWaitTimesUp;
        customerWaittimesBar[1].fillAmount = customerWaitTimesX;

        customerWaittimesBarShow.fillAmount = customerWaitTimesX;
    }

    void ExtraClient()
    {
        extraClientOrigin = PlayerPrefs.GetInt("ExtraClientIcePop");
        extraClientX = extraClientOrigin / 100f;
        extraClientUp = (extraClientCanUp + extraClientOrigin) / 100f;

        extraClientBar[0].fillAmount = extraClientUp;
        extraClientBar[1].fillAmount = extraClientX;

        extraClientBarShow.fillAmount = extraClientX;
    }

    void MoneyBonus()
    {
        moneyBonusOrigin = PlayerPrefs.GetInt("MoneyBonusIcePop");
        moneyBonusX = moneyBonusOrigin / 100;
        moneyBonusUp = (moneyBonusCanUp + moneyBonusOrigin) / 100;

        moneyBonusBar[0].fillAmount = moneyBonusUp;
        moneyBonusBar[1].fillAmount = moneyBonusX;

        moneyBonusBarShow.fillAmount = moneyBonusX;
    }

    public void ShowInfo()
    {
        panelInfo.SetActive(true);
    }

    public void CloseInfo()
    {
        panelInfo.SetActive(false);

        // Closing the panel also clears the selection and preview increments, so bars stop showing
        // an upgrade preview.
        customerWaittimesCanUp = 0;
        extraClientCanUp = 0;
        moneyBonusCanUp = 0;
        caseUpgrade = " ";
    }

    public void ShowPanelNotEnoughMoney()
    {
        panelNotEnoughMoney.SetActive(true);
    }

    public void ClosePanelNotEnoughMoney()
    {
        // The 0.2 s delay lets the close happen after the button press has played out, rather than
        // on the same frame.
        StartCoroutine(ClosePanelNotEnoughMoneyCoroutine());

    }

    IEnumerator ClosePanelNotEnoughMoneyCoroutine()
    {
        yield return new WaitForSeconds(0.2f);
        panelNotEnoughMoney.SetActive(false);
    }

    public void ClickReduceTime()
    {
        upgradeObj.ShowAdReduceTime();
    }

    public void ClickMovetoNextLevel()
    {
        StartCoroutine(BacktoIcepop());
    }

    IEnumerator BacktoIcepop()
    {
        panelAfterUpgrade.SetActive(false);
        yield return new WaitForSeconds(0.2f);

        // The level sent back to the stage is capped at 35. For example, a saved 40 loads level
        // 35, while a saved 12 loads 12.
        if (PlayerPrefs.GetInt("Level_IcePop") < 35)
        {
            LogicSelectLevelIcePop.IcePopLevel = PlayerPrefs.GetInt("Level_IcePop");
        }
        else
        {
            LogicSelectLevelIcePop.IcePopLevel = 35;
        }

        SceneManager.LoadScene("IcePopStage");
    }
}
