using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One Somtum achievement tile. Each enum value is the PlayerPrefs claim flag (0 until the reward
/// is collected, 1 after); its progress counter is the "no..." key that the Somtum scripts write,
/// which they stop at the goal and only while the flag is 0.
/// </summary>
public class UiAchivmentsSomtum : MonoBehaviour {
	public enum achivments { usePapaya, useChilli, somtumFourChilli, saleStickyRice, saleLaab, allTreeStar, tenTreeStar, treeStarRainy, stKitchenUpgrade, stShopUpgrade, kitchenAllOneStar, kitchenFull, shopAllOneStar, shopFull };

	public achivments tpyeAchivments;
	public bool canReward;
	public GameObject parent;

	Image UiAchivment_Image;
	/// <summary>
	/// Index 0 is in progress, 1 ready to collect, 2 claimed.
	/// </summary>
	public Sprite[] UiAchivment_Sprite;

	public int moneyReward, goldReward;
	/// <summary>
	/// Index 0 holds the progress text, 1 the coin amount and 2 the gold amount.
	/// </summary>
	public Text[] textAchivments = new Text[3];
	public Image AchivmentsBar_Img;
	public Image[] picReward = new Image[2];
	public Image CollectButton_Img;

	ControlPanelAchivments CoreAchivmentsScript;

	string counterKey;
	int goal;

	/// <summary>
	/// CheckAchivments runs before UiAchivment_Image and CoreAchivmentsScript are assigned, so it
	/// must not touch either of them.
	/// </summary>
	void Start() {
		CheckAchivments();

		UiAchivment_Image = GetComponent<Image>();
		parent.GetComponent<Button>().onClick.AddListener(RewardAchivment);

		CoreAchivmentsScript = GameObject.Find("PanelAchivments").GetComponent<ControlPanelAchivments>();
	}

	void Update() {
		if(PlayerPrefs.GetInt(tpyeAchivments.ToString()) == 0) {
			if(PlayerPrefs.GetInt(counterKey) < goal) {
				UiAchivment_Image.sprite = UiAchivment_Sprite[0];
			}else{
				UiAchivment_Image.sprite = UiAchivment_Sprite[1];
			}
		}else{
			UiAchivment_Image.sprite = UiAchivment_Sprite[2];
		}
	}

	/// <summary>
	/// The counter, goal and reward of each achievement; the goals are where the writers stop
	/// counting (35 levels, 14 kitchen items with a first star, 17 in all, 10 shop items).
	/// </summary>
	void SetGoal() {
		switch(tpyeAchivments) {
			case achivments.usePapaya:
				counterKey = "noUsePapaya"; goal = 10; moneyReward = 500; goldReward = 1;
				break;
			case achivments.useChilli:
				counterKey = "noUseChilli"; goal = 600; moneyReward = 2000; goldReward = 4;
				break;
			case achivments.somtumFourChilli:
				counterKey = "noSomtumFourChilli"; goal = 20; moneyReward = 1500; goldReward = 3;
				break;
			case achivments.saleStickyRice:
				counterKey = "noSaleStickyRice"; goal = 30; moneyReward = 1000; goldReward = 2;
				break;
			case achivments.saleLaab:
				counterKey = "noSaleLaab"; goal = 100; moneyReward = 2000; goldReward = 4;
				break;
			case achivments.allTreeStar:
				counterKey = "noAllTreeStar"; goal = 35; moneyReward = 8000; goldReward = 15;
				break;
			case achivments.tenTreeStar:
				counterKey = "noTenTreeStar"; goal = 10; moneyReward = 3000; goldReward = 5;
				break;
			case achivments.treeStarRainy:
				// The counter of this one is spelled without the flag's "y".
				counterKey = "noTreeStarRain"; goal = 3; moneyReward = 2000; goldReward = 4;
				break;
			case achivments.stKitchenUpgrade:
				counterKey = "noStKitchenUpgrade"; goal = 1; moneyReward = 500; goldReward = 1;
				break;
			case achivments.stShopUpgrade:
				counterKey = "noStShopUpgrade"; goal = 1; moneyReward = 500; goldReward = 1;
				break;
			case achivments.kitchenAllOneStar:
				counterKey = "noKitchenAllOneStar"; goal = 14; moneyReward = 2500; goldReward = 5;
				break;
			case achivments.kitchenFull:
				counterKey = "noKitchenFull"; goal = 17; moneyReward = 5000; goldReward = 10;
				break;
			case achivments.shopAllOneStar:
				counterKey = "noShopAllOneStar"; goal = 10; moneyReward = 2500; goldReward = 5;
				break;
			case achivments.shopFull:
				counterKey = "noShopFull"; goal = 10; moneyReward = 5000; goldReward = 10;
				break;
		}
	}

	/// <summary>
	/// Sets the reward amounts and refreshes the tile's labels and bar. It only ever sets canReward
	/// to true; RewardAchivment clears it afterwards.
	/// </summary>
	void CheckAchivments() {
		SetGoal();
		int count = PlayerPrefs.GetInt(counterKey);
		int claimed = PlayerPrefs.GetInt(tpyeAchivments.ToString());

		if(count >= goal && claimed == 0) {
			canReward = true;
			textAchivments[0].enabled = false;
			CollectButton_Img.enabled = true;
		}else{
			textAchivments[0].enabled = true;
			CollectButton_Img.enabled = false;
		}

		switch(claimed) {
			case 0:
				textAchivments[0].text = count.ToString() + "/" + goal.ToString();
				AchivmentsBar_Img.fillAmount = (float)count / goal;
				textAchivments[0].alignment = TextAnchor.LowerCenter;
				textAchivments[1].text = moneyReward.ToString();
				textAchivments[2].text = goldReward.ToString();
				picReward[0].enabled = true;
				picReward[1].enabled = true;
				break;
			case 1:
				textAchivments[0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments[1].text = string.Empty;
				textAchivments[2].text = string.Empty;
				picReward[0].enabled = false;
				picReward[1].enabled = false;
				break;
		}
	}

	/// <summary>
	/// Wired to the parent button in Start. The claim flag is written first, so the refresh shows
	/// "Complete"; the canReward guard stops a second payout.
	/// </summary>
	public void RewardAchivment() {
		if(canReward) {
			GeneralSoundManager.Instance.PlaySoundGetMoney();

			parent.GetComponent<ButtonScaleClick>().CallScaleClick();

			PlayerPrefs.SetInt(tpyeAchivments.ToString(), 1);

			int gainMoney = PlayerPrefs.GetInt("Money");
			gainMoney += moneyReward;
			PlayerPrefs.SetInt("Money", gainMoney);

			int gainGold = PlayerPrefs.GetInt("Gold");
			gainGold += goldReward;
			PlayerPrefs.SetInt("Gold", gainGold);

			CheckAchivments();
			canReward = false;

			GameObject dataBase = GameObject.FindGameObjectWithTag("TimeClock");
			dataBase.GetComponent<UpdateDataBase>().StartUpdateCashGold();

			CoreAchivmentsScript.AchivmentsAnim.SetInteger("State", 0);
		}
	}
}
