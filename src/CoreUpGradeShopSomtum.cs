using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Upgrade shop panel for the somtum stage. Every frame it rereads the upgrade state from
/// PlayerPrefs and redraws the bars, item pictures, prices, upgrade button and free-upgrade button.
/// </summary>
public class CoreUpGradeShopSomtum : MonoBehaviour {
	public string caseUpgrade;
	public ControlUpGradeShopSomtum upgradeObj;

	public int customerWaittimesCanUp;
	public int extraClientCanUp;
	public int moneyBonusCanUp;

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


	public GameObject panelNotEnoughMoney;

	public GetTimeUpGrade timeClock;
	public Text clock;
	public GameObject timeClockPrefab;

	private int level;

	public GameObject panelReduceTimeUpgrade;
	public Button ReduceTimerButton;
	public Text ReduceTimerTxt;
	public Sprite[] ReduceTimerSprite;
	public GameObject ReduceTimeButtonObj;

	//notification

	public static bool isSetupNotification;
	public static int timeDelayNotification;
	public static bool isCancleNotification;

	public RectTransform background_Rect;
	public RectTransform blueshadow_Rect;

	public GameObject panelAfterUpgrade;
	public Sprite[] spriteButtonUpgrade = new Sprite[4];

	public GameObject UseFreeUpgradeButton;

	void Start () {
		// A single space marks "nothing selected", as CloseInfo leaves it.
		caseUpgrade = " ";

		CloseInfo ();

		panelNotEnoughMoney.SetActive (false);
		panelReduceTimeUpgrade.SetActive (false);

		// Only one clock is kept: the prefab is spawned only when no object tagged TimeClock
		// exists.
		if (GameObject.FindWithTag ("TimeClock") == null) {
			GameObject timeObj = Instantiate (timeClockPrefab, transform.position, Quaternion.identity) as GameObject;
			timeClock = timeObj.GetComponent<GetTimeUpGrade> ();

		} else {
			timeClock = GameObject.FindWithTag ("TimeClock").GetComponent<GetTimeUpGrade> ();

		}

		// The static notification flags are reset every time the shop opens.
		isSetupNotification = false;
		timeDelayNotification = 0;
		isCancleNotification = false;
	}

	void Update () {

		CustomerWaitTimes ();
		ExtraClient	();
		MoneyBonus	();

		SetUpPicShow ();
	}

	void SetUpPicShow () {
		if (caseUpgrade != " ") {

			// caseUpgrade must name a scene object that carries ControlUpGradeShopSomtum.
			upgradeObj = GameObject.Find (caseUpgrade).GetComponent<ControlUpGradeShopSomtum> ();

			level = upgradeObj.levelObj;

			// Below level 3 the current and next sprites are both shown; from 3 up only the
			// current one.
			if (upgradeObj.levelObj < 3) {

				picShow.gameObject.SetActive (true);
				picShow2.gameObject.SetActive (true);

				picShow.sprite = upgradeObj.itemUiSprite [level];
				picShow2.sprite = upgradeObj.itemUiSprite [level + 1];

				picShow3.gameObject.SetActive (false);
				arrowShow.gameObject.SetActive (true);


			} else if (upgradeObj.levelObj >= 3) {

				picShow.gameObject.SetActive (false);
				picShow2.gameObject.SetActive (false);

				picShow3.gameObject.SetActive (true);

				arrowShow.gameObject.SetActive (false);

				picShow3.sprite = upgradeObj.itemUiSprite [level];

			}

			// A nonzero "<name>SomtumUpGrading" means an upgrade is running: the finish-now and
			// reduce-time controls replace the prices.
			if (PlayerPrefs.GetInt (caseUpgrade + "SomtumUpGrading") != 0) {
				CashPanel.SetActive (false);
				GoldPanel.SetActive (false);
				FinishNowPanel.SetActive (true);

				ReduceTimeButtonObj.SetActive (true);

			} else {

				CashPanel.SetActive (true);
				GoldPanel.SetActive (true);
				FinishNowPanel.SetActive (false);

				ReduceTimeButtonObj.SetActive (false);

			}

			cashShow.text = upgradeObj.moneyPriceInt.ToString ();
			goldShow.text = upgradeObj.goldPriceInt.ToString ();
			finishnowShow.text = upgradeObj.goldPriceInt.ToString ();
			timer.text = upgradeObj.coolDownTimeString;


			// A stored 0 wires the button to start an upgrade and 1 to finish one. The sprite
			// index follows the language: 0 and 2 for typeLanguage 0, 1 and 3 otherwise.
			switch(PlayerPrefs.GetInt(upgradeObj.namePlayerPreb[1])) 
			{
			case 0:
				buttonUpgrade.onClick.RemoveListener(CallUpgradeFinish);
				buttonUpgrade.onClick.RemoveListener(CallUpgrade);
				buttonUpgrade.onClick.AddListener(CallUpgrade);
				if (PlayerPrefs.GetInt ("typeLanguage") == 0) {
					buttonUpgrade.GetComponent<Image> ().sprite = spriteButtonUpgrade[0];
				} else {
					buttonUpgrade.GetComponent<Image> ().sprite = spriteButtonUpgrade[1];
				}
				break;
			case 1:
				buttonUpgrade.onClick.RemoveListener(CallUpgrade);
				buttonUpgrade.onClick.RemoveListener(CallUpgradeFinish);
				buttonUpgrade.onClick.AddListener(CallUpgradeFinish);
				if (PlayerPrefs.GetInt ("typeLanguage") == 0) {
					buttonUpgrade.GetComponent<Image> ().sprite = spriteButtonUpgrade[2];
				} else {
					buttonUpgrade.GetComponent<Image> ().sprite = spriteButtonUpgrade[3];
				}
				break;
			}

			CheckFreeUpgrade ();
		}
	}

