/*
 * Drives one achievement tile. The kind chosen in the inspector selects two PlayerPrefs keys: a
 * progress counter (the no key) and a claim flag that is 0 until the reward is collected and 1
 * after. CheckAchivments sets the reward amounts, fills the progress text, bar and reward icons,
 * and arms canReward when the counter reaches its target while unclaimed; it runs at Start and
 * again after a claim. Update repaints the tile sprite every frame from the same keys. Clicking
 * the parent button calls RewardAchivment, which records the claim, pays Money and Gold into
 * PlayerPrefs, refreshes the tile and triggers a cash sync.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class UiAchivmentsRadKhao : MonoBehaviour {
	/// <summary>
	/// Each value pairs with a claim key of the same name and a progress key prefixed with no. In
	/// declaration order the targets are 150, 50, 20, 9, 1750, 15 and 15.
	/// </summary>
	public enum achivments { cookEggs, friedFish, secKitchenAllRadKhao, secShopAllRadKhao, sellRadKhao, server4orderRadKhao, useRiceKG };

	public achivments tpyeAchivments;
	/// <summary>
	/// Set true only by CheckAchivments when the target is met and the reward is unclaimed, and
	/// cleared after a payout; RewardAchivment does nothing while it is false.
	/// </summary>
	public bool canReward;
	public GameObject parent;

	Image UiAchivment_Image;
	/// <summary>
	/// Indexed by Update: 0 while in progress, 1 when the target is reached but unclaimed, 2 once
	/// claimed, so it needs at least three entries.
	/// </summary>
	public Sprite[] UiAchivment_Sprite;

	/// <summary>
	/// CheckAchivments overwrites both values for every kind, so inspector values are replaced at
	/// Start.
	/// </summary>
	public int moneyReward, goldReward;
	/// <summary>
	/// Slot 0 holds the progress or completion text, and slots 1 and 2 show the money and gold
	/// amounts.
	/// </summary>
	public Text[] textAchivments = new Text[3];
	public Image AchivmentsBar_Img;
	/// <summary>
	/// The money and gold icons, which are hidden once the achievement is claimed.
	/// </summary>
	public Image[] picReward = new Image[2];
	public Image CollectButton_Img;

	ControlPanelAchivments CoreAchivmentsScript;

	void Start() {
		// CheckAchivments uses none of the references fetched below, so it can run before them;
		// the listener and CoreAchivmentsScript are only needed once the button is clicked.
		CheckAchivments();

		UiAchivment_Image = GetComponent<Image>();
		parent.GetComponent<Button>().onClick.AddListener(RewardAchivment);

		CoreAchivmentsScript = GameObject.Find("PanelAchivments").GetComponent<ControlPanelAchivments>();
	}

	/// <summary>
	/// PlayerPrefs is read every frame, so the sprite follows counter changes at once, while the
	/// text and bar refresh only when CheckAchivments runs.
	/// </summary>
	void Update() {
		switch(tpyeAchivments) {
			case achivments.cookEggs:
				// Any nonzero claim flag counts as claimed here and shows sprite 2.
				if(PlayerPrefs.GetInt("cookEggs") == 0) {
					// Example: 149 eggs stays on sprite 0, and 150 or more switches to sprite 1
					// until the claim flag is set.
					if(PlayerPrefs.GetInt("noCookEggs") < 150) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
			case achivments.friedFish:
				if(PlayerPrefs.GetInt("friedFish") == 0) {
					if(PlayerPrefs.GetInt("noFriedFish") < 50) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
			case achivments.secKitchenAllRadKhao:
				if(PlayerPrefs.GetInt("secKitchenAllRadKhao") == 0) {
					if(PlayerPrefs.GetInt("noSecKitchenAllRadKhao") < 20) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
			case achivments.secShopAllRadKhao:
				if(PlayerPrefs.GetInt("secShopAllRadKhao") == 0) {
					if(PlayerPrefs.GetInt("noSecShopAllRadKhao") < 9) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
			case achivments.sellRadKhao:
				if(PlayerPrefs.GetInt("sellRadKhao") == 0) {
					if(PlayerPrefs.GetInt("noSellRadKhao") < 1750) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
			case achivments.server4orderRadKhao:
				if(PlayerPrefs.GetInt("server4orderRadKhao") == 0) {
					if(PlayerPrefs.GetInt("noServer4orderRadKhao") < 15) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
			// Shares its target of 15 with server4orderRadKhao but reads its own keys.
			case achivments.useRiceKG:
				if(PlayerPrefs.GetInt("useRiceKG") == 0) {
					if(PlayerPrefs.GetInt("noUseRiceKG") < 15) {
						UiAchivment_Image.sprite = UiAchivment_Sprite[0];
					}else{
						UiAchivment_Image.sprite = UiAchivment_Sprite[1];
					}
				}else{
					UiAchivment_Image.sprite = UiAchivment_Sprite[2];
				}
				break;
		}
	}

	/// <summary>
	/// Sets the reward amounts and the tile's text for the current kind from PlayerPrefs. Every
	/// case follows the same layout with its own keys, target and amounts.
	/// </summary>
	void CheckAchivments() {
		switch(tpyeAchivments) {
			case achivments.cookEggs:
				moneyReward = 2000;
				goldReward = 5;

				// When the target is reached and unclaimed, this hides the progress text, shows
				// the collect button and arms canReward. Otherwise the text shows and the button
				// hides, but canReward is left as it was.
				if(PlayerPrefs.GetInt("noCookEggs") >= 150 && PlayerPrefs.GetInt("cookEggs") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				// Only flag values 0 and 1 are handled; any other value leaves the text, bar and
				// icons untouched.
				switch(PlayerPrefs.GetInt("cookEggs")) {
					case 0:
						textAchivments[0].text = PlayerPrefs.GetInt("noCookEggs").ToString() + "/150";
						// Dividing by 150f keeps the result fractional: 75 eggs gives 75/150f =
						// 0.5, where integer division would give 0. For the same count the text
						// reads 75/150.
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noCookEggs")/150f;

						textAchivments[0].alignment = TextAnchor.LowerCenter;
						textAchivments[1].text = moneyReward.ToString();
						textAchivments[2].text = goldReward.ToString();
						picReward[0].enabled = true; 
						picReward[1].enabled = true;
						break;
					case 1:
						// Claimed tiles show a centred completion message and blank the reward
						// amounts and icons.
						textAchivments[0].text = "Achivment\nComplete";

						textAchivments[0].alignment = TextAnchor.MiddleCenter;
						textAchivments[1].text = string.Empty;
						textAchivments[2].text = string.Empty;
						picReward[0].enabled = false; 
						picReward[1].enabled = false;
						break;
				}
				break;
			// Same shape with a target of 50, paying 2500 money and 5 gold; for example, 20 fish
			// shows 20/50 and a bar at 0.4.
			case achivments.friedFish:
				moneyReward = 2500;
				goldReward = 5;

				if(PlayerPrefs.GetInt("noFriedFish") >= 50 && PlayerPrefs.GetInt("friedFish") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				switch(PlayerPrefs.GetInt("friedFish")) {
					case 0:
						textAchivments[0].text = PlayerPrefs.GetInt("noFriedFish").ToString() + "/50";
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noFriedFish")/50f;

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
				break;
			case achivments.secKitchenAllRadKhao:
				moneyReward = 3000;
				goldReward = 10;

				if(PlayerPrefs.GetInt("noSecKitchenAllRadKhao") >= 20 && PlayerPrefs.GetInt("secKitchenAllRadKhao") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				switch(PlayerPrefs.GetInt("secKitchenAllRadKhao")) {
					case 0:
						textAchivments[0].text = PlayerPrefs.GetInt("noSecKitchenAllRadKhao").ToString() + "/20";
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noSecKitchenAllRadKhao")/20f;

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
				break;
			case achivments.secShopAllRadKhao:
				moneyReward = 3500;
				goldReward = 10;

				if(PlayerPrefs.GetInt("noSecShopAllRadKhao") >= 9 && PlayerPrefs.GetInt("secShopAllRadKhao") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				switch(PlayerPrefs.GetInt("secShopAllRadKhao")) {
					case 0:
						// With a target of 9, 3 sections show 3/9 and a bar at about 0.33.
						textAchivments[0].text = PlayerPrefs.GetInt("noSecShopAllRadKhao").ToString() + "/9";
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noSecShopAllRadKhao")/9f;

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
				break;
			case achivments.sellRadKhao:
				moneyReward = 1500;
				goldReward = 3;

				if(PlayerPrefs.GetInt("noSellRadKhao") >= 1750 && PlayerPrefs.GetInt("sellRadKhao") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				switch(PlayerPrefs.GetInt("sellRadKhao")) {
					case 0:
						textAchivments[0].text = PlayerPrefs.GetInt("noSellRadKhao").ToString() + "/1750";
						// 875 sales give 875/1750f = 0.5, a half-filled bar.
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noSellRadKhao")/1750f;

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
				break;
			case achivments.server4orderRadKhao:
				moneyReward = 3000;
				goldReward = 5;

				if(PlayerPrefs.GetInt("noServer4orderRadKhao") >= 15 && PlayerPrefs.GetInt("server4orderRadKhao") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				switch(PlayerPrefs.GetInt("server4orderRadKhao")) {
					case 0:
						textAchivments[0].text = PlayerPrefs.GetInt("noServer4orderRadKhao").ToString() + "/15";
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noServer4orderRadKhao")/15f;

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
				break;
			case achivments.useRiceKG:
				moneyReward = 3000;
				goldReward = 5;

				// Same rule as server4orderRadKhao: 15 or more, with the flag still 0, enables
				// collecting.
				if(PlayerPrefs.GetInt("noUseRiceKG") >= 15 && PlayerPrefs.GetInt("useRiceKG") == 0) {
					canReward = true;
					textAchivments[0].enabled = false;
					CollectButton_Img.enabled = true;
				}else{
					textAchivments[0].enabled = true;
					CollectButton_Img.enabled = false;
				}

				switch(PlayerPrefs.GetInt("useRiceKG")) {
					case 0:
						textAchivments[0].text = PlayerPrefs.GetInt("noUseRiceKG").ToString() + "/15";
						AchivmentsBar_Img.fillAmount = PlayerPrefs.GetInt("noUseRiceKG")/15f;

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
				break;
		}
	}

	/// <summary>
	/// Runs from the parent button's click listener added in Start; a click while canReward is
	/// false does nothing.
	/// </summary>
	public void RewardAchivment() {
		if(canReward) {
			GeneralSoundManager.Instance.PlaySoundGetMoney();

			parent.GetComponent<ButtonScaleClick>().CallScaleClick();

			// Setting the claim flag to 1 first makes the CheckAchivments call below switch the
			// tile to its completed text.
			switch(tpyeAchivments) {
				case achivments.cookEggs:
					PlayerPrefs.SetInt("cookEggs", 1);
					break;
				case achivments.friedFish:
					PlayerPrefs.SetInt("friedFish", 1);
					break;
				case achivments.secKitchenAllRadKhao:
					PlayerPrefs.SetInt("secKitchenAllRadKhao", 1);
					break;
				case achivments.secShopAllRadKhao:
					PlayerPrefs.SetInt("secShopAllRadKhao", 1);
					break;
				case achivments.sellRadKhao:
					PlayerPrefs.SetInt("sellRadKhao", 1);
					break;
				case achivments.server4orderRadKhao:
					PlayerPrefs.SetInt("server4orderRadKhao", 1);
					break;
				case achivments.useRiceKG:
					PlayerPrefs.SetInt("useRiceKG", 1);
					break;
			}

			// Reads, adds to and writes back the saved balances; for example, Money 500 plus a
			// cookEggs reward of 2000 stores 2500, and Gold rises by 5.
			int gainMoney = PlayerPrefs.GetInt("Money");
			gainMoney += moneyReward;
			PlayerPrefs.SetInt("Money", gainMoney);

			int gainGold = PlayerPrefs.GetInt("Gold");
			gainGold += goldReward;
			PlayerPrefs.SetInt("Gold", gainGold);

			// Must follow the flag update so the tile redraws as claimed. canReward is cleared
			// after it, since CheckAchivments never sets it to false.
			CheckAchivments();
			canReward = false;

			// Needs an object tagged TimeClock that holds UpdateDataBase; StartUpdateCashGold is
			// called only after the balances are saved.
			GameObject dataBase = GameObject.FindGameObjectWithTag("TimeClock");
			dataBase.GetComponent<UpdateDataBase>().StartUpdateCashGold();

			// Sets State to 0 on the AchivmentsAnim of the panel script found in Start.
			CoreAchivmentsScript.AchivmentsAnim.SetInteger("State", 0);
		}
	}
}
