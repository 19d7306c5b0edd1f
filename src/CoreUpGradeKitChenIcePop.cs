/*
 * Drives one upgrade pop-up for kitchen items. Each frame, Update reads the PlayerPrefs key held
 * in caseUpgrade, loads the saved level under that key, and rebuilds the panel's labels, sprites,
 * prices and visibility flags from hard-coded tables for that item and level. Update stores the
 * chosen cost, XP and capacity in priceCashMain, priceGoldMain, xpPlusInt and maxPoint.
 * TouchUpGrade then reads those fields to charge the player and save the new level, so Update must
 * have run with the current key before the upgrade button is pressed. Sprites and scales come from
 * the ControlUpGradeKitChenIcePop in thisItem. After a purchase, the star refresh goes to the
 * component found on the scene object whose name equals the key.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Opened by putting one of the level keys handled in Update into caseUpgrade and setting show to
/// true. Inside this class, show is only ever set back to false, by ClosePanel.
/// </summary>
public class CoreUpGradeKitChenIcePop : MonoBehaviour {

	/// <summary>
	/// Title shown while the item can still be upgraded. Each maxed branch empties it and writes
	/// the same name into nameFullUpgrade, so only one of the two titles carries text at a time.
	/// </summary>
	public Text nameItem;
	/// <summary>
	/// Title used only in the fully upgraded layout. Each upgradable branch sets it to an empty
	/// string.
	/// </summary>
	public Text nameFullUpgrade;
	/// <summary>
	/// Root of the pop-up. Update copies show into its active state every frame, so activating or
	/// hiding this object directly lasts only until the next frame.
	/// </summary>
	public GameObject panelShow;
	/// <summary>
	/// Image of panelShow, cached in Start. Update re-skins it with the upgradable or the maxed
	/// background each time it handles a key.
	/// </summary>
	private Image panelShow_Image;
	/// <summary>
	/// Index 0 is the background for the upgradable layout and index 1 for the maxed layout, so at
	/// least two sprites are required.
	/// </summary>
	public Sprite[] panelShow_Sprite;
	/// <summary>
	/// Desired visibility of panelShow, applied at the top of every Update call before any key
	/// handling.
	/// </summary>
	public bool show;

	/// <summary>
	/// Shows the current level's picture, while picShow2 shows the next level's. In the maxed
	/// layout both get nullSP and picShow3 shows the final level instead. The first child of each
	/// of the three must have an Image and a RectTransform, because Update toggles it as an overlay
	/// for bowl contents.
	/// </summary>
	public Image picShow;
	public Image picShow2;
	public Image picShow3;
	/// <summary>
	/// Arrow between the current and next pictures. It is enabled only in the upgradable layout.
	/// </summary>
	public Image arrow;
	/// <summary>
	/// Sprite placed in whichever of the three picture slots the current layout leaves unused.
	/// </summary>
	public Sprite nullSP;

	/// <summary>
	/// Frames around the description and stat texts. They are enabled while an upgrade is available
	/// and disabled when the item is maxed.
	/// </summary>
	public Image[] descriptionbox;
	/// <summary>
	/// Objects shown only in the maxed layout. ClosePanel indexes element 4 directly, so the array
	/// must hold at least five entries.
	/// </summary>
	public GameObject[] fullyupgrade;

	/// <summary>
	/// Label written as "+ N Xp" from xpPlusInt. The maxed branches set it to a single space.
	/// </summary>
	public Text xpPlus;
	/// <summary>
	/// Experience added to the "Exp" preference when the current upgrade is bought. It is 0
	/// whenever the item is maxed.
	/// </summary>
	public int xpPlusInt;

	/// <summary>
	/// Explanation of what the next upgrade changes. Most items set it once per layout; the Water
	/// and stove cases set it inside each level case because the text differs by level.
	/// </summary>
	public Text discripTionText;

	/// <summary>
	/// Labels showing the stat before (min) and after (max) the next upgrade. Maxed branches set
	/// both to a single space rather than empty.
	/// </summary>
	public Text min;
	public Text max;

	/// <summary>
	/// Index 0 of both arrays is the cash price and index 1 the gold price. Update only uses
	/// indexes 0 and 1. The size-2 initializer is replaced by whatever the Inspector serializes, so
	/// both arrays must end up with at least two elements.
	/// </summary>
	public GameObject[] priceObj = new GameObject[2];
	public GameObject[] priceText = new GameObject[2];

	/// <summary>
	/// PlayerPrefs key of the item on display, and also the name of the scene object TouchUpGrade
	/// searches for. An empty string matches no case in Update, so only the panel's visibility is
	/// applied.
	/// </summary>
	public string caseUpgrade;

	/// <summary>
	/// Cash cost of the next level, as chosen by the current level case in Update. TouchUpGrade
	/// compares it with the "Money" preference and subtracts it.
	/// </summary>
	public int priceCashMain;
	/// <summary>
	/// Gold cost of the next level. A value of 0 at level 0 for several items hides the gold price
	/// display, and the gold check in TouchUpGrade then only needs a non-negative "Gold" balance.
	/// </summary>
	public int priceGoldMain;
	/// <summary>
	/// Upgrade button. It is activated in every upgradable branch and hidden in every maxed branch,
	/// which is what stops purchases at each item's cap.
	/// </summary>
	public GameObject buttonUpGrade;
	/// <summary>
	/// Source of the item's sprites (UIkitchen_Sprite, ItemInBowl_Sprite), its scale flag and its
	/// scaleVector table. It has to belong to the same item as caseUpgrade, because Update indexes
	/// its arrays with that item's level.
	/// </summary>
	public ControlUpGradeKitChenIcePop thisItem;

	/// <summary>
	/// Level last read from PlayerPrefs in Update. It is used only within the same Update call.
	/// </summary>
	private int getPlayerPrefInt ;
	/// <summary>
	/// Capacity value of the next level, written by TouchUpGrade to a per-item preference. The nine
	/// items that have such a preference set it in every level case and never reset it. The other
	/// cases reset it to 0 at the start, so no stale value carries over from the previous item.
	/// </summary>
	public int maxPoint ;

	/// <summary>
	/// Message panel shown when a purchase is refused for lack of cash or gold.
	/// </summary>
	public GameObject panelNotEnoughMoney;

	/// <summary>
	/// Unity calls Start before the first Update of an enabled component, so panelShow_Image is
	/// already cached the first time Update assigns a sprite to it.
	/// </summary>
	void Start () {
		panelShow_Image = panelShow.GetComponent<Image> ();
	}

	/// <summary>
	/// Clears the key so the next Update matches no case and only hides the panel. The cost, XP and
	/// capacity fields keep their last values until another key is handled.
	/// </summary>
	public void ClosePanel(){
		// Only the fifth fullyupgrade object is hidden here. The others stay as the last maxed or
		// upgradable branch left them until a case runs again.
		fullyupgrade [4].SetActive (false);
		caseUpgrade = string.Empty;
		show = false;
	}

	/// <summary>
	/// Rebuilds the whole panel every frame from the saved level. After TouchUpGrade writes a new
	/// level, the next frame shows either the following tier or the maxed layout without any extra
	/// refresh call. Each case follows the same pattern: read the level, pick the upgradable or
	/// maxed layout, then fill in costs and labels from that level's table.
	/// </summary>
	void Update () {
		// Applied before the switch, so it also runs when caseUpgrade is empty or holds a key no
		// case handles.
		panelShow.SetActive (show);

		// Each case label is both the PlayerPrefs key holding the item's level and, in
		// TouchUpGrade, the name of the scene object that owns the item's
		// ControlUpGradeKitChenIcePop.
		switch (caseUpgrade) {
		// Tray for finished dishes, capped at level 2. maxPoint is reset to 0 because TouchUpGrade
		// writes no capacity preference for this key.
		case "LevelTrayIcePop":
			{
				// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an item that has
				// never been bought starts in the level 0 table.
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;

				// Levels 0 and 1 can still be upgraded. A stored 2 or more selects the maxed
				// layout below.
				if (getPlayerPrefInt < 2) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Kanom Tray";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					// The current and next tier sprites sit side by side. At level 1 this reads
					// UIkitchen_Sprite[1] and [2], so the tray's sprite array needs at least three
					// entries.
					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					// The tray has no bowl contents, so all three overlay children are switched
					// off.
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.sprite = nullSP;
					arrow.enabled = true;

					// With thisItem.scale set, each picture takes the scale stored for its own
					// tier; otherwise both use element 3. In either case, scaleVector must hold at
					// least four entries.
					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					// All description frames are enabled and all maxed-only objects hidden,
					// undoing whatever a maxed layout shown earlier left behind.
					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					// Shared text for the dish trays. The per-level cases below only change costs
					// and labels.
					discripTionText.text = "Upgrade to get additional space to\nplace prepared kanom dishes";
					// Both price pairs are activated before the level switch. A level case may
					// hide the gold pair again when its gold cost is 0.
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);



					// Chooses cost, XP and labels for the next tier. A level outside 0–1 never
					// reaches this switch, because the surrounding check sends it to the maxed
					// layout.
					switch (getPlayerPrefInt) {
					// Level 0 to 1 costs 1500 cash and 1 gold for 5 XP. The labels come from the
					// level: 0 + 1 gives "1 Dish" and 0 + 2 gives "2 Dishes".
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 1;
							xpPlusInt = 5;

							// Only level 0 uses the singular "Dish", so the current-capacity label
							// is worded per case.
							min.text = (getPlayerPrefInt + 1) + " Dish";
							max.text = (getPlayerPrefInt + 2) + " Dishes";

							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					// Level 1 to 2 costs 2500 cash and 2 gold for 10 XP. The labels read "2
					// Dishes" and "3 Dishes". Buying it moves the tray to level 2, which the next
					// Update shows as maxed.
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = (getPlayerPrefInt + 1) + " Dishes";
							max.text = (getPlayerPrefInt + 2) + " Dishes";
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout: the background switches to panelShow_Sprite[1] and the name
					// moves to the full-upgrade title.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Kanom Tray";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					// Only the third slot shows a picture, taken at the stored level. At level 2
					// this is UIkitchen_Sprite[2].
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;

					// Both blanked slots go back to the scaleVector[3] scale, whether or not
					// thisItem.scale is set.
					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					// Hides both the cash and the gold price displays.
					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					// Maxed-only objects are shown and the description frames hidden, the reverse
					// of the upgradable layout.
					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}

					// Hiding the button and zeroing costs and XP leaves nothing purchasable on the
					// maxed panel.
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Topping item with three upgrades. maxPoint is not reset here because every level case
		// below sets it, and TouchUpGrade saves it as the item's portion count.
		case "LevelWaterNutIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				// Levels 0–2 are upgradable and 3 is the cap. At level 2 the next-tier sprite is
				// UIkitchen_Sprite[3], so the array needs four entries.
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Water Nuts";
					nameFullUpgrade.text = string.Empty;

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					// The overlay child shows the bowl contents (ItemInBowl_Sprite) on top of both
					// tier pictures. It is placed at (0, 39) relative to its anchors and sized 235
					// by 165.
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow2.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					// The third slot is empty in this layout, so its overlay stays hidden.
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;
				
					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					// The button is turned on here even though the same branch may later hide the
					// gold price; button visibility depends only on the level being below the cap.
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping,\nand increase the portion to last more dishes";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Fills in the cost for the next tier. maxPoint holds the portion count the
					// item will have after the purchase, and TouchUpGrade saves it under
					// "TimeToUseWaterNut".
					switch (getPlayerPrefInt) {
					// Level 0 to 1 needs no gold. The gold display is re-hidden after the shared
					// activation above, and TouchUpGrade's gold check compares against 0. For
					// example, buying with 1500 cash saves level 1 and a portion count of 12.
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "5 B\n10 Dishes";
							max.text = "6 B\n12 Dishes";
							maxPoint = 12;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					// Level 1 to 2 costs 2500 cash and 2 gold for 10 XP, moving the portion count
					// from 12 to 15.
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "6 B\n12 Dishes";
							max.text = "8 B\n15 Dishes";
							maxPoint = 15;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					// Last purchase: 3500 cash and 3 gold for 20 XP. It saves level 3 and a
					// portion count of 20, after which the maxed layout appears.
					case 2:
						{
							priceCashMain = 3500;
							priceGoldMain = 3;
							xpPlusInt = 20;
							min.text = "8 B\n15 Dishes";
							max.text = "10 B\n20 Dishes";
							maxPoint = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout. maxPoint is left as it was, which has no effect because the
					// button is hidden.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Water Nuts";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					// In the maxed layout the bowl overlay moves to the third picture, with the
					// same position and size as the tier pictures use.
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow3.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					arrow.enabled = false;

					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Same tables and layout as the Water Nuts case: costs 1500/0, 2500/2 and 3500/3, XP
		// 5/10/20, portion counts 12/15/20. The portion count is saved under
		// "TimeToUseBlackJelly".
		case "LevelBlackJellyIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				// Upgradable while the stored level is below 3.
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Black Jelly";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow2.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;


					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping,\nand increase the portion to last more dishes";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Portion counts for the next tier, in order: 12, 15, 20.
					switch (getPlayerPrefInt) {
					// Level 0 costs cash only, so only the cash price pair stays visible.
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "5 B\n10 Dishes";
							max.text = "6 B\n12 Dishes";
							maxPoint = 12;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "6 B\n12 Dishes";
							max.text = "8 B\n15 Dishes";
							maxPoint = 15;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 3500;
							priceGoldMain = 3;
							xpPlusInt = 20;
							min.text = "8 B\n15 Dishes";
							max.text = "10 B\n20 Dishes";
							maxPoint = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout, with the bowl overlay on the third picture.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Black Jelly";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow3.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Same layout as the other jelly toppings. The only difference is the last tier's cash
		// price: 4000 instead of 3500. The portion count is saved under "TimeToUseBlueJelly".
		case "LevelBlueJellyIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Blue Jelly";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow2.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;


					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}
					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping,\nand increase the portion to last more dishes";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Level-dependent costs and portion counts: 0→1 is 1500/0 for 12, 1→2 is
					// 2500/2 for 15, 2→3 is 4000/3 for 20.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "5 B\n10 Dishes";
							max.text = "6 B\n12 Dishes";
							maxPoint = 12;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "6 B\n12 Dishes";
							max.text = "8 B\n15 Dishes";
							maxPoint = 15;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					// Third and final purchase, priced at 4000 cash and 3 gold.
					case 2:
						{
							priceCashMain = 4000;
							priceGoldMain = 3;
							xpPlusInt = 20;
							min.text = "8 B\n15 Dishes";
							max.text = "10 B\n20 Dishes";
							maxPoint = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for this jelly.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Blue Jelly";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow3.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// The key holds its own level, and the displayed name is "Pink Jelly". The portion count
		// goes to "TimeToUseCrispyWater". Costs and counts match the Blue Jelly table, including
		// 4000 cash for the last tier.
		case "LevelCrispyWaterIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Pink Jelly";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow2.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;


					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping,\nand increase the portion to last more dishes";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1500/0 to 12 portions, 2500/2 to 15, and 4000/3 to 20.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "5 B\n10 Dishes";
							max.text = "6 B\n12 Dishes";
							maxPoint = 12;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "6 B\n12 Dishes";
							max.text = "8 B\n15 Dishes";
							maxPoint =15;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 4000;
							priceGoldMain = 3;
							xpPlusInt = 20;
							min.text = "8 B\n15 Dishes";
							max.text = "10 B\n20 Dishes";
							maxPoint = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout, with the bowl overlay on the third picture.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Pink Jelly";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow3.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Corn topping. Unlike the other toppings it charges gold from the first tier, so both
		// price pairs stay visible at every level. The portion count is saved under
		// "TimeToUseCorn".
		case "LevelCornIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Corn for Kanom";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow2.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;
				
					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping,\nand increase the portion to last more dishes";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 2500/1 to 12 portions, 3500/2 to 15, and 4500/3 to 20, for 5, 10 and
					// 20 XP.
					switch (getPlayerPrefInt) {
					// Gold is 1 here, so the gold price pair is left on.
					case 0:
						{
							priceCashMain = 2500;
							priceGoldMain = 1;
							xpPlusInt = 5;

							min.text = "6 B\n10 Dishes";
							max.text = "7 B\n12 Dishes";
							maxPoint = 12;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 3500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "7 B\n12 Dishes";
							max.text = "8 B\n15 Dishes";
							maxPoint = 15;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 4500;
							priceGoldMain = 3;
							xpPlusInt = 20;
							min.text = "8 B\n15 Dishes";
							max.text = "10 B\n20 Dishes";
							maxPoint = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed corn layout.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Corn for Kanom";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow3.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 39);
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 165);
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Ice item. maxPoint is reset to 0 because TouchUpGrade saves no capacity preference for
		// this key; the upgrade only changes price and melt time shown in the labels.
		case "LevelBowlIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Ice for Kanom";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					// The ice overlay uses its own placement: (0, 77) and 235 by 105, shorter and
					// higher than the (0, 39), 235 by 165 placement used for the toppings.
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 77);
					picShow.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 105);
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow2.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 77);
					picShow2.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 105);
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the ice,\nand upgrade the time it takes for the ice to melt";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1500/0, 2500/1 and 3500/2, for 5, 10 and 20 XP. The labels pair a
					// price with a time in seconds.
					switch (getPlayerPrefInt) {
					// First tier is cash only, so the gold pair is hidden again after the shared
					// activation.
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "8 B\n60 Sec'";
							max.text = "10 B\n80 Sec'";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 1;
							xpPlusInt = 10;

							min.text = "10 B\n80 Sec'";
							max.text = "12 B\n120 Sec'";


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 3500;
							priceGoldMain = 2;
							xpPlusInt = 20;
							min.text = "12 B\n120 Sec'";
							max.text = "15 B\n160 Sec'";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Ice for Kanom";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = true;
					picShow3.transform.GetChild (0).GetComponent<Image> ().sprite = thisItem.ItemInBowl_Sprite;
					// The maxed overlay keeps the ice placement rather than the topping placement.
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, 77);
					picShow3.transform.GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (235, 105);
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Syrup item with no bowl overlay. Its portion count is saved under "TimeToUseWaterRed".
		case "LevelWaterRedIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Red Syrop";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					// All three overlays are off, because the syrup pictures need no contents
					// layer.
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}
					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Increase the price of the syrop, and the size of\nthe container to allow more portions.";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1000/0 to 15 portions, 1500/2 to 20, and 2500/4 to 20, for 5, 10 and
					// 20 XP.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 1000;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "2 B\n10 Dishes";
							max.text = "3 B\n15 Dishes";
							maxPoint = 15;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 1500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "3 B\n15 Dishes";
							max.text = "5 B\n20 Dishes";
							maxPoint = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					// The last tier saves 20 as the portion count, the same as the previous tier,
					// while its label reads "Unlimited Dishes".
					case 2:
						{
							priceCashMain = 2500;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "5 B\n20 Dishes";
							max.text = "8 B\nUnlimited Dishes";
							maxPoint = 20;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed syrup layout, with no overlay on any slot.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Red Syrop";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Same tables as the red syrup, saved under "TimeToUseWaterGreen".
		case "LevelWaterGreenIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Green Syrop";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}



					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Increase the price of the syrop, and the size of\nthe container to allow more portions.";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1000/0 to 15 portions, 1500/2 to 20, and 2500/4 to 20.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 1000;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "2 B\n10 Dishes";
							max.text = "3 B\n15 Dishes";
							maxPoint = 15;
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 1500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "3 B\n15 Dishes";
							max.text = "5 B\n20 Dishes";
							maxPoint = 20;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 2500;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "5 B\n20 Dishes";
							max.text = "8 B\nUnlimited Dishes";
							maxPoint = 20;


							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for the green syrup.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Green Syrop";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Tray for mango dishes, capped at level 2 like the other trays. maxPoint is reset because
		// no capacity preference is saved for it.
		case "LevelTrayeMangoCocoNutMilkIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 2) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Mango Tray";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade){
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to get additional space to\nplace prepared kanom dishes";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);

					// Tiers: 3000/2 for 5 XP, then 4000/3 for 10 XP. The labels are built from the
					// level in the same way as the first tray.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 3000;
							priceGoldMain = 2;
							xpPlusInt = 5;

							// At level 0 this gives "1 Dish" and "2 Dishes"; at level 1 it gives
							// "2 Dishes" and "3 Dishes".
							min.text = (getPlayerPrefInt + 1) + " Dish";
							max.text = (getPlayerPrefInt + 2) + " Dishes";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 4000;
							priceGoldMain = 3;
							xpPlusInt = 10;

							min.text = (getPlayerPrefInt + 1) + " Dishes";
							max.text = (getPlayerPrefInt + 2) + " Dishes";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout once the stored level reaches 2.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Mango Tray";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Cutting-speed item. Only the time labels change, so maxPoint is reset and no capacity is
		// saved.
		case "LevelSpeedMangoIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Mango Knife";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade){
						item.SetActive (false);
					}

					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade the knife to cut the mango faster";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers lower the shown time from 10 to 8 to 6 to 4 seconds, at 1000/0, 1500/2
					// and 2500/4.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 1000;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "10 Sec'";
							max.text = "8 Sec'";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 1500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "8 Sec'";
							max.text = "6 Sec'";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 2500;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "6 Sec'";
							max.text = "4 Sec'";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for the knife.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Mango Knife";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Number of cuts per mango. The next tier's count is saved under "NumBerMangoIcePop" on
		// purchase.
		case "LevelNumberMangoIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Mango Size";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade the mango to last for bigger\nnumbers of cuts";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1000/0 to 7 cuts, 1500/1 to 10, and 2500/2 to 15.
					switch (getPlayerPrefInt) {
					// First tier is cash only. For example, a purchase from level 0 saves 7 cuts
					// and level 1.
					case 0:
						{
							priceCashMain = 1000;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "5 Cuts";
							max.text = "7 Cuts";
							maxPoint = 7;
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 1500;
							priceGoldMain = 1;
							xpPlusInt = 10;

							min.text = "7 Cuts";
							max.text = "10 Cuts";
							maxPoint = 10;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 20;

							min.text = "10 Cuts";
							max.text = "15 Cuts";
							maxPoint = 15;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout; maxPoint keeps its last value, but the button is hidden.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Mango Size";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Dishes per cut. The next tier's count is saved under "NumBerMangoInDish".
		case "LevelNumBerMangoInDishIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Mango In Dish";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to get more pieces of mango\nfrom each cut";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1500/0 to 6 dishes, 2000/2 to 9, and 3000/3 to 12. XP here is 5, 10
					// and 10, so the last tier gives the same XP as the middle one.
					switch (getPlayerPrefInt) {
					case 0:
						{
							min.text = "3 Dishes";
							max.text = "6 Dishes";
							maxPoint = 6;

							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							min.text = "6 Dishes";
							max.text = "9 Dishes";
							maxPoint = 9;

							priceCashMain = 2000;
							priceGoldMain = 2;
							xpPlusInt = 10;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							min.text = "9 Dishes";
							max.text = "12 Dishes";
							maxPoint = 12;

							priceCashMain = 3000;
							priceGoldMain = 3;
							xpPlusInt = 10;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for dishes per cut.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Mango In Dish";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Dish price item. Only the price labels change, so maxPoint is reset.
		case "LevelMangoCocoNutMilkIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Mango with Sticky rice";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers raise the label from 40 to 45 to 50 to 55, at 1500/0, 2000/2 and
					// 3000/4.
					switch (getPlayerPrefInt) {
					case 0:
						{
							// These cases toggle the price text objects both before and after
							// setting the costs; the later calls in each case agree with the
							// earlier ones, so the result is unchanged.
							priceText [0].SetActive (true);
							priceText [1].SetActive (false);
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "40 B";
							max.text = "45 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceText [0].SetActive (true);
							priceText [1].SetActive (true);
							priceCashMain = 2000;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "45 B";
							max.text = "50 B";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceText [0].SetActive (true);
							priceText [1].SetActive (true);
							priceCashMain = 3000;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "50 B";
							max.text = "55 B";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for the dish price.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Mango with Sticky rice";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Water glass item. The description depends on the level, so it is written inside each
		// level case rather than once for the layout. The button is activated later in this branch
		// than in most cases.
		case "LevelWaterIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Water";
					nameFullUpgrade.text = string.Empty;

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);

					// Tiers: 1500/1 for 7 XP, 2500/3 for 12 XP, and 3500/5 for 20 XP. The last
					// tier keeps the shown time and adds a second glass.
					switch (getPlayerPrefInt) {
					case 0:
						{
							discripTionText.text = "Upgrade to fill up the water glass faster";
							min.text = "10 Sec'";
							max.text = "7 Sec'";
							priceCashMain = 1500;
							priceGoldMain = 1;
							xpPlusInt = 7;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

						}
						break;
					case 1:
						{
							discripTionText.text = "Upgrade to fill up the water glass faster";
							min.text = "7 Sec'";
							max.text = "5 Sec'";
							priceCashMain = 2500;
							priceGoldMain = 3;
							xpPlusInt = 12;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();
							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							// Only the last tier gets the two-glass description, matching its
							// next-stat label.
							discripTionText.text = "Upgrade to fill up the water glass faster,\nand get 2 glasses at each time";
							min.text = "5 Sec'";
							max.text = "5 Sec'\n2 glasses";
							priceCashMain = 3500;
							priceGoldMain = 5;
							xpPlusInt = 20;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();
							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for the water glass.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Water";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;

					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";

					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";

				}
			}
			break;
		// Stove item, with the description written per level. The last tier's labels switch from 1
		// dish to 2 dishes per cook.
		case "LevelSpeedStoveIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Kanom Krok Stove";
					nameFullUpgrade.text = string.Empty;

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					buttonUpGrade.SetActive (true);
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 1000/0, 2000/2 and 4000/4, for 5, 10 and 20 XP, with shown times of
					// 15, 12, 9 and 6 seconds.
					switch (getPlayerPrefInt) {
					case 0:
						{
							discripTionText.text = "Upgrade to cook the Kanom krok faster";
							priceCashMain = 1000;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "15 Sec'\n1 dish";
							max.text = "12 Sec'\n1 dish";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							discripTionText.text = "Upgrade to cook the Kanom krok faster";
							priceCashMain = 2000;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "12 Sec'\n1 dish";
							max.text = "9 Sec'\n1 dish";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							discripTionText.text = "Upgrade to cook the Kanom krok faster,\nand make 2 dishes at each cook";
							priceCashMain = 4000;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "9 Sec'\n1 dish";
							max.text = "6 Sec'\n2 dishes";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed stove layout.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Kanom Krok Stove";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";

					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Another tray capped at level 2, with maxPoint reset. Its dish labels are built with no
		// space, so level 0 produces "1Dish" and "2Dishes".
		case "LevelTrayeKhaNomKrokIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				maxPoint = 0;
				if (getPlayerPrefInt < 2) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Kanom Krok Tray";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to get additional space to\nplace prepared kanom dishes";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);

					// Tiers: 3000/2 for 5 XP, then 3600/3 for 10 XP.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 3000;
							priceGoldMain = 2;
							xpPlusInt = 5;

							min.text = (getPlayerPrefInt + 1) + "Dish";
							max.text = (getPlayerPrefInt + 2) + "Dishes";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 3600;
							priceGoldMain = 3;
							xpPlusInt = 10;

							min.text = (getPlayerPrefInt + 1) + "Dishes";
							max.text = (getPlayerPrefInt + 2) + "Dishes";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout once the stored level reaches 2.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Kanom Krok Tray";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Dish price item; only price labels change, so maxPoint is reset.
		case "LevelKhanomKrokIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Kanom Krok";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers raise the label from 12 to 15 to 20 to 25, at 1500/0, 2500/2 and
					// 3500/5.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 1500;
							priceGoldMain = 0;
							xpPlusInt = 5;

							min.text = "12 B";
							max.text = "15 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (false);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].SetActive (false);

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 2500;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "15 B";
							max.text = "20 B";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 3500;
							priceGoldMain = 5;
							xpPlusInt = 20;

							min.text = "20 B";
							max.text = "25 B";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for this dish.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Kanom Krok";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Waffle price item. maxPoint is reset, and the button is activated twice in this branch
		// with the same result.
		case "LevelWaffleIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade); 
				maxPoint = 0;

				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Waffle";
					nameFullUpgrade.text = string.Empty;

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}
					buttonUpGrade.SetActive (true);
					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);

					discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 2200/2, 3500/3 and 4300/5, with labels from 5 up to 12. Gold is
					// charged from the first tier, so the gold pair stays visible at every level.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 2200;
							priceGoldMain = 2;
							xpPlusInt = 5;

							min.text = "5 B";
							max.text = "7 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 3500;
							priceGoldMain = 3;
							xpPlusInt = 10;

							min.text = "7 B";
							max.text = "10 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();
							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";

						}
						break;
					case 2:
						{
							priceCashMain = 4300;
							priceGoldMain = 5;
							xpPlusInt = 20;

							min.text = "10 B";
							max.text = "12 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed waffle layout.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Waffle";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;

					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";

				}
			}
			break;
		// Waffle topping. Only price labels change, so maxPoint is reset.
		case "LevelWaffleCornIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Corn for Waffle";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}

					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping\nand earn more money";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 2200/1, 3000/2 and 4000/4, with labels 2, 3, 4 and 5.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 2200;
							priceGoldMain = 1;
							xpPlusInt = 5;

							min.text = "2 B";
							max.text = "3 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 3000;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "3 B";
							max.text = "4 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();
							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 4000;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "4 B";
							max.text = "5 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for this topping.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Corn for Waffle";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;

					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Second waffle topping, using the same tables as the previous one under its own key.
		case "LevelWaffleCurrantIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;

				if (getPlayerPrefInt < 3) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Raisen for Waffle";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to raise the price of the topping\nand earn more money";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 2200/1, 3000/2 and 4000/4.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 2200;
							priceGoldMain = 1;
							xpPlusInt = 5;

							min.text = "2 B";
							max.text = "3 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 3000;
							priceGoldMain = 2;
							xpPlusInt = 10;

							min.text = "3 B";
							max.text = "4 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();
							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 2:
						{
							priceCashMain = 4000;
							priceGoldMain = 4;
							xpPlusInt = 20;

							min.text = "4 B";
							max.text = "5 B";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed layout for the second waffle topping.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Raisen for Waffle";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		// Waffle toaster, capped at level 2. Its two tiers change both cook time and dishes per
		// batch.
		case "LevelStoveWaffleIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);
				maxPoint = 0;
				if (getPlayerPrefInt < 2) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Waffle Toaster";
					nameFullUpgrade.text = string.Empty;

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}
					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to cook the Waffle faster,\nand cook more Waffles at the same time.";

					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);
					// Tiers: 4500/4 for 5 XP, then 6000/6 for 10 XP. The second tier's label goes
					// from 1 to 2 dishes.
					switch (getPlayerPrefInt) {
					case 0:
						{
							priceCashMain = 4500;
							priceGoldMain = 4;
							xpPlusInt = 5;

							min.text = "1 Dish\n9 Sec'";
							max.text = "1 Dish\n8 Sec'";

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							priceCashMain = 6000;
							priceGoldMain = 6;
							xpPlusInt = 10;

							min.text = "1 Dish\n8 Sec'";
							max.text = "2 Dish\n7 Sec'";
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();


							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed toaster layout.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Waffle Toaster";
					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;

					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";

					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";

				}
			}
			break;
		// Waffle tray, capped at level 2, with fixed labels instead of ones built from the level.
		case "LevelTrayWaffleIcePop":
			{
				getPlayerPrefInt = PlayerPrefs.GetInt (caseUpgrade);

				maxPoint = 0;
				if (getPlayerPrefInt < 2) {
					panelShow_Image.sprite = panelShow_Sprite[0];
					nameItem.text = "Waffle Tray";
					nameFullUpgrade.text = string.Empty;

					buttonUpGrade.SetActive (true);

					picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
					picShow3.sprite = nullSP;
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = true;

					if (thisItem.scale) {
						picShow.transform.localScale = thisItem.scaleVector [getPlayerPrefInt];
						picShow2.transform.localScale = thisItem.scaleVector [getPlayerPrefInt + 1];
					} else {
						picShow.transform.localScale = thisItem.scaleVector [3];
						picShow2.transform.localScale = thisItem.scaleVector [3];
					}

					foreach (Image item in descriptionbox) {
						item.enabled = true;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (false);
					}
					buttonUpGrade.SetActive (true);
					discripTionText.text = "Upgrade to get additional space to\nplace prepared Waffle dishes";
					priceText [0].SetActive (true);
					priceText [1].SetActive (true);
					priceObj [0].SetActive (true);
					priceObj [1].SetActive (true);

					// Tiers: 1500/2 for 5 XP, then 2500/3 for 10 XP.
					switch (getPlayerPrefInt) {
					case 0:
						{
							min.text = "1 Dish";
							max.text = "2 Dishes";

							priceCashMain = 1500;
							priceGoldMain = 2;
							xpPlusInt = 5;

							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					case 1:
						{
							min.text = "2 Dishes";
							max.text = "3 Dishes";

							priceCashMain = 2500;
							priceGoldMain = 3;
							xpPlusInt = 10;
							priceObj [0].SetActive (true);
							priceObj [1].SetActive (true);
							priceText [0].GetComponent<Text> ().text = priceCashMain.ToString ();
							priceText [1].GetComponent<Text> ().text = priceGoldMain.ToString ();

							xpPlus.text = "+ " + xpPlusInt.ToString () + " Xp";
						}
						break;
					}
				} else {
					// Maxed tray layout.
					panelShow_Image.sprite = panelShow_Sprite[1];
					nameItem.text = string.Empty;
					nameFullUpgrade.text = "Waffle Tray";

					picShow.sprite = nullSP;
					picShow2.sprite = nullSP;
					picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
					picShow.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow2.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					picShow3.transform.GetChild (0).GetComponent<Image> ().enabled = false;
					arrow.enabled = false;


					picShow.transform.localScale = thisItem.scaleVector [3];
					picShow2.transform.localScale = thisItem.scaleVector [3];

					discripTionText.text = string.Empty;
					min.text = " ";
					max.text = " ";


					for (int i = 0; i < 2; i++) {
						priceText [i].SetActive (false);
						priceObj [i].SetActive (false);
					}

					foreach (Image item in descriptionbox) {
						item.enabled = false;
					}

					foreach (GameObject item in fullyupgrade) {
						item.SetActive (true);
					}
					buttonUpGrade.SetActive (false);
					priceCashMain = 0;
					priceGoldMain = 0;
					xpPlusInt = 0;
					xpPlus.text = " ";
				}
			}
			break;
		}
	}

	/// <summary>
	/// Buys the next tier using the costs, XP and maxPoint left by the last Update. It writes the
	/// new level and balances, adds experience, then refreshes stars and runs the database calls.
	/// </summary>
	public void TouchUpGrade(){

		int getPlayerPref;
		int countCashAndGold = 0;
		// The same key used by Update, so the level read here is the one the displayed costs were
		// chosen for.
		getPlayerPref = PlayerPrefs.GetInt (caseUpgrade);
		getPlayerPref++;
		// The bound here is 3 for every item. Two-level trays are stopped at their cap only by
		// Update hiding the button.
		if (getPlayerPref <= 3) {
			// Cases 1, 2 and 3 share one body. A stored negative level gives 0 or less, which
			// matches no case and goes straight to the database calls below.
			switch (getPlayerPref) {
			case 1:
			case 2:
			case 3:

				// Each balance that covers its cost adds one to the counter, so a purchase needs
				// both. With a gold cost of 0, any non-negative "Gold" balance passes.
				if (PlayerPrefs.GetInt ("Money") >= priceCashMain) {
					countCashAndGold++;
				}
				if (PlayerPrefs.GetInt ("Gold") >= priceGoldMain) {
					countCashAndGold++;
				}

				// Example: Water Nuts at level 1 costs 2500 cash and 2 gold. With Money 3000 and
				// Gold 3 both checks pass, Money becomes 500, Gold becomes 1, Exp gains 10, the
				// level becomes 2 and "TimeToUseWaterNut" becomes 15. With Money 2000 the counter
				// stays at 1 and the panel is refused.
				if (countCashAndGold == 2) {
					
					// New balances and experience are computed before anything is written, from
					// the values stored right now.
					int clearCash = PlayerPrefs.GetInt ("Money") - priceCashMain;
					int clearGold = PlayerPrefs.GetInt ("Gold") - priceGoldMain;
					int getPlusExp = PlayerPrefs.GetInt ("Exp") + xpPlusInt;

					// GameObject.Find only returns an active object with this exact name. If there
					// is none, the GetComponent call throws before any preference is changed, so
					// the purchase is not half-applied.
					ControlUpGradeKitChenIcePop controlUpGradeKitChenIcePop = GameObject.Find (caseUpgrade).GetComponent<ControlUpGradeKitChenIcePop>();


					// Only the nine capacity items save maxPoint under their own key. Every other
					// key skips this step, and maxPoint's reset to 0 in Update is never written
					// anywhere.
					switch (caseUpgrade) {
					case "LevelWaterNutIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseWaterNut", maxPoint);
						}
						break;
					case "LevelBlackJellyIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseBlackJelly", maxPoint);
						}
						break;
					case "LevelBlueJellyIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseBlueJelly", maxPoint);
						}
						break;
					case "LevelCrispyWaterIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseCrispyWater", maxPoint);
						}
						break;
					case "LevelCornIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseCorn", maxPoint);
						}
						break;
					case "LevelWaterRedIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseWaterRed", maxPoint);
						}
						break;
					case "LevelWaterGreenIcePop":
						{
							PlayerPrefs.SetInt ("TimeToUseWaterGreen", maxPoint);
						}
						break;
					case "LevelNumberMangoIcePop":
						{
							PlayerPrefs.SetInt ("NumBerMangoIcePop", maxPoint);
						}
						break;
					case "LevelNumBerMangoInDishIcePop":
						{
							PlayerPrefs.SetInt ("NumBerMangoInDish", maxPoint);
						}
						break;
					}
					// Balances, new level and experience are saved together after the capacity
					// value.
					PlayerPrefs.SetInt ("Money", clearCash);
					PlayerPrefs.SetInt ("Gold", clearGold);
					PlayerPrefs.SetInt(caseUpgrade,getPlayerPref);
					PlayerPrefs.SetInt ("Exp", getPlusExp);


					if (getPlayerPref == 2) {
						if (PlayerPrefs.GetInt ("noSecKitchenAllKanom") < 23 && PlayerPrefs.GetInt ("secKitchenAllKanom") == 0) {
							int Do = PlayerPrefs.GetInt ("noSecKitchenAllKanom");
							Do++;
							PlayerPrefs.SetInt ("noSecKitchenAllKanom", Do);
						}
					}

					// Runs after all preference writes, so the new level is already stored when
					// the item's component is asked to update its stars.
					controlUpGradeKitChenIcePop.CheckStar ();

				} else {
					// Nothing is written on this path, but execution still continues to the
					// database calls below.
					ShowNotEnoughMoney ();
				}
				break;
			}


			// Reached after both a successful and a refused purchase; it is skipped only when the
			// next level would exceed 3. FindGameObjectWithTag returns null when no active object
			// has the tag, and the following GetComponent calls would then throw.
			GameObject getUpdateDataBase = GameObject.FindGameObjectWithTag ("TimeClock");
			getUpdateDataBase.GetComponent<UpdateDataBase> ().StartUpdateCashGold ();
			getUpdateDataBase.GetComponent<UpdateDataBase> ().StartUpdateKanomKitchen ();
		}
	}

	/// <summary>
	/// Shows the refusal message. It stays up until CloseNotEnoughMoney hides it.
	/// </summary>
	public void ShowNotEnoughMoney(){
		panelNotEnoughMoney.SetActive (true);
	}

	/// <summary>
	/// Hides the message through a coroutine rather than directly, so the panel stays visible for a
	/// short moment after the close request.
	/// </summary>
	public void CloseNotEnoughMoney(){
		StartCoroutine (CloseNotEnoughMoney_Coroutine ());
	}

	IEnumerator CloseNotEnoughMoney_Coroutine(){
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the message never closes;
		// otherwise it hides after 0.2 seconds.
		yield return new WaitForSeconds (0.2f);
		panelNotEnoughMoney.SetActive (false);
	}
}