	/// <summary>
	/// The free-upgrade button shows only when the reward for the selected item's tier is
	/// unclaimed: "Get1stFreeUpgrade" at level 0, "Get2ndFreeUpgrade" at level 1, each 1 while
	/// owed and 99 once used.
	/// </summary>
	void CheckFreeUpgrade () {
		if (level == 0) {
			UseFreeUpgradeButton.SetActive (PlayerPrefs.GetInt ("Get1stFreeUpgrade") == 1);
		} else if (level == 1) {
			UseFreeUpgradeButton.SetActive (PlayerPrefs.GetInt ("Get2ndFreeUpgrade") == 1);
		} else {
			UseFreeUpgradeButton.SetActive (false);
		}
	}

	void CallUpgrade () {
		upgradeObj.UpGradeObj ();
	}

	void CallUpgradeFinish () {
		upgradeObj.UpGradeObjToFinish ();
	}

	void TestFinishFree () {
		upgradeObj.UpGradeObjToFinishFree ();
	}

	public void ClickUseFreeUpgrade () {
		upgradeObj.ClickUseFreeUpgrade ();
	}

	/// <summary>
	/// The stored value is a percentage turned into a 0–1 fill. Bar 0 previews the value after the
	/// pending increase and bar 1 shows the current value.
	/// </summary>
	void CustomerWaitTimes () {
		customerWaitTimesOrigin = PlayerPrefs.GetInt ("CustomerWaittimesSomtum");
		customerWaitTimesX = customerWaitTimesOrigin / 100;
		customerWaitTimesUp = (customerWaittimesCanUp + customerWaitTimesOrigin) / 100;

		customerWaittimesBar [0].fillAmount = customerWaitTimesUp;
		customerWaittimesBar [1].fillAmount = customerWaitTimesX;

		customerWaittimesBarShow.fillAmount = customerWaitTimesX;

	}

	void ExtraClient () {
		extraClientOrigin = PlayerPrefs.GetInt ("ExtraClientSomtum");
		extraClientX = extraClientOrigin / 100;
		extraClientUp = (extraClientCanUp + extraClientOrigin) / 100;

		extraClientBar [0].fillAmount = extraClientUp;
		extraClientBar [1].fillAmount = extraClientX;

		extraClientBarShow.fillAmount = extraClientX;
	}

	void MoneyBonus () {
		moneyBonusOrigin = PlayerPrefs.GetInt ("MoneyBonusSomtum");
		moneyBonusX = moneyBonusOrigin / 100;
		moneyBonusUp = (moneyBonusCanUp + moneyBonusOrigin) / 100;

		moneyBonusBar [0].fillAmount = moneyBonusUp;
		moneyBonusBar [1].fillAmount = moneyBonusX;

		moneyBonusBarShow.fillAmount = moneyBonusX;
	}


	public void ShowInfo () {
		panelInfo.SetActive (true);
	}

	/// <summary>
	/// Closing the info panel also clears the pending increases and the selection, so the preview
	/// bars fall back to the stored values.
	/// </summary>
	public void CloseInfo () {

		panelInfo.SetActive (false);

		customerWaittimesCanUp = 0;
		extraClientCanUp 	= 0;
		moneyBonusCanUp	= 0;
		caseUpgrade = " ";

	}

	public void ShowPanelNotEnoughMoney () {
		panelNotEnoughMoney.SetActive (true);
	}

	public void ClosePanelNotEnoughMoney () {
		StartCoroutine(ClosePanelNotEnoughMoneyCoroutine());
	}

	IEnumerator ClosePanelNotEnoughMoneyCoroutine() {

		yield return new WaitForSeconds(0.2f);
		panelNotEnoughMoney.SetActive (false);
	}

	public void ClickReduceTime () {
		upgradeObj.ShowAdReduceTime ();
	}

	public void ClickMovetoNextLevel () {
		StartCoroutine (BacktoSomtum ());
	}

	IEnumerator BacktoSomtum() {

		panelAfterUpgrade.SetActive (false);

		yield return new WaitForSeconds(0.2f);
		// The stage to open is capped at 35.
		if (PlayerPrefs.GetInt ("Level_Somtum") < 35) {
			LogicSelectLevelSomTum.somtumLevel = PlayerPrefs.GetInt ("Level_Somtum");
		} else {
			LogicSelectLevelSomTum.somtumLevel = 35;
		}
		SceneManager.LoadScene ("SomtumStage");
	}



}
