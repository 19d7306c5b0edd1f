/*
 * Shows and pays out one achievement entry, whose kind is chosen by tpyeAchivments. Each kind
 * reads two PlayerPrefs integers: a progress count stored under "no" plus the capitalised kind
 * name, and a claim flag under the plain name that is 0 until claimed and 1 afterwards.
 * CheckAchivments runs from Start and again after a claim. It sets the reward amounts, writes the
 * progress text and fills the bar, and enables the collect button once the target is reached and
 * not yet claimed. RewardAchivment is wired to the parent's Button. It sets the claim flag, adds
 * the rewards to "Money" and "Gold", and refreshes the entry. Update swaps the entry's sprite
 * every frame from the same keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiAchivmentsIcePop : MonoBehaviour {



      /// <summary>
      /// Each value picks one key pair and one target. The targets are 250, 300, 10, 75, 200, 100,
      /// 15, 23 and 10, in declaration order.
      /// </summary>
      public enum achivments
	{
		useIceLitre,sellKanom,useMangoKG,make75KanomKrok,make200KanomKrok,make100Waffle,server4orderKanom,secKitchenAllKanom,secShopAllKanom
	}
	public achivments tpyeAchivments;
	/// <summary>
	/// Set true only by CheckAchivments, when the target is met and the claim flag is 0.
	/// RewardAchivment ignores clicks while it is false and clears it after paying out.
	/// </summary>
	public bool canReward;
	public GameObject parent;
	/// <summary>
	/// Taken from this object in Start. Update replaces its sprite every frame.
	/// </summary>
	Image UiAchivment_Image;
	/// <summary>
	/// Read by Update at index 0 for in progress, 1 for ready to collect and 2 for claimed, so at
	/// least three entries are needed.
	/// </summary>
	public Sprite[] UiAchivment_Sprite;
	/// <summary>
	/// Overwritten by CheckAchivments for each kind, so an inspector value here is replaced. For
	/// example, useIceLitre pays 1000 money.
	/// </summary>
	public int moneyReward;
	/// <summary>
	/// Also set by CheckAchivments for each kind, for example 2 for useIceLitre and 10 for both
	/// "sec" kinds.
	/// </summary>
	public int goldReward;
	/// <summary>
	/// Index 0 holds the progress text or the completion message, index 1 the money amount and
	/// index 2 the gold amount.
	/// </summary>
	public Text[] textAchivments = new Text[3];
	public Image AchivmentsBar_Img;
	/// <summary>
	/// Icons beside the two reward amounts. They are shown while unclaimed and hidden after a
	/// claim.
	/// </summary>
	public Image[] picReward = new Image[2];
	public Image CollectButton_Img;

	ControlPanelAchivments CoreAchivmentsScript;
	/// <summary>
	/// CheckAchivments runs before UiAchivment_Image and CoreAchivmentsScript are cached, which
	/// works because it only touches inspector-assigned references. The listener routes clicks on
	/// the parent's Button to RewardAchivment.
	/// </summary>
	void Start () {
		CheckAchivments ();
		UiAchivment_Image = GetComponent<Image> ();
		parent.GetComponent<Button> ().onClick.AddListener(RewardAchivment);
		CoreAchivmentsScript = GameObject.Find ("PanelAchivments").GetComponent<ControlPanelAchivments> ();
	}
	
	/// <summary>
	/// Every case follows one pattern. It sets the reward amounts, then checks the progress key
	/// against the target with the claim flag at 0 and, if both hold, hides the progress text and
	/// shows the collect button. Finally it switches on the claim flag to draw either the progress
	/// view (0) or the completed view (1). A claim flag other than 0 or 1 leaves the texts and
	/// icons unchanged.
	/// </summary>
	void CheckAchivments ()
	{
		switch (tpyeAchivments) 
		{
		case achivments.useIceLitre :
				moneyReward = 1000;
				goldReward = 2;

			// Readiness here needs the count to be exactly 250 and the claim flag to be 0.
			if ((PlayerPrefs.GetInt ("noUseIceLitre") == 250) && (PlayerPrefs.GetInt ("useIceLitre") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("useIceLitre")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noUseIceLitre").ToString () + "/250";
				// The count is cast to float before dividing, so 125 of 250 gives a fill of 0.5
				// instead of the integer result 0.
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noUseIceLitre") / 250;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				// Once claimed, the progress text becomes a centred completion message and the
				// reward amounts and icons are cleared.
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.sellKanom :
				moneyReward = 1000;
				goldReward = 2;
			    // Any count of 300 or more qualifies, and the count is saved back as 300. For
			    // example, 312 is stored, and then shown below, as "300/300".
			    if ((PlayerPrefs.GetInt ("noSellKanom")  >= 300) && (PlayerPrefs.GetInt ("sellKanom") == 0)) {
				PlayerPrefs.SetInt("noSellKanom" , 300);
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("sellKanom")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noSellKanom").ToString () + "/300";
				// With the count capped at 300, the fill can reach 1 but goes no higher once this
				// branch has run.
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noSellKanom") / 300;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.useMangoKG :
				moneyReward = 1500;
				goldReward = 3;
				// The same pattern applies with a target of 10 and rewards of 1500 money and 3
				// gold.
				if ((PlayerPrefs.GetInt ("noUseMangoKG") == 10) && (PlayerPrefs.GetInt ("useMangoKG") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("useMangoKG")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noUseMangoKG").ToString () + "/10";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noUseMangoKG") / 10;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.make75KanomKrok :
				moneyReward = 1500;
				goldReward = 3;
				// The target is 75. Progress text reads, for example, "40/75", with a fill of
				// about 0.53.
				if ((PlayerPrefs.GetInt ("noMake75KanomKrok") == 75 ) && (PlayerPrefs.GetInt ("make75KanomKrok") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("make75KanomKrok")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noMake75KanomKrok").ToString () + "/75";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noMake75KanomKrok") / 75;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.make200KanomKrok :
				moneyReward = 3500;
				goldReward = 7;
			// The target is 200, paying 3500 money and 7 gold.
			if ((PlayerPrefs.GetInt ("noMake200KanomKrok") == 200) && (PlayerPrefs.GetInt ("make200KanomKrok")  == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("make200KanomKrok")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noMake200KanomKrok").ToString () + "/200";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noMake200KanomKrok") / 200;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.make100Waffle :
				moneyReward = 2500;
				goldReward = 5;
			// The target is 100. A count of 25 shows "25/100" and a quarter-filled bar.
			if ((PlayerPrefs.GetInt ("noMake100Waffle") == 100) && (PlayerPrefs.GetInt ("make100Waffle") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}
				

			switch (PlayerPrefs.GetInt("make100Waffle")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt("noMake100Waffle").ToString () + "/100";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noMake100Waffle") / 100;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.server4orderKanom :
				moneyReward = 4000;
				goldReward = 8;
				// The target is 15, with the largest money reward here at 4000.
				if ((PlayerPrefs.GetInt ("noServer4orderKanom") == 15) && (PlayerPrefs.GetInt ("server4orderKanom") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("server4orderKanom")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noServer4orderKanom").ToString () + "/15";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noServer4orderKanom") / 15;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.secKitchenAllKanom :
				moneyReward = 3000;
				goldReward = 10;
				// The target is 23, so the fill steps in twenty-thirds, for example 0.5 at about
				// 11.5 and 1 at 23.
				if ((PlayerPrefs.GetInt ("noSecKitchenAllKanom") == 23) && (PlayerPrefs.GetInt ("secKitchenAllKanom") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("secKitchenAllKanom")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noSecKitchenAllKanom").ToString () + "/23";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noSecKitchenAllKanom") / 23;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		case achivments.secShopAllKanom :
				moneyReward = 3500;
				goldReward = 10;
				// The target is 10, paying 3500 money and 10 gold.
				if ((PlayerPrefs.GetInt ("noSecShopAllKanom") == 10) && (PlayerPrefs.GetInt ("secShopAllKanom") == 0)) {
				canReward = true;
				textAchivments [0].enabled = false;
				CollectButton_Img.enabled = true;
			} 
			else {
				textAchivments [0].enabled = true;
				CollectButton_Img.enabled = false;
			}

			switch (PlayerPrefs.GetInt("secShopAllKanom")) 
			{
			case 0 :
				textAchivments [0].text = PlayerPrefs.GetInt ("noSecShopAllKanom").ToString () + "/10";
				AchivmentsBar_Img.fillAmount = (float) PlayerPrefs.GetInt ("noSecShopAllKanom") / 10;
				textAchivments [0].alignment = TextAnchor.UpperCenter;
				textAchivments [1].text = moneyReward.ToString ();
				textAchivments [2].text = goldReward.ToString ();
				picReward [0].enabled = true;
				picReward [1].enabled = true;
				break;
			case 1 :
				textAchivments [0].text = "Achivment\nComplete";
				textAchivments[0].alignment = TextAnchor.MiddleCenter;
				textAchivments [1].text = string.Empty;
				textAchivments [2].text = string.Empty;
				picReward [0].enabled = false;
				picReward [1].enabled = false;
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Does nothing unless CheckAchivments has set canReward. The claim flag is written first, so
	/// the CheckAchivments call below redraws the entry as complete.
	/// </summary>
	public void RewardAchivment()
	{
		if (canReward) {

			GeneralSoundManager.Instance.PlaySoundGetMoney();
			parent.GetComponent<ButtonScaleClick> ().CallScaleClick ();

			switch (tpyeAchivments) {
			case achivments.useIceLitre:
				PlayerPrefs.SetInt ("useIceLitre", 1);
				break;
			case achivments.sellKanom:
				PlayerPrefs.SetInt ("sellKanom", 1);
				break;
			case achivments.useMangoKG:
				PlayerPrefs.SetInt ("useMangoKG", 1);
				break;
			case achivments.make75KanomKrok:
				PlayerPrefs.SetInt ("make75KanomKrok", 1);
				break;
			case achivments.make200KanomKrok:
				PlayerPrefs.SetInt ("make200KanomKrok", 1);
				break;
			case achivments.make100Waffle:
				PlayerPrefs.SetInt ("make100Waffle", 1);
				break;
			case achivments.server4orderKanom:
				PlayerPrefs.SetInt ("server4orderKanom", 1);
				break;
			case achivments.secKitchenAllKanom:
				PlayerPrefs.SetInt ("secKitchenAllKanom", 1);
				break;
			case achivments.secShopAllKanom:
				PlayerPrefs.SetInt ("secShopAllKanom", 1);
				break;
			}

			// Read, add, write: a stored Money of 5000 and a reward of 1500 leave 6500. The same
			// happens for Gold.
			int mon = PlayerPrefs.GetInt ("Money");
			mon += moneyReward;
			PlayerPrefs.SetInt ("Money" , mon);

			int gol = PlayerPrefs.GetInt ("Gold");
			gol += goldReward;
			PlayerPrefs.SetInt ("Gold" , gol);
			// Because the claim flag is now 1, this call draws the completed view and does not set
			// canReward again. The next line then clears it so a second click pays nothing.
			CheckAchivments ();
			canReward = false;

			// Finds the object tagged "TimeClock" and calls StartUpdateCashGold on its
			// UpdateDataBase component after the balances change.
			GameObject TimeCup = GameObject.FindGameObjectWithTag ("TimeClock");
			TimeCup.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();

			// Sets the panel animator's "State" parameter to 0 once the payout is done.
			CoreAchivmentsScript.AchivmentsAnim.SetInteger ("State", 0);
		} 
	}

	/// <summary>
	/// Reads PlayerPrefs every frame to pick the sprite. A claim flag other than 0 gives sprite 2,
	/// a count below the target gives sprite 0, and anything else gives sprite 1.
	/// </summary>
	void Update () {
		switch (tpyeAchivments)
		{
			case achivments.useIceLitre:
				if (PlayerPrefs.GetInt ("useIceLitre") == 0)
				{
					if (PlayerPrefs.GetInt("noUseIceLitre") < 250)
					{
					UiAchivment_Image.sprite = UiAchivment_Sprite [0];
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [1];
					}
				} 
				else
				{
					// For example, with the useIceLitre flag at 1 the claimed sprite shows,
					// whatever the count.
					UiAchivment_Image.sprite = UiAchivment_Sprite [2];
				}
				break;
			case achivments.sellKanom:
					if (PlayerPrefs.GetInt ("sellKanom") == 0)
					{
						if (PlayerPrefs.GetInt("noSellKanom") < 300)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							// A count of 300 or more, including the capped value written by
							// CheckAchivments, shows the ready sprite.
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
			case achivments.useMangoKG:
					if (PlayerPrefs.GetInt ("useMangoKG") == 0)
					{
						if (PlayerPrefs.GetInt("noUseMangoKG") < 10)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
			// The same three-way choice applies with a target of 75.
			case achivments.make75KanomKrok:
					if (PlayerPrefs.GetInt ("make75KanomKrok") == 0)
					{
						if (PlayerPrefs.GetInt("noMake75KanomKrok") < 75)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
				case achivments.make200KanomKrok:
					if (PlayerPrefs.GetInt ("make200KanomKrok") == 0)
					{
						if (PlayerPrefs.GetInt("noMake200KanomKrok") < 200)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
			// The same choice applies with a target of 100: 99 keeps sprite 0, and 100 switches to
			// sprite 1.
			case achivments.make100Waffle:
					if (PlayerPrefs.GetInt ("make100Waffle") == 0)
					{
						if (PlayerPrefs.GetInt("noMake100Waffle") < 100)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
				case achivments.server4orderKanom:
					if (PlayerPrefs.GetInt ("server4orderKanom") == 0)
					{
						if (PlayerPrefs.GetInt("noServer4orderKanom") < 15)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
			// The target is 23, matching CheckAchivments.
			case achivments.secKitchenAllKanom:
					if (PlayerPrefs.GetInt ("secKitchenAllKanom") == 0)
					{
						if (PlayerPrefs.GetInt("noSecKitchenAllKanom") < 23)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;
			// The target is 10. This is the last kind, and an unlisted value would leave the
			// sprite unchanged.
			case achivments.secShopAllKanom:
					if (PlayerPrefs.GetInt ("secShopAllKanom") == 0)
					{
						if (PlayerPrefs.GetInt("noSecShopAllKanom") < 10)
						{
						UiAchivment_Image.sprite = UiAchivment_Sprite [0];
						} 
						else
						{
							UiAchivment_Image.sprite = UiAchivment_Sprite [1];
						}
					} 
					else
					{
						UiAchivment_Image.sprite = UiAchivment_Sprite [2];
					}
					break;

		}
	}
	
}
