/*
 * Runs one shared upgrade panel for kitchen items and dishes. The key string in caseUpgrade picks
 * the item, and Update redraws the panel every frame from the level saved under that key in
 * PlayerPrefs. Below an item's top level the panel shows the current and next sprite, a
 * description, the cash and gold prices, the XP reward and before/after texts. At the top level it
 * switches to a fully-upgraded layout and zeroes the prices. Update leaves its numbers in
 * priceCashMain, priceGoldMain, xpPlusInt and maxPoint, and TouchUpGrade reads them back to charge
 * the player and raise the saved level. caseUpgrade and show are public, are set to a key from
 * outside this class to open the panel, and ClosePanel clears both.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// One instance serves every item. The only link between drawing and buying is the set of fields
/// that Update rewrites each frame, so a purchase always uses the prices Update computed for the
/// key that was current when the button was touched.
/// </summary>
public class CoreUpGradeKitChenCurryRice : MonoBehaviour {

	/// <summary>
	/// Item title while upgrades remain. Every branch of Update empties one of nameItem and
	/// nameFullUpgrade and fills the other, so only one title shows at a time.
	/// </summary>
	public Text nameItem;
	/// <summary>
	/// Item title used only in the fully-upgraded layout. It is set to the same name that nameItem
	/// carries while upgrades remain.
	/// </summary>
	public Text nameFullUpgrade;

	/// <summary>
	/// Root of the panel. Update calls SetActive(show) on it every frame, so setting show is enough
	/// to open or close it.
	/// </summary>
	public GameObject panelShow;
	/// <summary>
	/// Background image of panelShow, fetched once in Start. Update only swaps its sprite between
	/// the two entries of panelShow_Sprite.
	/// </summary>
	Image panelShow_Image;
	/// <summary>
	/// Index 0 is the background while upgrades remain and index 1 is the fully-upgraded
	/// background, so the array needs at least two entries.
	/// </summary>
	public Sprite[] panelShow_Sprite;

	/// <summary>
	/// Read by Update every frame to activate or deactivate panelShow. ClosePanel sets it to false.
	/// </summary>
	public bool show = false;


	/// <summary>
	/// picShow holds the sprite for the current level and picShow2 the one for the next level.
	/// picShow3 holds the top-level sprite and is used only in the fully-upgraded layout. Any slot
	/// not in use gets nullSP.
	/// </summary>
	public Image picShow,picShow2,picShow3;
	/// <summary>
	/// The arrow between the current and next sprites. It is enabled only while a next level
	/// exists.
	/// </summary>
	public Image arrow;
	/// <summary>
	/// Placeholder sprite put into whichever of the three picture slots the current layout leaves
	/// unused.
	/// </summary>
	public Sprite nullSP;

	/// <summary>
	/// Images of the description area. They are enabled while upgrades remain and disabled at the
	/// top level.
	/// </summary>
	public Image[] descriptionbox;
	/// <summary>
	/// Objects of the fully-upgraded layout, all activated at the top level and all deactivated
	/// below it. ClosePanel indexes entry 4, so the array needs at least five entries.
	/// </summary>
	public GameObject[] fullyupgrade;

	/// <summary>
	/// Containers of the two price displays: index 0 goes with the cash price and index 1 with the
	/// gold price. The loops and indexes in this class touch only entries 0 and 1.
	/// </summary>
	public GameObject[] priceObj = new GameObject[2] ;

	/// <summary>
	/// Shows the reward as "+ N Xp", or a single space at the top level.
	/// </summary>
	public Text xpPlus;
	/// <summary>
	/// XP granted by the next upgrade. TouchUpGrade adds it to the saved "Exp" value.
	/// </summary>
	public int xpPlusInt;

	/// <summary>
	/// Description of what the next level gives. It is cleared at the top level.
	/// </summary>
	public Text discripTionText;

	/// <summary>
	/// Before and after values for the next level, such as a dish price, a dish count or a time in
	/// seconds. Both are set to a single space at the top level.
	/// </summary>
	public Text min,max;

	/// <summary>
	/// Serves two purposes: it is the PlayerPrefs key holding the item's level, and it is the name
	/// of the scene object that TouchUpGrade looks up. An empty string matches no case in Update,
	/// so the panel then keeps its last drawn contents.
	/// </summary>
	public string caseUpgrade;


	/// <summary>
	/// Cash cost of the next level, as written by Update. It is 0 at the top level. TouchUpGrade
	/// compares it with and subtracts it from the saved "Money" value.
	/// </summary>
	public int priceCashMain;
	/// <summary>
	/// Gold cost of the next level, as written by Update. A value of 0 means the gold price display
	/// is hidden at some level-0 entries. TouchUpGrade subtracts it from "Gold".
	/// </summary>
	public int priceGoldMain;

	/// <summary>
	/// Purchase button. It is shown while upgrades remain and hidden at the top level, so
	/// TouchUpGrade is not reachable from the full layout through this button.
	/// </summary>
	public GameObject buttonUpGrade;
	/// <summary>
	/// Supplies UIkitchen_Sprite, scaleVector and the scale flag that Update reads with the saved
	/// level. For three-level items UIkitchen_Sprite needs indices up to 3, and scaleVector needs
	/// index 3 in every layout.
	/// </summary>
	public ControlUpGradeKitChenCurryRice thisItem;


	/// <summary>
	/// Text objects of the two prices: index 0 receives priceCashMain and index 1 receives
	/// priceGoldMain. Their Text components are fetched with GetComponent each time a price is
	/// written.
	/// </summary>
	public GameObject[] priceText = new GameObject[2] ;

	/// <summary>
	/// The saved level of the current key, re-read from PlayerPrefs at the start of each case on
	/// every frame. Because of that, a level raised by TouchUpGrade shows on the next frame.
	/// </summary>
	int getPlayerPrefInt;

	/// <summary>
	/// Capacity value for the next level of the dish and gas items. TouchUpGrade copies it into
	/// that item's own PlayerPrefs key. The rice case sets it to 0, and the other cases leave it
	/// alone.
	/// </summary>
	public  int maxPoint;

	/// <summary>
	/// Caches the background Image once. Unity runs Start before the first Update, so Update can
	/// swap its sprite from the first frame onward.
	/// </summary>
	void Start () {
		panelShow_Image = panelShow.GetComponent<Image> ();
	}

	/// <summary>
	/// Hides the fifth fully-upgraded object right away. Clearing caseUpgrade stops Update from
	/// redrawing any item, and show = false makes the next Update deactivate the whole panel.
	/// </summary>
	public void ClosePanel(){
		fullyupgrade [4].SetActive (false);
		caseUpgrade = "";
		show = false;
	}

	/// <summary>
	/// Warning panel that ShowNotEnoughMoney opens and CloseNotEnoughMoney closes after a short
	/// delay.
	/// </summary>
	public GameObject panelNotEnoughMoney;


	/// <summary>
	/// Redraws the panel each frame for the key in caseUpgrade. Each case has the same structure:
	/// read the saved level, pick the upgrade layout or the full layout by comparing it with the
	/// item's top level, then fill prices and texts from a per-level table. An unknown or empty key
	/// falls through without touching the panel.
	/// </summary>
	void Update () {

		// Runs before the key switch, so show is respected even when caseUpgrade is empty.
		panelShow.SetActive (show);

		// Every case label is both a PlayerPrefs key and the name of a scene object. A new item
		// needs a case here, and if it has a capacity value, a matching case in TouchUpGrade.
		switch (caseUpgrade) {
		// Rice price item with three levels, 0 to 2 upgradable and 3 full. PlayerPrefs.GetInt
		// returns 0 for a key never saved, so a new game starts at level 0.
		case "LevelRiceCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			// The only assignment of 0 to maxPoint in this class. TouchUpGrade writes no capacity
			// key for rice.
			maxPoint = 0;
			// Levels 0, 1 and 2 still have a next level. Level 3 or above takes the else branch
			// with the full layout.
			if (getPlayerPrefInt < 3) {
				
				// Background 0 marks the layout that still has a next level.
				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Rice price";
				nameFullUpgrade.text  = "";

				//upgrade
				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				// The third slot is used only in the full layout, so it is blanked here.
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				// Both price displays are switched on first. Level-0 entries below then hide the
				// gold display where the gold price is 0.
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);

				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);



				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs cash only, so the gold container and text are hidden. This leaves
				// one visible price.
				case 0:
					discripTionText.text = "Upgrade to raise the price of the dish, and earn more money.";
					priceCashMain = 2500;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text = "5 B";
					max.text = "6 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					// For example, with xpPlusInt 5 this shows "+ 5 Xp".
					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 1 costs 2500 cash and 2 gold and grants 10 XP.
				case 1:
					discripTionText.text = "Upgrade to raise the price of the dish, and earn more money.";
					priceCashMain = 2500;
					priceGoldMain = 2;
					xpPlusInt = 10;
					min.text = "6 B";
					max.text = "7 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 is the last buyable step for rice. Its description also mentions that
				// rice appears on the plate without clicking the pot.
				case 2:
					discripTionText.text = "Upgrade to have rice on the plate without clicking the pot, and raise the price of the dish, and earn more money.";
					priceCashMain = 3000;
					priceGoldMain = 4;
					xpPlusInt = 10;
					min.text = "7 B";
					max.text = "8 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Rice price";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				// At level 3 this reads UIkitchen_Sprite[3], the last sprite of a three-level
				// item.
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				// Hides both price texts and both containers, whatever the previous level showed.
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				// Zeroes the costs and the reward so the stored values no longer describe a
				// purchase.
				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Rice tray item with only two buyable levels: 0 and 1 are upgradable and 2 is full. Its
		// full branch therefore shows UIkitchen_Sprite[2].
		case "LevelTrayCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			// The top level here is 2, not 3, so the tray reaches the full layout one step earlier
			// than most items.
			if (getPlayerPrefInt < 2) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Rice tray";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				// The tray items set their description once before the level switch, because it
				// doesn't change per level.
				discripTionText.text = "Upgrade to get additional space to\nplace prepared dishes";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);



				//Price
				switch (getPlayerPrefInt) {
				case 0:
					priceCashMain = 3500;
					priceGoldMain = 2;
					xpPlusInt = 5;
					// Dish counts are computed from the level. At level 0 the texts read "1 Dish"
					// and "2 Dishes". At level 1 the case below gives "2 Dishes" and "3 Dishes".
					min.text = (getPlayerPrefInt + 1).ToString () + " Dish";
					max.text = (getPlayerPrefInt + 2).ToString () + " Dishes";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 4500;
					priceGoldMain = 4;
					xpPlusInt = 10;
					min.text = (getPlayerPrefInt + 1).ToString () + " Dishes";
					max.text = (getPlayerPrefInt + 2).ToString () + " Dishes";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Rice tray";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Pad Krapao dish with three buyable levels. Each level sets maxPoint to the new dish
		// count, and TouchUpGrade saves it under "TimeToUseKraPaoCurryRice".
		case "LevelKraPaoCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Pad Krapao";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish,\nand upgrade amount of dishes serve each time";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 2500 cash and no gold. maxPoint becomes 12, matching the "12
				// Dishes" shown in max.
				case 0:
					priceCashMain = 2500;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "10 B\n10 Dishes";
					max.text =  "12 B\n12 Dishes";
					maxPoint = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// At level 1 maxPoint becomes 15, so a purchase at this level stores 15 as the
				// dish count.
				case 1:
					priceCashMain = 3000;
					priceGoldMain = 1;
					xpPlusInt = 10;
					min.text =  "12 B\n12 Dishes";
					max.text =  "15 B\n15 Dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 is the last buyable step. It sets maxPoint to 20, the value that stays
				// saved once the item is full.
				case 2:
					priceCashMain = 3500;
					priceGoldMain = 1;
					xpPlusInt = 20;
					min.text =  "15 B\n15 Dishes";
					max.text =  "20 B\n20 Dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Pad Krapao";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Pad Pak dish, using the Pad Krapao table except for a gold price of 2 at level 2.
		// maxPoint goes to "TimeToUsePudPhukCurryRice".
		case "LevelPudPhukCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Pad Pak";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish,\nand upgrade amount of dishes serve each time";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				case 0:
					priceCashMain = 2500;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "10 B\n10 Dishes";
					max.text =  "12 B\n12 Dishes";
					// After buying level 1, the saved dish count becomes 12.
					maxPoint = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 3000;
					priceGoldMain = 1;
					xpPlusInt = 10;
					min.text =  "12 B\n12 Dishes";
					max.text =  "15 B\n15 Dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Last buyable step, costing 3500 cash and 2 gold for 20 XP.
				case 2:
					priceCashMain = 3500;
					priceGoldMain = 2;
					xpPlusInt = 20;
					min.text =  "15 B\n15 Dishes";
					max.text =  "20 B\n20 Dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Pad Pak";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Moo Wan dish. It has the same before/after texts and maxPoint steps (12, 15, 20) as the
		// other dishes, at its own prices, and saves to "TimeToUseMooWanCurryRice".
		case "LevelMooWanCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Moo Wan";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish,\nand upgrade amount of dishes serve each time";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				case 0:
					priceCashMain = 2500;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "10 B\n10 Dishes";
					max.text =  "12 B\n12 Dishes";
					maxPoint = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 1 costs 3500 cash and 2 gold.
				case 1:
					priceCashMain = 3500;
					priceGoldMain = 2;
					xpPlusInt = 10;
					min.text =  "12 B\n12 Dishes";
					max.text =  "15 B\n15 Dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4000 cash and 2 gold.
				case 2:
					priceCashMain = 4000;
					priceGoldMain = 2;
					xpPlusInt = 20;
					min.text =  "15 B\n15 Dishes";
					max.text =  "20 B\n20 Dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Moo Wan";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Yum Woonsean dish. It shows 10, 12, 15 and 20 dishes across its levels, and TouchUpGrade
		// saves maxPoint under "TimeToUseYumCurryRice".
		case "LevelYumCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Yum Woonsean";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish,\nand upgrade amount of dishes serve each time";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				// The cash price at level 0 is 3000, higher than the other dishes' 2500, and it
				// still has no gold cost.
				case 0:
					priceCashMain = 3000;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "10 B\n10 Dishes";
					max.text =  "12 B\n12 Dishes";
					maxPoint = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 3500;
					priceGoldMain = 2;
					xpPlusInt = 10;
					min.text =  "12 B\n12 Dishes";
					max.text =  "15 B\n15 Dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4000 cash and 3 gold for 20 XP.
				case 2:
					priceCashMain = 4000;
					priceGoldMain = 3;
					xpPlusInt = 20;
					min.text =  "15 B\n15 Dishes";
					max.text =  "20 B\n20 Dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Yum Woonsean";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Gaeng Keow Wan dish. Unlike the earlier dishes, it charges gold from level 0, so both
		// price displays stay visible at every level.
		case "LevelGaengKeowWanCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Gaeng Keow Wan";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish,\nand upgrade amount of dishes serve each time";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 3000 cash and 2 gold, so no display is hidden here.
				case 0:
					priceCashMain = 3000;
					priceGoldMain = 2;
					xpPlusInt = 5;
					min.text =  "10 B\n10 Dishes";
					max.text =  "12 B\n12 Dishes";
					maxPoint = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 4000;
					priceGoldMain = 3;
					xpPlusInt = 10;
					min.text =  "12 B\n12 Dishes";
					max.text =  "15 B\n15 Dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 5000 cash and 4 gold. Its maxPoint of 20 is saved under
				// "TimeToUseGaengKeowWanCurryRice".
				case 2:
					priceCashMain = 5000;
					priceGoldMain = 4;
					xpPlusInt = 20;
					min.text =  "15 B\n15 Dishes";
					max.text =  "20 B\n20 Dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Gaeng Keow Wan";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Gaeng Jud dish, with the same costs, XP and counts as Gaeng Keow Wan. Its key uses the
		// spelling "GangJud", and TouchUpGrade saves to "TimeToUseGangJudCurryRice".
		case "LevelGangJudCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Gaeng Jud";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish,\nand upgrade amount of dishes serve each time";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 3000 cash and 2 gold, and maxPoint becomes 12.
				case 0:
					priceCashMain = 3000;
					priceGoldMain = 2;
					xpPlusInt = 5;
					min.text =  "10 B\n10 Dishes";
					max.text =  "12 B\n12 Dishes";
					maxPoint = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 4000;
					priceGoldMain = 3;
					xpPlusInt = 10;
					min.text =  "12 B\n12 Dishes";
					max.text =  "15 B\n15 Dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 2:
					priceCashMain = 5000;
					priceGoldMain = 4;
					xpPlusInt = 20;
					min.text =  "15 B\n15 Dishes";
					max.text =  "20 B\n20 Dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Gaeng Jud";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Sunny-side-up egg dish price. It has three levels and no maxPoint, so TouchUpGrade only
		// charges and raises the level for it.
		case "LevelKaiDaowCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Egg - Sunny side up";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish and earn\nmore money";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 1800 cash and no gold, raising the shown price from 5 to 7.
				case 0:
					priceCashMain = 1800;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "5 B";
					max.text =  "7 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 2000;
					priceGoldMain = 1;
					xpPlusInt = 10;
					min.text =  "7 B";
					max.text =  "10 B";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 3200 cash and 2 gold, raising the price from 10 to 12.
				case 2:
					priceCashMain = 3200;
					priceGoldMain = 2;
					xpPlusInt = 20;
					min.text =  "10 B";
					max.text =  "12 B";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Egg - Sunny side up";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Omelet dish price, with the same costs and XP as the sunny-side-up egg but starting at 7
		// and ending at 15.
		case "LevelOmeletCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Egg - Omelet";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish and earn\nmore money";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				// Level 0 is cash only, so the gold display is hidden.
				case 0:
					priceCashMain = 1800;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "7 B";
					max.text =  "10 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 2000;
					priceGoldMain = 1;
					xpPlusInt = 10;
					min.text =  "10 B";
					max.text =  "12 B";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 3200 cash and 2 gold, and max shows 15.
				case 2:
					priceCashMain = 3200;
					priceGoldMain = 2;
					xpPlusInt = 20;
					min.text =  "12 B";
					max.text =  "15 B";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Egg - Omelet";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Egg-mixing bowl. Its before/after texts count down in seconds, because an upgrade
		// shortens the mixing time.
		case "LevelBowlOmeletCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Bowl Mix eggs";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to mix the eggs for omelet faster";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 1000 cash and grants 10 XP, the only level-0 reward above 5 apart
				// from the gas items.
				case 0:
					priceCashMain = 1000;
					priceGoldMain = 0;
					xpPlusInt = 10;
					min.text =  "10 Sec'";
					max.text =  "8 Sec'";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 1 costs 2700 cash and 2 gold, cutting 8 seconds to 6.
				case 1:
					priceCashMain = 2700;
					priceGoldMain = 2;
					xpPlusInt = 15;
					min.text =  "8 Sec'";
					max.text =  "6 Sec'";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4200 cash and 3 gold for 25 XP, the highest reward in this class.
				case 2:
					priceCashMain = 4200;
					priceGoldMain = 3;
					xpPlusInt = 25;
					min.text =  "6 Sec'";
					max.text =  "4 Sec'";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Bowl Mix eggs";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Gas tank for eggs. maxPoint gives the number of dishes per tank, and TouchUpGrade saves
		// it under "timeToCookEgg".
		case "LevelGasTimesCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Gas for eggs";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to a bigger tank of gas,it will last for\nmore cooking times";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				// Level 0 already costs 1 gold, so both price displays stay visible. Buying it
				// stores 13.
				case 0:
					priceCashMain = 1500;
					priceGoldMain = 1;
					xpPlusInt = 10;
					min.text =  "10 dishes";
					max.text =  "13 dishes";
					maxPoint = 13;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				case 1:
					priceCashMain = 2000;
					priceGoldMain = 3;
					xpPlusInt = 15;
					min.text =  "13 dishes";
					max.text =  "15 dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4000 cash and 5 gold, and buying it stores 20 as the tank size.
				case 2:
					priceCashMain = 4000;
					priceGoldMain = 5;
					xpPlusInt = 20;
					min.text =  "15 dishes";
					max.text =  "20 dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Gas for eggs";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Egg frying pan. Its texts count down the frying time from 7 seconds to 1 across its
		// three levels.
		case "LevelSpeedPanCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Pan for fry eggs";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to fry the eggs faster";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);



				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 1000 cash only, cutting 7 seconds to 5.
				case 0:
					priceCashMain = 1000;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "7 Sec'";
					max.text =  "5 Sec'";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				case 1:
					priceCashMain = 2300;
					priceGoldMain = 2;
					xpPlusInt = 10;
					min.text =  "5 Sec'";
					max.text =  "3 Sec'";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 3600 cash and 3 gold, cutting 3 seconds to 1.
				case 2:
					priceCashMain = 3600;
					priceGoldMain = 3;
					xpPlusInt = 20;
					min.text =  "3 Sec'";
					max.text =  "1 Sec'";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Pan for fry eggs";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Egg tray with two buyable levels (0 and 1) and the full layout at 2. The dish counts are
		// computed from the level, as in the rice tray.
		case "LevelTrayEggNumberCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 2) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Egg tray";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to get additional space to\nplace prepared dishes";
				priceText [0].SetActive (true);
				// In this case the price containers are switched on inside each level entry rather
				// than before the switch.
				priceText [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 1800 cash and 1 gold. The texts read "1 Dish" and "2 Dishes".
				case 0:
					priceCashMain = 1800;
					priceGoldMain = 1;
					xpPlusInt = 5;
					min.text =  (getPlayerPrefInt+1).ToString() + " Dish";
					max.text = (getPlayerPrefInt+2).ToString()  + " Dishes";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				// Level 1 costs 3600 cash and 4 gold. With getPlayerPrefInt at 1 the texts become
				// "2 Dishes" and "3 Dishes".
				case 1:
					priceCashMain = 3600;
					priceGoldMain = 4;
					xpPlusInt = 10;
					min.text = (getPlayerPrefInt+1).ToString()  + " Dishes";
					max.text = (getPlayerPrefInt+2).ToString()  + " Dishes";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Egg tray";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Fish dish price with three levels and no maxPoint. It charges gold at every level.
		case "LevelFishFriedCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Fish price";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of the Dish and earn\nmore money";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);


				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 2300 cash and 1 gold, raising the price from 10 to 11.
				case 0:
					priceCashMain = 2300;
					priceGoldMain = 1;
					xpPlusInt = 5;
					min.text = "10 B"; 
					max.text = "11 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				case 1:
					priceCashMain = 3400;
					priceGoldMain = 3;
					xpPlusInt = 10;
					min.text =  "11 B";
					max.text =  "13 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4600 cash and 5 gold, raising the price from 13 to 15.
				case 2:
					priceCashMain = 4600;
					priceGoldMain = 5;
					xpPlusInt = 20;
					min.text =  "13 B";
					max.text = "15 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Fish price";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Fish tray, with the same two-level structure and computed dish counts as the egg tray.
		case "LevelTrayFishNumberCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 2) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Fish tray";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to get additional space to\nplace prepared dishes";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);
                

				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 2000 cash and 2 gold.
				case 0:
					priceCashMain = 2000;
					priceGoldMain = 2;
					xpPlusInt = 5;
					min.text =  (getPlayerPrefInt+1).ToString() + " Dish";
					max.text = (getPlayerPrefInt+2).ToString()  + " Dishes";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				// Level 1 costs 3000 cash and 4 gold. This is the last buyable step before the
				// full layout at 2.
				case 1:
					priceCashMain = 3000;
					priceGoldMain = 4;
					xpPlusInt = 10;
					min.text = (getPlayerPrefInt+1).ToString()  + " Dishes";
					max.text = (getPlayerPrefInt+2).ToString()  + " Dishes";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Fish tray";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);
               


				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text = " ";
			}
			break;
		// Gas tank for fish. It mirrors the egg gas tank, with its own prices, and TouchUpGrade
		// saves maxPoint under "timeToCookFish".
		case "LevelGasFishCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Gas for fish";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to a bigger tank of gas,it will last for\nmore cooking times";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				case 0:
					priceCashMain = 1500;
					priceGoldMain = 1;
					xpPlusInt = 10;
					min.text =  "10 dishes";
					max.text =  "13 dishes";
					maxPoint = 13;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 1 costs 2000 cash and 2 gold, and buying it stores 15.
				case 1:
					priceCashMain = 2000;
					priceGoldMain = 2;
					xpPlusInt = 15;
					min.text =  "13 dishes";
					max.text =  "15 dishes";
					maxPoint = 15;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4500 cash and 4 gold, and buying it stores 20.
				case 2:
					priceCashMain = 4500;
					priceGoldMain = 4;
					xpPlusInt = 20;
					min.text =  "15 dishes";
					max.text =  "20 dishes";
					maxPoint = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Gas for fish";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Fish frying pan, with the same times as the egg pan (7 down to 1 second) at higher
		// prices.
		case "LevelSpeedFishCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Pan to fry fish";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to fry the fish faster";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);


				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);
				


				//Price
				switch (getPlayerPrefInt) {
				case 0:
					priceCashMain = 1000;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "7 Sec'";
					max.text =  "5 Sec'";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				// Level 1 costs 2800 cash and 3 gold.
				case 1:
					priceCashMain = 2800;
					priceGoldMain = 3;
					xpPlusInt = 10;
					min.text =  "5 Sec'";
					max.text =  "3 Sec'";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 4400 cash and 4 gold.
				case 2:
					priceCashMain = 4400;
					priceGoldMain = 4;
					xpPlusInt = 20;
					min.text =  "3 Sec'";
					max.text =  "1 Sec'";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Pan to fry fish";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Nham Prik kapi dish price with three levels and no maxPoint. The gold display is hidden
		// only at level 0.
		case "LevelChilliSauceCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Nham Prik kapi";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);
				discripTionText.text = "Upgrade to raise the price of Dish and earn\nmore money";
				priceText [0].SetActive (true);
				priceText [1].SetActive (true);

				priceObj [0].SetActive (true);
				priceObj [1].SetActive (true);
									

				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 1500 cash only, raising the price from 8 to 9.
				case 0:
					priceCashMain = 1500;
					priceGoldMain = 0;
					xpPlusInt = 5;
					min.text =  "8 B";
					max.text =  "9 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (false);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].SetActive (false);

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				case 1:
					priceCashMain = 3000;
					priceGoldMain = 2;
					xpPlusInt = 10;
					min.text =  "9 B";
					max.text =  "10 B";
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 costs 5000 cash and 3 gold, raising the price from 10 to 12.
				case 2:
					priceCashMain = 5000;
					priceGoldMain = 3;
					xpPlusInt = 20;
					min.text =  "10 B";
					max.text =  "12 B";

					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Nham Prik kapi";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);


				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		// Water glass with three levels. Unlike most items, it sets its description inside each
		// level entry, because the last step adds a second glass.
		case "LevelWaterCurryRice":
			getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
			if (getPlayerPrefInt < 3) {

				panelShow_Image.sprite = panelShow_Sprite [0];
				//text
				nameItem.text = "Water";
				nameFullUpgrade.text  = "";


				picShow.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				picShow2.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt+1];
				picShow3.sprite = nullSP;
				arrow.enabled = true;

				//set bit
				if (thisItem.scale == true) {
					picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
					picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt+1];
				} else {
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];
				}

				//enable
				foreach (Image img in descriptionbox) {
					img.enabled = true;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (false);
				}
				buttonUpGrade.SetActive (true);



				priceText [0].SetActive (true);
				priceText [1].SetActive (true);

				//Price
				switch (getPlayerPrefInt) {
				// Level 0 costs 2500 cash and 1 gold for 7 XP, cutting the fill time from 10
				// seconds to 7.
				case 0:
					discripTionText.text = "Upgrade to fill up the water glass faster";

					min.text =  "10 Sec'";
					max.text =  "7 Sec'";
					priceCashMain = 2500;
					priceGoldMain = 1;
					xpPlusInt = 7;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";


					break;
				case 1:
					discripTionText.text = "Upgrade to fill up the water glass faster";

					min.text =  "7 Sec'";
					max.text =  "5 Sec'";
					priceCashMain = 5000;
					priceGoldMain = 3;
					xpPlusInt = 12;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

					break;
				// Level 2 keeps the 5-second time and shows "2 glasses" on the second line of max.
				case 2:
					discripTionText.text = "Upgrade to fill up the water glass faster,\nand get 2 glasses at each time";

					min.text =  "5 Sec'";
					max.text =  "5 Sec'\n2 glasses";
					priceCashMain = 6700;
					priceGoldMain = 5;
					xpPlusInt = 20;
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
					priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

					xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
					break;
				}
				//Price
			} else {
				//text
				panelShow_Image.sprite = panelShow_Sprite [1];
				nameItem.text = "";
				nameFullUpgrade.text = "Water";


				picShow.sprite = nullSP;
				picShow2.sprite = nullSP;
				picShow3.sprite = thisItem.UIkitchen_Sprite [getPlayerPrefInt];
				arrow.enabled = false;

				//set bit
				picShow.transform.localScale = thisItem.scaleVector [3];
				picShow2.transform.localScale = thisItem.scaleVector [3];

				//enable
				discripTionText.text = "";
				min.text = " ";
				max.text = " ";
				for (int i = 0; i < 2; i++) {
					priceText [i].SetActive (false);
					priceObj [i].SetActive (false);
				}
				foreach (Image img in descriptionbox) {
					img.enabled = false;
				}
				foreach (GameObject obj in fullyupgrade) {
					obj.SetActive (true);
				}
				buttonUpGrade.SetActive (false);



				priceCashMain = 0;
				priceGoldMain = 0;
				xpPlusInt = 0;
				xpPlus.text =  " ";
			}
			break;
		}

	}


	/// <summary>
	/// Buys the next level of the item in caseUpgrade using the prices Update last computed. If the
	/// player can pay, it saves the new balances, level and XP, and for dish and gas items also the
	/// capacity value. Either way it then asks the tagged TimeClock object to push cash, gold and
	/// kitchen data. When the next level would exceed 3 it does nothing.
	/// </summary>
	public void TouchUpGrade(){
		int setLevelUpGrade;
		int checkStat = 0;
		// Re-reads the level rather than trusting getPlayerPrefInt, then adds one to get the level
		// being bought.
		setLevelUpGrade = PlayerPrefs.GetInt (caseUpgrade);
		setLevelUpGrade++;
		// Caps the purchase at level 3 for every key, including the tray items whose full layout
		// starts at 2.
		if (setLevelUpGrade <= 3) {
			switch (setLevelUpGrade) {
			case 1:
			case 2:
			case 3:
				// Both checks must pass for checkStat to reach 2. For example, with Money 3000 and
				// Gold 1, a 2500-cash, 2-gold upgrade passes only the cash check and shows the
				// warning.
				if (PlayerPrefs.GetInt ("Money") >= priceCashMain) {
					checkStat++;
				}
				if (PlayerPrefs.GetInt ("Gold") >= priceGoldMain) {
					checkStat++;
				}
				if (checkStat == 2) {
					// New balances are computed before any write. For example, with Money 3000,
					// Gold 5 and a cost of 2500 and 2, the values become 500 and 3, and Exp rises
					// by xpPlusInt.
					int AddCash = PlayerPrefs.GetInt ("Money") - priceCashMain;
					int AddGold = PlayerPrefs.GetInt ("Gold") - priceGoldMain;
					int AddXP = PlayerPrefs.GetInt ("Exp") + xpPlusInt;

					// Looks up an active scene object named exactly like the key and takes its
					// controller, which is told to recheck after the save.
					ControlUpGradeKitChenCurryRice scriptKitchen = GameObject.Find (caseUpgrade).GetComponent<ControlUpGradeKitChenCurryRice> ();

					// Only these eight keys carry a capacity value. Every level entry for them in
					// Update assigns maxPoint, so the saved value is the count for the level being
					// bought.
					switch (caseUpgrade) {
					case  "LevelKraPaoCurryRice":
						
						PlayerPrefs.SetInt("TimeToUseKraPaoCurryRice",maxPoint);
						break;
					case "LevelPudPhukCurryRice":
						
						PlayerPrefs.SetInt("TimeToUsePudPhukCurryRice",maxPoint);
						break;
						
					case "LevelMooWanCurryRice":
						
						PlayerPrefs.SetInt("TimeToUseMooWanCurryRice",maxPoint);
						break;
					case "LevelYumCurryRice":
						
						PlayerPrefs.SetInt("TimeToUseYumCurryRice",maxPoint);
						break;
					case "LevelGaengKeowWanCurryRice":
						
						PlayerPrefs.SetInt("TimeToUseGaengKeowWanCurryRice",maxPoint);
						break;
						
					case "LevelGangJudCurryRice":
						
						PlayerPrefs.SetInt("TimeToUseGangJudCurryRice",maxPoint);
						break;
						
					case "LevelGasTimesCurryRice":

						PlayerPrefs.SetInt ("timeToCookEgg",maxPoint);
						break;
					case "LevelGasFishCurryRice":

						PlayerPrefs.SetInt ("timeToCookFish",maxPoint);
						break;

						
					}

					// Saves the balances, the new level and the XP. From the next frame Update
					// reads the new level and draws the following step or the full layout.
					PlayerPrefs.SetInt ("Money", AddCash);
					PlayerPrefs.SetInt ("Gold", AddGold);
					PlayerPrefs.SetInt (caseUpgrade, setLevelUpGrade);
					PlayerPrefs.SetInt ("Exp", AddXP);
					if (setLevelUpGrade == 2 && PlayerPrefs.GetInt ("noSecKitchenAllRadKhao") < 20 && PlayerPrefs.GetInt ("secKitchenAllRadKhao") == 0) {
						int tempNoKitchen = PlayerPrefs.GetInt ("noSecKitchenAllRadKhao");
						tempNoKitchen++;
						PlayerPrefs.SetInt ("noSecKitchenAllRadKhao",tempNoKitchen);
					}
					// Called after all PlayerPrefs writes, so the controller sees the new level.
					scriptKitchen.CheckStar ();
				} else {
					// A failed check leaves every saved value unchanged and only opens the warning
					// panel.
					ShowNotEnoughMoney ();
				}


				break;

			}

			// Runs after both a purchase and a refusal, as long as the level cap passed. A
			// GameObject tagged "TimeClock" with an UpdateDataBase component has to exist.
			GameObject obj = GameObject.FindGameObjectWithTag ("TimeClock");
			obj.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
			obj.GetComponent<UpdateDataBase> ().StartUpdateRadKhaoKitchen ();

		}
			
	}



	/// <summary>
	/// Opens the warning panel at once. Closing goes through CloseNotEnoughMoney.
	/// </summary>
	public void ShowNotEnoughMoney(){
		panelNotEnoughMoney.SetActive (true);
	}

	/// <summary>
	/// Closes the warning through a coroutine, so the panel stays visible for a moment after the
	/// touch.
	/// </summary>
	public void CloseNotEnoughMoney(){
		StartCoroutine (CloseNotEnoughMoney_Coroutine ());
	}

	IEnumerator CloseNotEnoughMoney_Coroutine(){
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the panel would not close.
		yield return new WaitForSeconds (0.2f);
		panelNotEnoughMoney.SetActive (false);
	}
}
