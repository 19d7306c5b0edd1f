/*
 * Drives a kitchen upgrade panel. Each frame, Update reads the PlayerPrefs level stored under the
 * key held in caseUpgrade. It then fills the panel with the item's name, before and after
 * pictures, stat texts, cash and gold prices and XP reward for the next level, or with a
 * fully-upgraded view once the last level is reached. TouchUpGrade and ClickUseFreeUpgrade act on
 * the prices, XP and maxPoint that Update leaves in fields, so Update must have run for the
 * current caseUpgrade first. Both write the new level, money, gold and XP back to PlayerPrefs and
 * bump star counters. A ShowSuggestPanel PlayerPrefs value steps a first-time tutorial from 1 to
 * 4.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using SmartLocalization;

/// <summary>
/// Holds no state of its own beyond inspector-wired UI references and the fields Update derives
/// each frame. Persistent values (levels, Money, Gold, Exp, star counters, tutorial step,
/// free-upgrade flags) all live in PlayerPrefs, so any instance reading the same keys sees the same
/// progress.
/// </summary>
public class CoreUpGradeKitChenSomtum : MonoBehaviour
{
    /// <summary>
    /// Receives the localized item name while another level can still be bought. It is set to an
    /// empty string in the fully-upgraded view, where nameFullUpgrade shows the name instead, so
    /// exactly one of the two labels carries text at a time.
    /// </summary>
    public Text nameItem;
    /// <summary>
    /// Counterpart of nameItem. It holds the localized name only when the stored level has reached
    /// the item's last level, and it is emptied in the upgradeable view.
    /// </summary>
    public Text nameFullUpgrade;

    /// <summary>
    /// Root object of the upgrade panel. Update calls SetActive(show) on it every frame, so
    /// activating or hiding it directly from elsewhere is overwritten on the next frame; change
    /// show instead.
    /// </summary>
    public  GameObject panelShow;
    /// <summary>
    /// Cached in Start from panelShow. Update swaps its sprite between panelShow_Sprite[0] for an
    /// item that can still be upgraded and panelShow_Sprite[1] for a fully upgraded one, so that
    /// array needs at least two entries.
    /// </summary>
    Image panelShow_Image;
    public Sprite[] panelShow_Sprite;

    /// <summary>
    /// Visibility switch for panelShow, applied in Update. It is cleared by ClosePanel, and while
    /// it is true Update also hides PanelSuggest.
    /// </summary>
    public bool show;
    /// <summary>
    /// Left picture of the before/after pair: the sprite for the current stored level. It is
    /// blanked with nullSP when the item is fully upgraded.
    /// </summary>
    public Image picShow;
    /// <summary>
    /// Right picture of the pair: the sprite for the next level, indexed one above the stored
    /// level. It is blanked with nullSP in the fully-upgraded view.
    /// </summary>
    public Image picShow2;
    /// <summary>
    /// Only used in the fully-upgraded view, where it shows the sprite at the final level's index.
    /// While upgrades remain it holds nullSP.
    /// </summary>
    public Image picShow3;
    /// <summary>
    /// Arrow between picShow and picShow2. It is enabled only while a next level exists, so it
    /// disappears together with the before/after pair.
    /// </summary>
    public Image arrow;
    /// <summary>
    /// Disabled at two tutorial steps: when the LevelSpeedMortar panel opens at step 2, and after
    /// the tutorial's upgrade or click. The shown code never re-enables it.
    /// </summary>
    public Image xButton;
    /// <summary>
    /// Background images behind the description and stat texts. They are enabled while an upgrade
    /// is available and disabled in the fully-upgraded view.
    /// </summary>
    public Image[] descriptionbox;
    /// <summary>
    /// Objects shown only in the fully-upgraded view; Update activates or hides every entry
    /// together. ClosePanel addresses index 4 directly, so the array must hold at least five
    /// entries.
    /// </summary>
    public GameObject[] fullyupgrade;
    /// <summary>
    /// Sprite assigned to picture slots that should appear empty, such as picShow3 while upgrades
    /// remain, or picShow and picShow2 once maxed.
    /// </summary>
    public Sprite nullSP; //Null image
    /// <summary>
    /// Label for the XP reward; it reads "+ N Xp" while an upgrade is available and a single space
    /// when maxed.
    /// </summary>
    public Text xpPlus;
    /// <summary>
    /// XP granted by the next upgrade, taken from the per-level table in Update. TouchUpGrade and
    /// ClickUseFreeUpgrade add it to the Exp PlayerPrefs value. It is zero in the fully-upgraded
    /// view.
    /// </summary>
    public int xpPlusInt;
    /// <summary>
    /// Free-text explanation of what the next upgrade does. It is assigned as literal English
    /// strings rather than through LanguageManager, unlike the item names.
    /// </summary>
    public Text discripTionText;

    /// <summary>
    /// Stat value at the current level. It is paired with max, which shows the value after the
    /// upgrade; both hold a single space once the item is maxed.
    /// </summary>
    public Text min;
    public Text max;

    /// <summary>
    /// Index 0 is the cash price group and index 1 the gold price group, matching priceText. At
    /// level 0 most items hide index 1 because no gold is charged.
    /// </summary>
    public GameObject[] priceObj = new GameObject[2];
    /// <summary>
    /// Text holders for the prices: priceText[0] shows priceCashMain and priceText[1] shows
    /// priceGoldMain. Each entry needs a Text component, since Update fetches it with GetComponent
    /// on every frame it writes a price.
    /// </summary>
    public GameObject[] priceText = new GameObject[2];
    /// <summary>
    /// Serves three roles at once: the label Update switches on, the PlayerPrefs key holding that
    /// item's level, and the exact name of the scene object that TouchUpGrade and
    /// ClickUseFreeUpgrade look up with GameObject.Find. An empty or unknown value makes Update
    /// skip all per-item work.
    /// </summary>
    public string caseUpgrade;

    /// <summary>
    /// Cash cost of the next level, set by Update from its per-level table and compared against the
    /// Money PlayerPrefs value by TouchUpGrade. It is zero when the item is maxed.
    /// </summary>
    public int priceCashMain;
    /// <summary>
    /// Gold cost of the next level, checked against the Gold PlayerPrefs value. It is zero for most
    /// level-0 upgrades and for maxed items.
    /// </summary>
    public int priceGoldMain;

    /// <summary>
    /// Purchase button. It is active only while a next level exists, which keeps TouchUpGrade from
    /// being pressed for a maxed item through this button.
    /// </summary>
    public GameObject buttonUpGrade;

    /// <summary>
    /// Source of item art for the current caseUpgrade. Depending on the key, Update reads
    /// UIkitchen_Sprite or spriteItem, and it reads scaleVector and the scale flag. The sprite
    /// arrays need an entry for every level up to the last, plus one beyond the current level while
    /// upgrades remain.
    /// </summary>
    public ControlUpGradeKitChenSomtum thisItem;

    /// <summary>
    /// Stored level read by Update from PlayerPrefs for the selected key. It is shared with
    /// CheckFreeUpgrade, which must run after Update has refreshed it in the same case.
    /// </summary>
    int getPlayerPrefInt;
    /// <summary>
    /// Capacity or count value that three keys persist on upgrade. LevelSpeedPapaya writes it to
    /// timeToCookPapaya, LevelPapaya to PapayaNumberSomtum and LevelGasInSomtum to
    /// timeToCookGasInSomtum. Update sets it in those keys' per-level tables, for example 13 for
    /// LevelSpeedPapaya at level 0, and zeroes it in most other keys.
    /// </summary>
    public int maxPoint;

    /// <summary>
    /// Suggestion panel shown once by Start when the tutorial step is 1. Update hides it as soon as
    /// the upgrade panel is shown.
    /// </summary>
    public GameObject PanelSuggest;
    /// <summary>
    /// Panel activated after the tutorial's first paid upgrade, when FirstAnimationObject was still
    /// active.
    /// </summary>
    public GameObject PanelAfterUpgrade;
    public ControlUpGradeKitChenSomtum LevelSpeedMortarUpgrade;
    /// <summary>
    /// Tutorial highlight. Start hides it; Update turns it on while the LevelSpeedMortar panel is
    /// open at tutorial step 2; TouchUpGrade turns it off after a successful purchase.
    /// </summary>
    public GameObject FirstAnimationObject;
    /// <summary>
    /// Free upgrade button. CheckFreeUpgrade shows it only at level 0 or 1 when the matching
    /// Get1stFreeUpgrade or Get2ndFreeUpgrade flag equals 1.
    /// </summary>
    public GameObject UseFreeUpgradeButton;

    /// <summary>
    /// Panel raised by ShowNotEnoughMoney when either currency falls short. CloseNotEnoughMoney
    /// hides it again after a 0.2 second delay.
    /// </summary>
    public GameObject panelNotEnoughMoney;

    /// <summary>
    /// Runs once when the component starts. It caches the panel image, hides the tutorial highlight
    /// and advances the tutorial from step 1 to step 2 if this is the first visit.
    /// </summary>
    void Start ()
    {
        // panelShow_Image must be cached before Update first switches on a key, since every case
        // writes its sprite.
        panelShow_Image = panelShow.GetComponent<Image>();
        // The highlight only comes back on when Update handles LevelSpeedMortar at tutorial step
        // 2.
        FirstAnimationObject.SetActive(false);
        // Step 1 becomes step 2 immediately, so the suggestion panel appears only once even if
        // Start runs again later.
        if (PlayerPrefs.GetInt("ShowSuggestPanel") == 1)
        {
            PanelSuggest.SetActive(true);
            PlayerPrefs.SetInt("ShowSuggestPanel",2);
        }
	}

    /// <summary>
    /// Closes the panel. Clearing caseUpgrade also stops Update from rebuilding any item view until
    /// some caller selects a key again.
    /// </summary>
    public void ClosePanel()
    {
        // Only fullyupgrade[4] is hidden here. The other entries keep their state until Update
        // next handles a key and resets all of them.
        fullyupgrade[4].SetActive(false);
        // With an empty key no case in Update matches, so no PlayerPrefs reads or UI writes happen
        // while closed.
        caseUpgrade = string.Empty;
        // The panel itself disappears on the next Update, when panelShow is set from this flag.
        show = false;
    }


    /// <summary>
    /// Rebuilds the selected item's view every frame from PlayerPrefs, so a level change made
    /// anywhere shows up within one frame. It leaves prices, XP and maxPoint in fields for the
    /// purchase methods. After the switch it checks the tutorial's final click step.
    /// </summary>
    void Update ()
    {
        // Once the player opens an upgrade panel, the suggestion panel is no longer needed and is
        // turned off.
        if (show && PanelSuggest.activeSelf)
        {
            PanelSuggest.SetActive(false);
        }

        // Because this runs unconditionally each frame, show is the single source of truth for the
        // panel's visibility.
        panelShow.SetActive(show);

        // Each case follows the same pattern. Read the level, then choose the upgradeable view
        // (level below the item's last) or the fully-upgraded view. In the upgradeable view, a
        // per-level switch sets stat texts, prices and XP; then CheckFreeUpgrade runs. Keys not
        // listed here fall through with no effect.
        switch (caseUpgrade)
        {
            // Two-level item: the upgradeable view applies to stored levels 0 and 1, and level 2
            // is final.
            case "LevelNoMortar":
                // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh save
                // starts every item at level 0.
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                // This key never uses maxPoint; zeroing it keeps a value left by a previously
                // viewed papaya or gas key from carrying over.
                maxPoint = 0;
                // The limit of 2 matches TouchUpGrade's star logic, which treats reaching level 2
                // as fully upgraded for this key.
                if (getPlayerPrefInt < 2)
                {
                    // Upgradeable background sprite; the fully-upgraded branch switches to index
                    // 1.
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    // Names come from SmartLocalization by key, while the description below is
                    // fixed English text.
                    nameItem.text = LanguageManager.Instance.GetTextValue("Mortar");
                    nameFullUpgrade.text = string.Empty;

                    // Before/after sprites use the current and next level as indexes. At level 1,
                    // for example, picShow gets UIkitchen_Sprite[1] and picShow2 gets
                    // UIkitchen_Sprite[2].
                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    // When thisItem.scale is set, each picture takes the scale stored for its own
                    // level; otherwise both use scaleVector[3] as a shared default, so scaleVector
                    // needs at least four entries.
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }
                    buttonUpGrade.SetActive(true);

                    // Fixed English text, shown for both levels of this item.
                    discripTionText.text = "Upgrade to get an additional mortar and prepare more somtum at the same time.";
                    // The dish counts are derived from the level. At level 0, min shows "1 Dish"
                    // (0 + 1) and max shows "2 Dish" (0 + 2); at level 1 they show 2 and 3.
                    min.text = (getPlayerPrefInt + 1) + " Dish";
                    max.text = (getPlayerPrefInt + 2) + " Dish";

                    // All price objects are switched on first, so that returning from a maxed view
                    // shows them again. The level switch then hides the gold pair for level 0.
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);
                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);


                    // Re-enables the description backgrounds that the fully-upgraded branch turns
                    // off.
                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    // Hides every fully-upgraded marker, undoing what the maxed branch of any key
                    // may have activated earlier.
                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Per-level table. Only levels 0 and 1 can reach here because of the earlier
                    // limit.
                    switch (getPlayerPrefInt)
                    {
                        // First upgrade: cash only. priceGoldMain is 0, so TouchUpGrade's gold
                        // check passes whenever Gold is 0 or more; 600 cash buys +7 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            priceCashMain = 600;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Second upgrade: 700 cash plus 2 gold for +10 XP, so both price groups
                        // stay visible.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            priceCashMain = 700;
                            priceGoldMain = 2;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Fully-upgraded view. It swaps the background, moves the name to
                    // nameFullUpgrade and shows only the final sprite.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("Mortar");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    // picShow3 uses the stored level as index, so at level 2 it shows
                    // UIkitchen_Sprite[2], the same sprite picShow2 showed as the "after" image at
                    // level 1.
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    arrow.enabled = false;
                    // Resetting both scales to the default keeps a level-specific scale from
                    // lingering on the now-blank slots.
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    discripTionText.text = string.Empty;
                    // A single space rather than an empty string is used to blank these labels.
                    min.text = " ";
                    max.text = " ";

                    // Both price groups and their texts are hidden, since nothing is left to buy.
                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }
                  

                    // Description backgrounds go away with the description text.
                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    // Every fully-upgraded marker is shown; ClosePanel later hides index 4.
                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    // Without the button, TouchUpGrade cannot be triggered from it for a maxed
                    // item.
                    buttonUpGrade.SetActive(false);

                    // Costs and XP are zeroed so no value from the last upgradeable level stays in
                    // the fields the purchase methods read.
                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Runs after getPlayerPrefInt has been refreshed for this key. A maxed item has
                // level 2 here, so the free upgrade button is hidden.
                CheckFreeUpgrade();
                break;

            // Three-level item. It also hosts the tutorial purchase: at step 2 the highlight is
            // shown and the close button disabled, which leaves buying as the way forward.
            case "LevelSpeedMortar":
                // This check repeats every frame while the key is selected, and it stops once
                // TouchUpGrade advances the step to 3.
                if (PlayerPrefs.GetInt("ShowSuggestPanel") == 2)
                {
                    FirstAnimationObject.SetActive(true);
                    xButton.enabled = false;
                }

                // Current pestle level; 3 is final.
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                // Not used by this key; cleared so a value from a papaya or gas key does not carry
                // over.
                maxPoint = 0;
                // Levels 0, 1 and 2 show the next upgrade; level 3 shows the maxed view.
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("Pestle");
                    nameFullUpgrade.text = string.Empty;

                    // The description is the same for all three levels, so it is set once before
                    // the per-level table.
                    discripTionText.text = "Upgrade your pestle to prepare som tum faster.";
                    buttonUpGrade.SetActive(true);

                    // Gold visibility is restored here and then narrowed to cash only for level 0.
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);
                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);

                    // At level 2, picShow2 reads UIkitchen_Sprite[3], so this item's sprite list
                    // needs four entries.
                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    // With scale on and level 2, picShow2 takes scaleVector[3], the same entry the
                    // unscaled path uses as its default.
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Times and prices per level; min shows the current time and max the time
                    // after upgrading.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0 to 1 costs 150 cash and no gold and gives +7 XP. Its gold text
                        // is hidden rather than showing 0.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "10 Sec'";
                            max.text = "8 Sec'";
                            priceCashMain = 150;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1 to 2 costs 250 cash and 1 gold for +10 XP. With Money 300 and
                        // Gold 1, TouchUpGrade would leave Money 50 and Gold 0 and raise the level
                        // to 2.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "8 Sec'";
                            max.text = "7 Sec'";
                            priceCashMain = 250;
                            priceGoldMain = 1;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Last step, level 2 to 3: 400 cash and 3 gold for +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "7 Sec'";
                            max.text = "6 Sec'";
                            priceCashMain = 400;
                            priceGoldMain = 3;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed pestle view. The layout is the same as the other keys', with the
                    // pestle name moved to nameFullUpgrade.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("Pestle");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    // At level 3 this reads UIkitchen_Sprite[3].
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    discripTionText.text = string.Empty;
                    min.text = " ";
                    max.text = " ";

                    // Hides cash and gold groups with their labels in one loop over both indexes.
                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    // Zeroed so a stray purchase call would read no cost and no XP for this item.
                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // With level 3, CheckFreeUpgrade falls into its final branch and hides the free
                // button.
                CheckFreeUpgrade();
                break;

            // Three-level food item. Its pictures come from thisItem.spriteItem instead of
            // UIkitchen_Sprite.
            case "LevelSomtumFood":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                // This key does not persist maxPoint; reset for the same reason as the other
                // non-capacity keys.
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("Somtum");
                    nameFullUpgrade.text = string.Empty;

                    // Fixed English description shared with the other dish-price items.
                    discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    // spriteItem must hold four entries for this item, so that level 2 can show
                    // index 3 as its "after" picture.
                    picShow.sprite = thisItem.spriteItem[getPlayerPrefInt];
                    picShow2.sprite = thisItem.spriteItem[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Dish price table. Costs rise from 600 to 700 to 900 cash, with 0, 1 and 5
                    // gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0 shows the dish price going from "20 B" to "25 B" for 600 cash
                        // and +7 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "20 B";
                            max.text = "25 B";
                            priceCashMain = 600;
                            priceGoldMain = 0;
                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 700 cash and 1 gold, +12 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "25 B";
                            max.text = "30 B";
                            priceCashMain = 700;
                            priceGoldMain = 1;
                            xpPlusInt = 12;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 900 cash and 5 gold, +20 XP; the next level is final.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "30 B";
                            max.text = "35 B";
                            priceCashMain = 900;
                            priceGoldMain = 5;
                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed dish view; the final sprite comes from spriteItem at index 3.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("Somtum");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.spriteItem[getPlayerPrefInt];

                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    discripTionText.text = string.Empty;
                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade availability is refreshed for the level just read.
                CheckFreeUpgrade();
                break;
        
            // Three-level item that persists maxPoint. Unlike most keys it does not zero maxPoint
            // first, because every upgradeable level below assigns its own value.
            case "LevelSpeedPapaya":

                // The stored level selects both the display row and the maxPoint that TouchUpGrade
                // will store in timeToCookPapaya.
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);

                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("PapayaKnife");
                    nameFullUpgrade.text = string.Empty;

                    // The embedded newline splits the description into two lines in the Text
                    // component.
                    discripTionText.text = "Upgrade the knife to chop papaya faster.\nGet bigger papaya's to get more dishes every chop";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Each row sets maxPoint to the dish count shown in max, so what is displayed
                    // and what gets saved stay in step.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 600 cash for +7 XP. maxPoint 13 matches "13 Dishes" in max and
                        // is stored as timeToCookPapaya on purchase.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "13 Sec'\n10 Dishes";
                            max.text = "12 Sec'\n13 Dishes";
                            maxPoint = 13;
                            priceCashMain = 600;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 700 cash and 2 gold, +10 XP; maxPoint 15 matches the next dish
                        // count.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "12 Sec'\n13 Dishes";
                            max.text = "11 Sec'\n15 Dishes";
                            maxPoint = 15;
                            priceCashMain = 700;
                            priceGoldMain = 2;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 800 cash and 4 gold, +20 XP; maxPoint 20 becomes
                        // timeToCookPapaya when the item reaches level 3.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "11 Sec'\n15 Dishes";
                            max.text = "9 Sec'\n20 Dishes";
                            maxPoint = 20;
                            priceCashMain = 800;
                            priceGoldMain = 4;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed view. This branch leaves maxPoint untouched, and nothing writes it
                    // here because the purchase button is hidden.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("PapayaKnife");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // The level has already been read for this key, so CheckFreeUpgrade decides on the
                // papaya knife's own level.
                CheckFreeUpgrade();
                break;

            // Papaya bowl, three levels. Its maxPoint goes to PapayaNumberSomtum when bought.
            case "LevelPapaya":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                // Level 3 is final; levels 0 to 2 show the next step.
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("PapayaBowl");
                    nameFullUpgrade.text = string.Empty;

                    // Same description for every level of the bowl.
                    discripTionText.text = "Upgrade the bowl to hold a greater amount of peeled papaya";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Capacity table; maxPoint equals the number shown in max for each row.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 500 cash and +5 XP, capacity going from 3 to 4 dishes; maxPoint
                        // 4 will be saved as PapayaNumberSomtum.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "3 Dishes";
                            max.text = "4 Dishes";
                            maxPoint = 4;
                            priceCashMain = 500;
                            priceGoldMain = 0;

                            xpPlusInt = 5;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 600 cash and 3 gold, +6 XP; maxPoint 5.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "4 Dishes";
                            max.text = "5 Dishes";
                            maxPoint = 5;
                            priceCashMain = 600;
                            priceGoldMain = 3;

                            xpPlusInt = 6;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 700 cash and 6 gold, +10 XP; maxPoint 6 is the value stored on
                        // reaching level 3.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "5 Dishes";
                            max.text = "6 Dishes";
                            maxPoint = 6;
                            priceCashMain = 700;
                            priceGoldMain = 6;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed bowl view, with the final sprite at UIkitchen_Sprite[3].
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("PapayaBowl");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check against the bowl's level.
                CheckFreeUpgrade();
                break;

            // Somtum tray, a two-level item like LevelNoMortar. Level 2 is final, and TouchUpGrade
            // counts it as fully upgraded at 2.
            case "LevelTraySomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                // The limit of 2 means UIkitchen_Sprite needs indexes 0 to 2 for this item.
                if (getPlayerPrefInt < 2)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("SomtumTray");
                    nameFullUpgrade.text = string.Empty;

                    // Description shared with the other tray items.
                    discripTionText.text = "Upgrade to get additional space to place prepared dishes";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Only two rows, matching the two purchasable levels.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 300 cash, no gold, +5 XP; capacity shown going from 1 to 2
                        // dishes.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "1 Dish";
                            max.text = "2 Dishes";
                            priceCashMain = 300;
                            priceGoldMain = 0;

                            xpPlusInt = 5;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 400 cash and 6 gold, +7 XP; this purchase completes the item.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "2 Dishes";
                            max.text = "3 Dishes";
                            priceCashMain = 400;
                            priceGoldMain = 6;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed tray view, reached at stored level 2.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("SomtumTray");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // A maxed tray has level 2, so the free upgrade button is hidden here.
                CheckFreeUpgrade();
                break;

            // Sticky rice, a three-level dish-price item. Unlike the other dish-price keys, it
            // takes its pictures from UIkitchen_Sprite.
            case "LevelStickRiceFood":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("StickyRice");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Price table: 200, 300 and 400 cash with 0, 1 and 3 gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 200 cash for +5 XP; the shown price moves from "5 B" to "7 B".
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "5 B";
                            max.text = "7 B";
                            priceCashMain = 200;
                            priceGoldMain = 0;

                            xpPlusInt = 5;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 300 cash and 1 gold, +10 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "7 B";
                            max.text = "8 B";
                            priceCashMain = 300;
                            priceGoldMain = 1;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 400 cash and 3 gold, +20 XP; buying it reaches the final level.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "8 B";
                            max.text = "10 B";
                            priceCashMain = 400;
                            priceGoldMain = 3;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed sticky rice view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("StickyRice");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the sticky rice level.
                CheckFreeUpgrade();
                break;

            // Grill size, three levels, with art from UIkitchen_Sprite.
            case "LevelGrillSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("GrillSize");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade the size of the grill to fit more chickens at the same time";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Costs: 700, 800 and 850 cash with 0, 2 and 5 gold; XP of 8, 10 and 20.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: cash only, so the gold text is hidden. Capacity is shown going
                        // from 1 to 2 dishes.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "1 Dish";
                            max.text = "2 Dishes";
                            priceCashMain = 700;
                            priceGoldMain = 0;

                            xpPlusInt = 8;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 800 cash and 2 gold.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "2 Dishes";
                            max.text = "3 Dishes";
                            priceCashMain = 800;
                            priceGoldMain = 2;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 850 cash and 5 gold; completing this sets the grill to its last
                        // level.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "3 Dishes";
                            max.text = "4 Dishes";
                            priceCashMain = 850;
                            priceGoldMain = 5;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed grill view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("GrillSize");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the grill level.
                CheckFreeUpgrade();
                break;
                        
            // Grill speed, three levels. Its pictures come from spriteItem, and its localized name
            // uses the key "GrilSpeed" exactly as written.
            case "LevelSpeedChickenSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("GrilSpeed");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade the heat of the grill to cook chicken faster";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    // spriteItem needs four entries so that level 2 can show index 3 as the next
                    // picture.
                    picShow.sprite = thisItem.spriteItem[getPlayerPrefInt];
                    picShow2.sprite = thisItem.spriteItem[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Cook-time table: 11 to 10, 10 to 9 and 9 to 8 seconds.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 700 cash, +7 XP, no gold.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "11 Sec'";
                            max.text = "10 Sec'";
                            priceCashMain = 700;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 800 cash and 2 gold, +10 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "10 Sec'";
                            max.text = "9 Sec'";
                            priceCashMain = 800;
                            priceGoldMain = 2;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 850 cash and 6 gold, +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "9 Sec'";
                            max.text = "8 Sec'";
                            priceCashMain = 850;
                            priceGoldMain = 6;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed grill-speed view, with the final sprite from spriteItem[3].
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("GrilSpeed");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.spriteItem[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the grill speed level.
                CheckFreeUpgrade();
                break;

            // Chicken dish price, three levels, using spriteItem art.
            case "LevelChickenFood":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("Chicken");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.spriteItem[getPlayerPrefInt];
                    picShow2.sprite = thisItem.spriteItem[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Dish price rises 10 to 12, 12 to 15, then 15 to 20. Costs are 700, 800 and
                    // 900 cash with 0, 1 and 5 gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 700 cash for +8 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "10 B";
                            max.text = "12 B";
                            priceCashMain = 700;
                            priceGoldMain = 0;

                            xpPlusInt = 8;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 800 cash and 1 gold for +10 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "12 B";
                            max.text = "15 B";
                            priceCashMain = 800;
                            priceGoldMain = 1;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 900 cash and 5 gold for +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "15 B";
                            max.text = "20 B";
                            priceCashMain = 900;
                            priceGoldMain = 5;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed chicken view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("Chicken");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.spriteItem[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the chicken level.
                CheckFreeUpgrade();
                break;

            // Chicken tray. Unlike the other two trays it has three levels, and TouchUpGrade's
            // default star branch treats level 3 as its completion, which agrees with the limit
            // below.
            case "LevelTrayChickenSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("ChickenTray");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade to get additional space to place prepared dishes";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    // Art comes from spriteItem rather than UIkitchen_Sprite.
                    picShow.sprite = thisItem.spriteItem[getPlayerPrefInt];
                    picShow2.sprite = thisItem.spriteItem[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Capacity goes 1 to 2, 2 to 3, then 3 to 4 dishes. Costs are 700, 800 and 850
                    // cash with 0, 2 and 5 gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: cash only, +8 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "1 Dish";
                            max.text = "2 Dishes";
                            priceCashMain = 700;
                            priceGoldMain = 0;

                            xpPlusInt = 8;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 800 cash and 2 gold, +10 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "2 Dishes";
                            max.text = "3 Dishes";
                            priceCashMain = 800;
                            priceGoldMain = 2;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 850 cash and 5 gold, +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "3 Dishes";
                            max.text = "4 Dishes";
                            priceCashMain = 850;
                            priceGoldMain = 5;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed chicken tray view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("ChickenTray");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.spriteItem[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the chicken tray level.
                CheckFreeUpgrade();
                break;

            // Gas cooker heat, three levels, using UIkitchen_Sprite.
            case "LevelSpeedGasInSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("GasSpeedSomtum");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade the heat of the gas cooker to cook the Laab faster";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Cook time drops 11 to 10, 10 to 9, then 9 to 8 seconds. Costs are 600, 700
                    // and 800 cash with 0, 1 and 5 gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 600 cash for +8 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "11 Sec'";
                            max.text = "10 Sec'";
                            priceCashMain = 600;
                            priceGoldMain = 0;

                            xpPlusInt = 8;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 700 cash and 1 gold for +10 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "10 Sec'";
                            max.text = "9 Sec'";
                            priceCashMain = 700;
                            priceGoldMain = 1;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 800 cash and 5 gold for +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "9 Sec'";
                            max.text = "8 Sec'";
                            priceCashMain = 800;
                            priceGoldMain = 5;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed gas-heat view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("GasSpeedSomtum");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the gas heat level.
                CheckFreeUpgrade();
                break;

            // Gas tank size, three levels. It persists maxPoint to timeToCookGasInSomtum and, like
            // the papaya knife and bowl, sets maxPoint in every upgradeable row instead of zeroing
            // it first.
            case "LevelGasInSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("GasTankSize");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade to a bigger tank of gas, it will last for more cooking times";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Each row's maxPoint equals the dish count in max: 13, 15 and 20.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 300 cash and +5 XP. maxPoint 13 is what TouchUpGrade writes to
                        // timeToCookGasInSomtum for this purchase.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "10 Dishes";
                            max.text = "13 Dishes";
                            maxPoint = 13;
                            priceCashMain = 300;
                            priceGoldMain = 0;


                            xpPlusInt = 5;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 500 cash and 2 gold, +7 XP; maxPoint 15.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "13 Dishes";
                            max.text = "15 Dishes";
                            maxPoint = 15;
                            priceCashMain = 500;
                            priceGoldMain = 2;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 700 cash and 5 gold, +15 XP; maxPoint 20 is stored when the
                        // tank reaches level 3.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "15 Dishes";
                            max.text = "20 Dishes";
                            maxPoint = 20;
                            priceCashMain = 700;
                            priceGoldMain = 5;

                            xpPlusInt = 15;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed tank view; maxPoint is not changed here.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("GasTankSize");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the tank level.
                CheckFreeUpgrade();
                break;

            // Pot and spoon speed, three levels, using UIkitchen_Sprite.
            case "LevelSpeedPotInSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("LaabPotAndSpoon");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade the pot and spoon to mix the Laab faster";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Mix time goes 13 to 12, 12 to 10, then 10 to 8 seconds. Costs are 600, 700
                    // and 800 cash with 0, 3 and 7 gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 600 cash, +7 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "13 Sec'";
                            max.text = "12 Sec'";
                            priceCashMain = 600;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 700 cash and 3 gold, +10 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "12 Sec'";
                            max.text = "10 Sec'";
                            priceCashMain = 700;
                            priceGoldMain = 3;

                            xpPlusInt = 10;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 800 cash and 7 gold, +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "10 Sec'";
                            max.text = "8 Sec'";
                            priceCashMain = 800;
                            priceGoldMain = 7;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed pot view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("LaabPotAndSpoon");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the pot level.
                CheckFreeUpgrade();
                break;

            // Laab dish price, three levels, using spriteItem art.
            case "LevelLabFood":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("Laab");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade to raise the price of the Dish and earn more money";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.spriteItem[getPlayerPrefInt];
                    picShow2.sprite = thisItem.spriteItem[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Dish price rises 20 to 25, 25 to 30, then 30 to 35. Costs are 800, 900 and
                    // 900 cash with 0, 2 and 7 gold.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 800 cash for +7 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            min.text = "20 B";
                            max.text = "25 B";
                            priceCashMain = 800;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 900 cash and 2 gold for +12 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "25 B";
                            max.text = "30 B";
                            priceCashMain = 900;
                            priceGoldMain = 2;
                            xpPlusInt = 12;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 900 cash and 7 gold for +20 XP.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "30 B";
                            max.text = "35 B";
                            priceCashMain = 900;
                            priceGoldMain = 7;
                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed laab view.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("Laab");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.spriteItem[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the laab level.
                CheckFreeUpgrade();
                break;

            // Laab tray, a two-level item. It is one of the three keys TouchUpGrade treats as
            // complete at level 2.
            case "LevelTrayLabInSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 2)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("LaabTray");
                    nameFullUpgrade.text = string.Empty;

                    discripTionText.text = "Upgrade to get additional space to place prepared dishes";
                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];
                    picShow2.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Unlike the other level-0 rows, this tray charges gold from the first
                    // upgrade, so both price groups stay visible for both rows.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 300 cash and 1 gold for +5 XP; the gold text shows "1" instead
                        // of being hidden.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "1 Dish";
                            max.text = "2 Dishes";
                            priceCashMain = 300;
                            priceGoldMain = 1;

                            xpPlusInt = 5;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 1: 400 cash and 3 gold for +7 XP; this completes the tray.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            min.text = "2 Dishes";
                            max.text = "3 Dishes";
                            priceCashMain = 400;
                            priceGoldMain = 3;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed laab tray view at stored level 2.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("LaabTray");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.UIkitchen_Sprite[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the laab tray level.
                CheckFreeUpgrade();
                break;

            // Water glass, three levels, using spriteItem. The description is set per row because
            // the last upgrade also adds a second glass.
            case "LevelWaterSomtum":
                getPlayerPrefInt = PlayerPrefs.GetInt(caseUpgrade);
                maxPoint = 0;
                if (getPlayerPrefInt < 3)
                {
                    panelShow_Image.sprite = panelShow_Sprite[0];
                    nameItem.text = LanguageManager.Instance.GetTextValue("Water");
                    nameFullUpgrade.text = string.Empty;

                    buttonUpGrade.SetActive(true);

                    priceObj[0].SetActive(true);
                    priceObj[1].SetActive(true);
                    priceText[0].SetActive(true);
                    priceText[1].SetActive(true);

                    picShow.sprite = thisItem.spriteItem[getPlayerPrefInt];
                    picShow2.sprite = thisItem.spriteItem[getPlayerPrefInt+1];
                    picShow3.sprite = nullSP;

                    arrow.enabled = true;
                    if (thisItem.scale)
                    {
                        picShow.transform.localScale = thisItem.scaleVector[getPlayerPrefInt];
                        picShow2.transform.localScale = thisItem.scaleVector[getPlayerPrefInt + 1];
                    }
                    else
                    {
                        picShow.transform.localScale = thisItem.scaleVector[3];
                        picShow2.transform.localScale = thisItem.scaleVector[3];
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = true;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(false);
                    }

                    // Fill time goes 10 to 7, 7 to 5, then stays at 5 seconds at the last step
                    // while the glass count becomes 2.
                    switch (getPlayerPrefInt)
                    {
                        // Level 0: 200 cash for +7 XP.
                        case 0:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(false);
                            discripTionText.text = "Upgrade to fill up the water glass faster";
                            min.text = "10 Sec'";
                            max.text = "7 Sec'";
                            priceCashMain = 200;
                            priceGoldMain = 0;

                            xpPlusInt = 7;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].SetActive(false);
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";

                            break;
                            
                        // Level 1: 300 cash and 3 gold for +12 XP.
                        case 1:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            discripTionText.text = "Upgrade to fill up the water glass faster";
                            min.text = "7 Sec'";
                            max.text = "5 Sec'";
                            priceCashMain = 300;
                            priceGoldMain = 3;

                            xpPlusInt = 12;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;

                        // Level 2: 400 cash and 7 gold for +20 XP; this is the only row whose
                        // description mentions two glasses.
                        case 2:
                            priceObj[0].SetActive(true);
                            priceObj[1].SetActive(true);
                            discripTionText.text = "Upgrade to fill up the water glass faster,and get 2 glasses at each time";
                            min.text = "5 Sec'";
                            max.text = "5 Sec'\n2 glasses";
                            priceCashMain = 400;
                            priceGoldMain = 7;

                            xpPlusInt = 20;
                            priceText[0].GetComponent<Text>().text = priceCashMain.ToString();
                            priceText[1].GetComponent<Text>().text = priceGoldMain.ToString();
                            xpPlus.text = "+ " + xpPlusInt.ToString() + " Xp";
                            break;
                    }
                }
                else
                {
                    // Maxed water view; the description text is emptied like the other keys'.
                    panelShow_Image.sprite = panelShow_Sprite[1];
                    nameItem.text = string.Empty;
                    nameFullUpgrade.text = LanguageManager.Instance.GetTextValue("Water");

                    picShow.sprite = nullSP;
                    picShow2.sprite = nullSP;
                    picShow3.sprite = thisItem.spriteItem[getPlayerPrefInt];

                    discripTionText.text = string.Empty;
                    arrow.enabled = false;
                    picShow.transform.localScale = thisItem.scaleVector[3];
                    picShow2.transform.localScale = thisItem.scaleVector[3];

                    min.text = " ";
                    max.text = " ";

                    for (int i = 0; i < 2; i++)
                    {
                        priceText[i].SetActive(false);
                        priceObj[i].SetActive(false);
                    }

                    foreach (Image items in descriptionbox)
                    {
                        items.enabled = false;
                    }

                    foreach (GameObject items in fullyupgrade)
                    {
                        items.SetActive(true);
                    }

                    buttonUpGrade.SetActive(false);

                    priceCashMain = 0;
                    priceGoldMain = 0;
                    xpPlusInt = 0;
                    xpPlus.text = " ";
                }
                // Free upgrade check for the water level.
                CheckFreeUpgrade();
                break;
        }

        // Final tutorial step. After the tutorial purchase has set step 3, the next left-button
        // press starts the return to the stage. The step moves to 4 in the same frame, so the
        // coroutine starts only once. GetMouseButtonDown is true only on the frame of the press.
        if (PlayerPrefs.GetInt("ShowSuggestPanel") == 3 && Input.GetMouseButtonDown(0))
        {
            StartCoroutine(FirstTimeAnimationBacktoSomtum());
            PlayerPrefs.SetInt("ShowSuggestPanel", 4);
            xButton.enabled = false;
        }
    }

    /// <summary>
    /// Shows the free upgrade button only when a free grant matches the current level. Level 0 uses
    /// Get1stFreeUpgrade, level 1 uses Get2ndFreeUpgrade, and a flag equal to 1 means available.
    /// Relies on getPlayerPrefInt having been set by Update for the current key.
    /// </summary>
    void CheckFreeUpgrade ()
    {
        if(getPlayerPrefInt == 0)
        {
            // After ClickUseFreeUpgrade spends the grant it stores 99, so the value is no longer 1
            // and the button stays hidden.
            if(PlayerPrefs.GetInt("Get1stFreeUpgrade") == 1)
            {
                UseFreeUpgradeButton.SetActive(true);
            }
            else
            {
                UseFreeUpgradeButton.SetActive(false);
            }
        }else if (getPlayerPrefInt == 1)
        {
            if (PlayerPrefs.GetInt("Get2ndFreeUpgrade") == 1)
            {
                UseFreeUpgradeButton.SetActive(true);
            }
            else
            {
                UseFreeUpgradeButton.SetActive(false);
            }
        }
        else
        {
            // Level 2 or higher never offers a free upgrade, which also covers every fully
            // upgraded item.
            UseFreeUpgradeButton.SetActive(false);
        }
    }

    /// <summary>
    /// Buys the next level of the selected item. The prices and XP must come from Update's last
    /// pass for the same caseUpgrade. It deducts Money and Gold, stores the new level and XP,
    /// persists maxPoint for three keys, updates star counters, calls CheckStar and then syncs
    /// through UpdateDataBase.
    /// </summary>
    public void TouchUpGrade()
    {
        int temp;
        // Counts how many currencies can pay: 0, 1 or 2. Only 2 allows the purchase.
        int check = 0;

        // The level is read again from PlayerPrefs instead of using getPlayerPrefInt, so the
        // stored value decides the next level.
        temp = PlayerPrefs.GetInt(caseUpgrade);
        temp++;
        // A stored level of 3 yields 4, and then nothing happens, not even the sync below.
        if(temp <= 3)
        {
            // Levels 1, 2 and 3 share one path; the level only matters later in the star logic.
            switch (temp)
            {
                case 1:
                case 2:
                case 3:
                    // The price is checked against the stored balance, so 600 cash is affordable
                    // with exactly 600 Money.
                    if (PlayerPrefs.GetInt("Money") >= priceCashMain)
                    {
                        check++;
                    }

                    // A price of 0 passes for any balance of 0 or more, which is how cash-only
                    // rows succeed.
                    if (PlayerPrefs.GetInt("Gold") >= priceGoldMain)
                    {
                        check++;
                    }

                    // The balances below are read again from PlayerPrefs instead of reusing the
                    // values checked above, but nothing writes them in between.
                    if(check == 2)
                    {
                        // For example, Money 300 with a price of 250 leaves 50, and Gold 1 with a
                        // price of 1 leaves 0.
                        int tempPriceCashMain = PlayerPrefs.GetInt("Money") - priceCashMain;
                        int tempPriceGoldMain = PlayerPrefs.GetInt("Gold") - priceGoldMain;
                        int tempXp = PlayerPrefs.GetInt("Exp") + xpPlusInt;

                        // GameObject.Find needs an active scene object whose name equals the key,
                        // carrying ControlUpGradeKitChenSomtum; otherwise the lookup returns null
                        // and the CheckStar call later throws.
                        ControlUpGradeKitChenSomtum tempCore = GameObject.Find(caseUpgrade).GetComponent<ControlUpGradeKitChenSomtum>();

                        // Only these three keys save a capacity or count value; maxPoint holds the
                        // figure from the row Update showed for the level being bought.
                        switch (caseUpgrade)
                        {
                            case "LevelSpeedPapaya":
                                PlayerPrefs.SetInt("timeToCookPapaya", maxPoint);
                                break;

                            case "LevelPapaya":
                                PlayerPrefs.SetInt("PapayaNumberSomtum", maxPoint);
                                break;

                            case "LevelGasInSomtum":
                                PlayerPrefs.SetInt("timeToCookGasInSomtum", maxPoint);
                                break;
                        }

                        // Balances, level and XP are written before the star counters and
                        // CheckStar run, so CheckStar sees the new level.
                        PlayerPrefs.SetInt("Money", tempPriceCashMain);
                        PlayerPrefs.SetInt("Gold", tempPriceGoldMain);
                        PlayerPrefs.SetInt(caseUpgrade, temp);
                        PlayerPrefs.SetInt("Exp", tempXp);

                        //New to update star-------------------------------
                        if (temp == 1)
                        {
                            // Marks the first-upgrade achievement as earned once: only while the
                            // achievement is not yet recorded and its counter is still 0.
                            if (PlayerPrefs.GetInt("stKitchenUpgrade") == 0 && PlayerPrefs.GetInt("noStKitchenUpgrade") == 0)
                            {
                                PlayerPrefs.SetInt("noStKitchenUpgrade", 1);
                            }

                            // The three two-level items do not count toward the all-items-one-star
                            // counter.
                            switch(caseUpgrade) {
                                case "LevelNoMortar":
                                case "LevelTraySomtum":
                                case "LevelTrayLabInSomtum":
                                    break;

                                default :
                                    // Counts another item reaching level 1, stopping at 14. That
                                    // equals the number of Update's keys other than the three
                                    // two-level ones.
                                    if (PlayerPrefs.GetInt("kitchenAllOneStar") == 0 && PlayerPrefs.GetInt("noKitchenAllOneStar") < 14)
                                    {
                                        int getInt = PlayerPrefs.GetInt("noKitchenAllOneStar");
                                        getInt++;
                                        Debug.Log("In");
                                        PlayerPrefs.SetInt("noKitchenAllOneStar", getInt);
                                    }
                                    break;
                                }
                        }

                        // Counts items reaching their last level. The three two-level keys
                        // complete at 2 and every other key at 3.
                        switch (caseUpgrade)
                        {
                            case "LevelNoMortar":
                            case "LevelTraySomtum":
                            case "LevelTrayLabInSomtum":
                                if (temp == 2)
                                {
                                    // The counter stops at 17, the total number of keys Update
                                    // handles, so each item can add at most one.
                                    if (PlayerPrefs.GetInt("kitchenFull") == 0 && PlayerPrefs.GetInt("noKitchenFull") < 17)
                                    {
                                        int getInt = PlayerPrefs.GetInt("noKitchenFull");
                                        print("time 1 :" + getInt);
                                        getInt += 1;
                                        print("time 2 :" + getInt);
                                        PlayerPrefs.SetInt("noKitchenFull", getInt);
                                        print(PlayerPrefs.GetInt("noKitchenFull"));
                                    }
                                }
                                break;

                            default:
                                // Three-level items only count when the purchase brings them to
                                // level 3.
                                if (temp == 3)
                                {
                                    if (PlayerPrefs.GetInt("kitchenFull") == 0 && PlayerPrefs.GetInt("noKitchenFull") < 17)
                                    {
                                        int getInt = PlayerPrefs.GetInt("noKitchenFull");
                                        print("time 1 :" + getInt);
                                        getInt += 1;
                                        print("time 2 :" + getInt);
                                        PlayerPrefs.SetInt("noKitchenFull", getInt);
                                        print(PlayerPrefs.GetInt("noKitchenFull"));
                                    }
                                }
                                break;
                        }
                        //----------------------------------------------------------
                        tempCore.CheckStar(); 
                        // Tutorial step 2 ends with this purchase. The highlight gives way to the
                        // after-upgrade panel and the step moves to 3, which arms the click check
                        // in Update.
                        if (FirstAnimationObject.activeSelf)
                        {
                            FirstAnimationObject.SetActive(false);
                            PanelAfterUpgrade.SetActive(true);
                            PlayerPrefs.SetInt("ShowSuggestPanel", 3);
                            xButton.enabled = false;
                        }
                    }
                    else
                    {
                        // The upgrade is refused when either currency is short, and nothing is
                        // written to PlayerPrefs.
                        ShowNotEnoughMoney();
                    }
                    break;
            }

            // Runs after every attempt for levels 1 to 3, including refused ones. It needs an
            // object tagged TimeClock with an UpdateDataBase component.
            GameObject getObject = GameObject.FindGameObjectWithTag("TimeClock");
            getObject.GetComponent<UpdateDataBase>().StartUpdateCashGold();
            getObject.GetComponent<UpdateDataBase>().StartUpdateSomtumKitchen();
        }
    }

    /// <summary>
    /// Grants the next level free of charge when the matching flag is available. No Money or Gold
    /// is deducted, but XP, maxPoint, level, star counters and CheckStar are handled as in a paid
    /// upgrade. The first grant applies only when going to level 1 and the second only when going
    /// to level 2.
    /// </summary>
    public void ClickUseFreeUpgrade()
    {
        int temp;

        // The level comes from PlayerPrefs for the current key, so the grant applies to the item
        // the panel is showing.
        temp = PlayerPrefs.GetInt(caseUpgrade);
        temp++;
        // Going from level 0 to 1 uses the first free grant.
        if (temp == 1)
        {
            if(PlayerPrefs.GetInt("Get1stFreeUpgrade") == 1)
            {
                // XP comes from Update's row for level 0 of this key; for example +7 for the
                // pestle.
                int tempXp = PlayerPrefs.GetInt("Exp") + xpPlusInt;                
                // Same name-based lookup as in TouchUpGrade; the object named like the key must
                // exist and be active.
                ControlUpGradeKitChenSomtum tempCore = GameObject.Find(caseUpgrade).GetComponent<ControlUpGradeKitChenSomtum>();
                // Capacity keys still save maxPoint, so a free upgrade changes the game value like
                // a paid one.
                switch (caseUpgrade)
                {
                    case "LevelSpeedPapaya":
                        PlayerPrefs.SetInt("timeToCookPapaya", maxPoint);
                        break;

                    case "LevelPapaya":
                        PlayerPrefs.SetInt("PapayaNumberSomtum", maxPoint);
                        break;

                    case "LevelGasInSomtum":
                        PlayerPrefs.SetInt("timeToCookGasInSomtum", maxPoint);
                        break;
                }
                
                // Only the level and Exp are written; Money and Gold stay unchanged.
                PlayerPrefs.SetInt(caseUpgrade, temp);
                PlayerPrefs.SetInt("Exp", tempXp);

                //New to update star-------------------------------
                if (temp == 1)
                {
                    // Same one-time first-upgrade marker as the paid path.
                    if (PlayerPrefs.GetInt("stKitchenUpgrade") == 0 && PlayerPrefs.GetInt("noStKitchenUpgrade") == 0)
                    {
                        PlayerPrefs.SetInt("noStKitchenUpgrade", 1);
                    }

                    switch (caseUpgrade)
                    {
                        case "LevelNoMortar":
                        case "LevelTraySomtum":
                        case "LevelTrayLabInSomtum":
                            break;

                        default:
                            // Same capped count toward all items at one star, skipping the three
                            // two-level keys.
                            if (PlayerPrefs.GetInt("kitchenAllOneStar") == 0 && PlayerPrefs.GetInt("noKitchenAllOneStar") < 14)
                            {
                                int getInt = PlayerPrefs.GetInt("noKitchenAllOneStar");
                                getInt++;
                                Debug.Log("In");
                                PlayerPrefs.SetInt("noKitchenAllOneStar", getInt);
                            }
                            break;
                    }
                }

                // At level 1 no key is complete yet, so neither full-kitchen branch adds anything
                // here.
                switch (caseUpgrade)
                {
                    case "LevelNoMortar":
                    case "LevelTraySomtum":
                    case "LevelTrayLabInSomtum":
                        if (temp == 2)
                        {
                            if (PlayerPrefs.GetInt("kitchenFull") == 0 && PlayerPrefs.GetInt("noKitchenFull") < 17)
                            {
                                int getInt = PlayerPrefs.GetInt("noKitchenFull");
                                print("time 1 :" + getInt);
                                getInt += 1;
                                print("time 2 :" + getInt);
                                PlayerPrefs.SetInt("noKitchenFull", getInt);
                                print(PlayerPrefs.GetInt("noKitchenFull"));
                            }
                        }
                        break;

                    default:
                        if (temp == 3)
                        {
                            if (PlayerPrefs.GetInt("kitchenFull") == 0 && PlayerPrefs.GetInt("noKitchenFull") < 17)
                            {
                                int getInt = PlayerPrefs.GetInt("noKitchenFull");
                                print("time 1 :" + getInt);
                                getInt += 1;
                                print("time 2 :" + getInt);
                                PlayerPrefs.SetInt("noKitchenFull", getInt);
                                print(PlayerPrefs.GetInt("noKitchenFull"));
                            }
                        }
                        break;
                }
                //----------------------------------------------------------
                tempCore.CheckStar();

                // Hides the button right away instead of waiting for CheckFreeUpgrade on the next
                // frame.
                UseFreeUpgradeButton.SetActive(false);
                // 99 marks the grant as spent; CheckFreeUpgrade only shows the button for a value
                // of 1.
                PlayerPrefs.SetInt("Get1stFreeUpgrade", 99);
            }
        }
        else if(temp == 2)
        {
            // The second free grant covers going from level 1 to 2.
            if (PlayerPrefs.GetInt("Get2ndFreeUpgrade") == 1)
            {
                // XP from Update's level-1 row, for example +10 for the pestle.
                int tempXp = PlayerPrefs.GetInt("Exp") + xpPlusInt;
                // Looks up the star controller by the key's name before writing anything.
                ControlUpGradeKitChenSomtum tempCore = GameObject.Find(caseUpgrade).GetComponent<ControlUpGradeKitChenSomtum>();
                // Capacity values are saved for the three capacity keys here as well.
                switch (caseUpgrade)
                {
                    case "LevelSpeedPapaya":
                        PlayerPrefs.SetInt("timeToCookPapaya", maxPoint);
                        break;

                    case "LevelPapaya":
                        PlayerPrefs.SetInt("PapayaNumberSomtum", maxPoint);
                        break;

                    case "LevelGasInSomtum":
                        PlayerPrefs.SetInt("timeToCookGasInSomtum", maxPoint);
                        break;
                }
                
                // New level and XP are saved without touching Money or Gold.
                PlayerPrefs.SetInt(caseUpgrade, temp);
                PlayerPrefs.SetInt("Exp", tempXp);

                //New to update star-------------------------------
                if (temp == 1)
                {
                    if (PlayerPrefs.GetInt("stKitchenUpgrade") == 0 && PlayerPrefs.GetInt("noStKitchenUpgrade") == 0)
                    {
                        PlayerPrefs.SetInt("noStKitchenUpgrade", 1);
                    }

                    switch (caseUpgrade)
                    {
                        case "LevelNoMortar":
                        case "LevelTraySomtum":
                        case "LevelTrayLabInSomtum":
                            break;

                        default:
                            if (PlayerPrefs.GetInt("kitchenAllOneStar") == 0 && PlayerPrefs.GetInt("noKitchenAllOneStar") < 14)
                            {
                                int getInt = PlayerPrefs.GetInt("noKitchenAllOneStar");
                                getInt++;
                                Debug.Log("In");
                                PlayerPrefs.SetInt("noKitchenAllOneStar", getInt);
                            }
                            break;
                    }
                }
                // Reaching level 2 completes the three two-level items, so for them this free
                // upgrade adds to noKitchenFull, capped at 17.
                switch (caseUpgrade)
                {
                    case "LevelNoMortar":
                    case "LevelTraySomtum":
                    case "LevelTrayLabInSomtum":
                        if (temp == 2)
                        {
                            if (PlayerPrefs.GetInt("kitchenFull") == 0 && PlayerPrefs.GetInt("noKitchenFull") < 17)
                            {
                                int getInt = PlayerPrefs.GetInt("noKitchenFull");
                                print("time 1 :" + getInt);
                                getInt += 1;
                                print("time 2 :" + getInt);
                                PlayerPrefs.SetInt("noKitchenFull", getInt);
                                print(PlayerPrefs.GetInt("noKitchenFull"));
                            }
                        }
                        break;

                    default:
                        // Other items need level 3 to count, which the second free grant does not
                        // reach.
                        if (temp == 3)
                        {
                            if (PlayerPrefs.GetInt("kitchenFull") == 0 && PlayerPrefs.GetInt("noKitchenFull") < 17)
                            {
                                int getInt = PlayerPrefs.GetInt("noKitchenFull");
                                print("time 1 :" + getInt);
                                getInt += 1;
                                print("time 2 :" + getInt);
                                PlayerPrefs.SetInt("noKitchenFull", getInt);
                                print(PlayerPrefs.GetInt("noKitchenFull"));
                            }
                        }
                        break;
                }
                //----------------------------------------------------------
                tempCore.CheckStar();

                // The button is hidden as soon as the grant is used.
                UseFreeUpgradeButton.SetActive(false);
                // Marks the second grant as spent with 99.
                PlayerPrefs.SetInt("Get2ndFreeUpgrade", 99);
            }
        }

        // The sync runs even when no grant applied, for example when the level is 2 or the flag is
        // not 1.
        GameObject getObject = GameObject.FindGameObjectWithTag("TimeClock");
        getObject.GetComponent<UpdateDataBase>().StartUpdateCashGold();
        getObject.GetComponent<UpdateDataBase>().StartUpdateSomtumKitchen();
    }

    /// <summary>
    /// Shows the insufficient-funds panel; TouchUpGrade calls it when either price cannot be paid.
    /// </summary>
    public void ShowNotEnoughMoney()
    {
        panelNotEnoughMoney.SetActive(true);
    }

    /// <summary>
    /// Hides the insufficient-funds panel through a short delay rather than at once.
    /// </summary>
    public void CloseNotEnoughMoney()
    {
        StartCoroutine(CloseNotEnoughMoney_Coroutine());
    }

    /// <summary>
    /// Coroutine started by CloseNotEnoughMoney; it runs on this component, so disabling the
    /// component's GameObject stops it before the panel is hidden.
    /// </summary>
    IEnumerator CloseNotEnoughMoney_Coroutine()
    {
        // Waits 0.2 seconds of scaled game time before hiding.
        yield return new WaitForSeconds(0.2f);
        panelNotEnoughMoney.SetActive(false);
    }

    /// <summary>
    /// Ends the tutorial by returning to the stage scene after a 0.2 second pause. Update starts it
    /// when a click is seen at step 3.
    /// </summary>
    IEnumerator FirstTimeAnimationBacktoSomtum()
    {
        yield return new WaitForSeconds(0.2f);
        // Sets this shared static to 2 before the scene changes, so it is already assigned when
        // the new scene loads.
        LogicSelectLevelSomTum.somtumLevel = 2;
        // Loads SomtumStage by name in single mode, which replaces the current scene.
        UnityEngine.SceneManagement.SceneManager.LoadScene("SomtumStage");
    }

}
