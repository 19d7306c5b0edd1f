using UnityEngine;
using UnityEngine.UI;

// Placeholder with the members ControlUpGradeShopSomtum and NotificationUpgrade use; its issue
// writes the Somtum shop upgrade scene's core.
public class CoreUpGradeShopSomtum : MonoBehaviour
{
    public string caseUpgrade;
    public int customerWaittimesCanUp;
    public int extraClientCanUp;
    public int moneyBonusCanUp;
    public GetTimeUpGrade timeClock;
    public GameObject panelReduceTimeUpgrade;
    public Button ReduceTimerButton;
    public Sprite[] ReduceTimerSprite;
    public Text ReduceTimerTxt;
    public GameObject panelAfterUpgrade;
    public RectTransform background_Rect;
    public RectTransform blueshadow_Rect;
    public GameObject UseFreeUpgradeButton;

    public static bool isSetupNotification;
    public static int timeDelayNotification;
    public static bool isCancleNotification;

    public void ShowInfo() { }
    public void CloseInfo() { }
    public void ShowPanelNotEnoughMoney() { }
}
