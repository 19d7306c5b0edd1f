/*
 * Runs one upgradeable shop item, identified by its GameObject name: Cashier, Statue, Chair, Flag,
 * Counter, Icebox, Sign, Show, Worker or Backdrop. Three PlayerPrefs entries, keyed by that name,
 * persist the item's level (0 to 3), an in-progress flag and a finish time. Each frame, Update
 * fills in prices when this item is the one selected on the shared CoreUpGradeShopIcePop, runs the
 * countdown and refreshes the sprites. UpGradeObj charges Money and Gold and starts a timed
 * upgrade. The countdown, a gold purchase, a free call or a rewarded ad then reach
 * UpGradeFinishedTime, which raises the level, adds that level's bonuses to shop-wide totals and
 * plays a reveal effect. The selection, info panel, reduce-time panel and after-upgrade panel all
 * live on the shared core object, and items coordinate through its caseUpgrade field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using System;
using UnityEngine.Purchasing;

/// <summary>
/// Attach this to the item's Image object. The GameObject name must match one of the case labels
/// below, because the name alone selects prices, durations, bonuses and visuals. A name that
/// matches no label passes through every switch and changes nothing.
/// </summary>
public class ControlUpGradeShopIcePop : MonoBehaviour
{

    //Variable
    public string nameUpgrade;
    /// <summary>
    /// Level board. Its Button opens the info panel, and its first child carries both the star
    /// Image that CheckLevelAndSet sets and the Animator that BlueShadowCoroutine drives.
    /// </summary>
    public Image boardLevel;
    /// <summary>
    /// Multi-line countdown such as "1 hrs\n5 min\n3 sec" while an upgrade runs. When idle it holds
    /// the duration label copied from textTimeShow.
    /// </summary>
    public string coolDownTimeString;
    /// <summary>
    /// Compact hours:minutes:seconds text written to timeText and to the reduce-time panel. The
    /// parts are not zero-padded, so 1 minute 5 seconds reads "0:1:5".
    /// </summary>
    public string coolDownTimeStringUI;
    /// <summary>
    /// Money cost, written by ShowUpGradeAndSetPrice only on frames when this item is selected.
    /// UpGradeObj reads it without recomputing it. It is 0 while an upgrade is running, because
    /// finishing early costs gold only.
    /// </summary>
    public int moneyPriceInt;
    /// <summary>
    /// Gold cost. When idle it is part of the price to start the next level; while an upgrade runs
    /// it is the price to finish at once.
    /// </summary>
    public int goldPriceInt;
    /// <summary>
    /// Human-readable duration of the next upgrade, set only in the idle branches of
    /// ShowUpGradeAndSetPrice. It is kept in step by hand with the durations in UpGradeObj; for
    /// example, Flag at level 2 reads "1:45 Hour" and UpGradeObj adds 105 minutes.
    /// </summary>
    public string textTimeShow;
    /// <summary>
    /// Local copy of the saved level, from 0 to 3. It indexes itemSprite and starBoardSprite, which
    /// is why both arrays hold four entries.
    /// </summary>
    public int levelObj;
    /// <summary>
    /// Replaced in SetUpVariable by the Image on this same object.
    /// </summary>
    public Image picShow;
    /// <summary>
    /// Fetched from boardLevel in SetUpVariable and given TouchInFo as a click listener.
    /// </summary>
    public Button boradInfo;
    /// <summary>
    /// Activated only while the in-progress flag is non-zero.
    /// </summary>
    public GameObject boardTime;
    public Text timeText;
    /// <summary>
    /// Extra images used only by Statue, Worker and Chair. Statue and Worker index slots 0 to 2
    /// directly, so for those items the array needs at least three entries.
    /// </summary>
    public Image[] probpicShow;
    /// <summary>
    /// Moment the running upgrade completes. It is loaded from PlayerPrefs at start and rewritten
    /// by UpGradeObj and by the reduce-time ad handler.
    /// </summary>
    private DateTime finishedTime;
    /// <summary>
    /// Snapshot of coreUpGradeShop.timeClock.realInTime taken each frame. The countdown measures
    /// against that clock, not the device clock, and UpGradeObj starts upgrades from the same
    /// clock.
    /// </summary>
    private DateTime realTime;
    /// <summary>
    /// Scratch value for a newly computed finish time. It is saved as text and then copied into
    /// finishedTime.
    /// </summary>
    private DateTime upGradeTime;
    /// <summary>
    /// Time left until finishedTime. It becomes negative once the finish moment has passed.
    /// </summary>
    private TimeSpan cooldownTime;
    /// <summary>
    /// Finish time exactly as stored in PlayerPrefs, before parsing.
    /// </summary>
    private string upGradeTimeString;
    /// <summary>
    /// Shared core object: it holds the current selection, the panels, the reduce-time button and
    /// the bonus preview fields that every item writes to.
    /// </summary>
    public CoreUpGradeShopIcePop coreUpGradeShop;
    /// <summary>
    /// Turned on by ShowUpGradeAndSetPrice only when Icebox is the selected item, and off for every
    /// other item.
    /// </summary>
    public GameObject WarningSeason;
    /// <summary>
    /// One-shot request to rebind the shared reduce-time button. UpGradeObj and the button's own
    /// handlers set it; CheckUpGrading clears it after rebinding, so the listeners are not replaced
    /// on every frame.
    /// </summary>
    bool canSetupButtonReduceTime = false;

    //AudioSource
    AudioSource source;

    //SoundEffect
    public AudioClip SoundFinishUpgrade;

    /// <summary>
    /// Key 0 stores the level, key 1 is non-zero while an upgrade runs, and key 2 holds the finish
    /// time as text.
    /// </summary>
    public string[] namePlayerPreb = new string[3];
    /// <summary>
    /// Star board sprite for each level from 0 to 3.
    /// </summary>
    public Sprite[] starBoardSprite = new Sprite[4];
    /// <summary>
    /// Item sprite for each level. Statue and Worker only ever use entry 0 on picShow.
    /// </summary>
    public Sprite[] itemSprite = new Sprite[4];

    public Sprite[] itemUiSprite = new Sprite[4];
    /// <summary>
    /// Entry 0 tints the item when idle; entry 1 tints it while an upgrade runs.
    /// </summary>
    public Color[] colorUpgrade = new Color[2];
    // Use this for initialization
    void Start()
    {
        // Update uses namePlayerPreb and boradInfo, and Start runs before the first Update, so
        // keys, references and the saved level are ready before any frame logic.
        SetUpVariable();
    }

    void SetUpVariable()
    {
        // Needed later by BlueShadowCoroutine to play the finish sound.
        source = GetComponent<AudioSource>();

        // The saved progress is keyed by this name, so renaming the GameObject in the scene starts
        // the item over at level 0 and loses any running upgrade.
        nameUpgrade = gameObject.name;
        picShow = gameObject.GetComponent<Image>();
        boradInfo = boardLevel.GetComponent<Button>();
        // SetUpVariable runs once from Start, so the listener is added once. Calling the method
        // again would add TouchInFo a second time.
        boradInfo.onClick.AddListener(TouchInFo);

        // For an object named "Flag" the keys are "FlagLevelIcePop", "FlagIcePopUpGrading" and
        // "FlagIcePopUpFinishedTime".
        namePlayerPreb[0] = nameUpgrade + "LevelIcePop";
        namePlayerPreb[1] = nameUpgrade + "IcePopUpGrading";
        namePlayerPreb[2] = nameUpgrade + "IcePopUpFinishedTime";

        // PlayerPrefs.GetInt returns 0 for a missing key, so an item never upgraded starts at
        // level 0.
        levelObj = PlayerPrefs.GetInt(namePlayerPreb[0]);
        // The finish time is loaded only when an upgrade was in progress at last save. Otherwise
        // finishedTime keeps its default, and CheckUpGrading gates on the same flag before reading
        // it.
        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
        {
            upGradeTimeString = PlayerPrefs.GetString(namePlayerPreb[2]);
            // Convert.ToDateTime parses with the current culture, as DateTime.ToString in
            // UpGradeObj wrote it, so the stored text reads back correctly only while that
            // culture's date format stays the same.
            finishedTime = Convert.ToDateTime(upGradeTimeString);
        }
        // No rebind of the reduce-time button is pending until UpGradeObj opens that panel.
        canSetupButtonReduceTime = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Prices and bonus previews go to shared fields on the core object, so only the selected
        // item writes them. Two items writing on one frame would overwrite each other.
        if (nameUpgrade == coreUpGradeShop.caseUpgrade)
        {
            // Runs before CheckUpGrading on the same frame, so UpGradeObj and UpGradeObjToFinish
            // see prices that match the current in-progress flag.
            ShowUpGradeAndSetPrice();
        }
        // Runs for every item whether or not it is selected, so an upgrade still completes while
        // the player looks at another item.
        CheckUpGrading();
        // While the after-upgrade panel is open, the visuals are not refreshed. This lets
        // BlueShadowCoroutine reveal the new sprite after its animation; otherwise Update would
        // swap it at once.
        if (coreUpGradeShop.panelAfterUpgrade.activeSelf == false)
        {
            CheckLevelAndSet();
        }

        // "OpenSeasonWarning" is a one-shot request stored in PlayerPrefs, and only the Icebox
        // instance answers it.
        if (nameUpgrade == "Icebox" && PlayerPrefs.GetInt("OpenSeasonWarning") == 1)
        {
            // A maxed Icebox (level 3) is not selected or shown, but the request is still cleared
            // below.
            if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3)
            {
                coreUpGradeShop.caseUpgrade = nameUpgrade;
                coreUpGradeShop.ShowInfo();
            }            
            // Resetting to 0 makes the request fire on one frame only.
            PlayerPrefs.SetInt("OpenSeasonWarning", 0);
        }
    }

    /// <summary>
    /// Sets the item's sprite and which images are visible from levelObj, then sets the star sprite
    /// on the level board. Every item except Statue, Worker and Chair only gets picShow set to its
    /// level sprite.
    /// </summary>
    private void CheckLevelAndSet()
    {
        // Default for items without a case below; for example, Cashier at level 2 shows
        // itemSprite[2].
        picShow.sprite = itemSprite[levelObj];
        switch (gameObject.name)
        {
            // Statue keeps the base sprite and shows picShow only at level 0. At each later level
            // exactly one of the three extra images is shown: level 1 uses slot 0, level 2 slot 1,
            // level 3 slot 2.
            case "Statue":
                picShow.sprite = itemSprite[0];
                switch (levelObj)
                {
                    case 0:
                        picShow.enabled = true;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 1:
                        picShow.enabled = false;
                        probpicShow[0].enabled = true;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 2:
                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = true;
                        probpicShow[2].enabled = false;
                        break;
                    case 3:
                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = true;
                        break;
                }
                break;

            // Worker follows the Statue pattern, except that at level 3 slot 1 stays visible
            // together with slot 2.
            case "Worker":
                picShow.sprite = itemSprite[0];
                switch (levelObj)
                {
                    case 0:
                        picShow.enabled = true;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 1:
                        picShow.enabled = false;
                        probpicShow[0].enabled = true;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 2:
                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = true;
                        probpicShow[2].enabled = false;
                        break;
                    case 3:

                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = true;
                        probpicShow[2].enabled = true;

                        break;
                }
                break;

            // Chair keeps picShow with the level sprite set above, and every extra image receives
            // that same level sprite.
            case "Chair":
                foreach (Image image in probpicShow)
                {
                    image.sprite = itemSprite[levelObj];
                }
                break;
        }
        // starBoardSprite has four entries, so levelObj must stay within 0 to 3.
        // UpGradeFinishedTime stops raising the level once it reaches 3.
        boardLevel.transform.GetChild(0).transform.GetComponent<Image>().sprite = starBoardSprite[levelObj];


    }

    /// <summary>
    /// Each frame, chooses between a running state (timer board shown, upgrading tint, countdown
    /// text) and an idle state, based on the saved in-progress flag. It completes the upgrade when
    /// time runs out. For the selected item it also keeps the reduce-time panel's text and button
    /// up to date.
    /// </summary>
    private void CheckUpGrading()
    {
        // The saved flag, not a field, decides the state. Once UpGradeFinishedTime clears it, the
        // next frame takes the idle branch.
        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
        {

            // Same clock that UpGradeObj used to compute finishedTime, so the remaining time does
            // not depend on the device clock.
            realTime = coreUpGradeShop.timeClock.realInTime;
            // With finishedTime 10:20:00 and real time 10:18:30, cooldownTime is 1 minute 30
            // seconds.
            cooldownTime = finishedTime - realTime;
            // TimeSpan.Hours is only the hour part of the span. The hours line is included only
            // when at least one full hour remains; for 1 h 5 min 3 s the text is "1 hrs\n5 min\n3
            // sec".
            if (cooldownTime.Hours > 0)
            {
                coolDownTimeString = cooldownTime.Hours.ToString() + " hrs\n" + cooldownTime.Minutes.ToString() + " min\n" + cooldownTime.Seconds.ToString() + " sec";
            }
            else
            {
                // Under an hour, 1 minute 30 seconds gives "1 min\n30 sec".
                coolDownTimeString = cooldownTime.Minutes.ToString() + " min\n" + cooldownTime.Seconds.ToString() + " sec";
            }
            // The same 1 minute 30 seconds gives "0:1:30" here. Every part is printed, with no
            // padding.
            coolDownTimeStringUI = cooldownTime.Hours.ToString() + ":" + cooldownTime.Minutes.ToString() + ":" + cooldownTime.Seconds.ToString();
            boardTime.SetActive(true);
            // Statue, Worker and Chair tint their extra images too, because those images can stand
            // in for picShow.
            picShow.color = colorUpgrade[1];
            switch (gameObject.name)
            {
                case "Statue":
                case "Worker":
                case "Chair":
                    foreach (Image image in probpicShow)
                    {
                        image.color = colorUpgrade[1];
                    }
                    break;
            }
            timeText.text = coolDownTimeStringUI;
            // True once less than one second remains or the finish moment has passed: 0.4 seconds
            // left gives 0, 0, 0, and a negative span gives parts at or below zero. The flag is
            // cleared inside the call, so it fires once per upgrade.
            if ((cooldownTime.Hours <= 0) && (cooldownTime.Minutes <= 0) && (cooldownTime.Seconds <= 0))
            {
                // If the app was closed past the finish time, this completes the upgrade on the
                // first frame after loading.
                UpGradeFinishedTime();
            }

            //ReduceTimeShortCut
            if (nameUpgrade == coreUpGradeShop.caseUpgrade && coreUpGradeShop.panelReduceTimeUpgrade.activeSelf)
            {
                coreUpGradeShop.ReduceTimerTxt.text = coolDownTimeStringUI;

                // The button is rebound only when a rebind has been requested, not on every frame
                // while the panel is open.
                if (canSetupButtonReduceTime == true)
                {
                    // The finish-now ad is offered when the Minutes part is at most 5 and no hour
                    // remains. For example, 5 min 40 s gives Minutes 5 and takes this branch; 6
                    // min 0 s takes the other branch and offers a 5-minute cut, which leaves at
                    // least one minute.
                    if (cooldownTime.Minutes <= 5 && cooldownTime.Hours <= 0)
                    {

                        coreUpGradeShop.ReduceTimerButton.GetComponent<Image>().sprite = coreUpGradeShop.ReduceTimerSprite[0];
                        // Runtime listeners are removed first so that one click runs only the
                        // handler for the current case. RemoveAllListeners does not touch
                        // listeners set up in the Inspector.
                        coreUpGradeShop.ReduceTimerButton.onClick.RemoveAllListeners();
                        coreUpGradeShop.ReduceTimerButton.onClick.AddListener(
                        delegate
                        {
                            ShowAdFinishNow();
                            coreUpGradeShop.panelReduceTimeUpgrade.SetActive(false);
                            // Setting the flag again inside the click handler asks for a rebind on
                            // a later frame, when the panel is open again. The bound action then
                            // reflects the new time left.
                            canSetupButtonReduceTime = true;
                        });
                    }


                    else
                    {
                        // Sprite 1 marks the reduce-by-five-minutes action; sprite 0 above marks
                        // the finish-now action.
                        coreUpGradeShop.ReduceTimerButton.GetComponent<Image>().sprite = coreUpGradeShop.ReduceTimerSprite[1];
                        coreUpGradeShop.ReduceTimerButton.onClick.RemoveAllListeners();
                        coreUpGradeShop.ReduceTimerButton.onClick.AddListener(
                        delegate
                        {
                            ShowAdReduceTime();
                            coreUpGradeShop.panelReduceTimeUpgrade.SetActive(false);
                            canSetupButtonReduceTime = true;
                        });
                    }
                    // Cleared after binding, so the listeners stay unchanged until a click or a
                    // new UpGradeObj requests another rebind.
                    canSetupButtonReduceTime = false;
                }

            }
        }
        else
        {
            // When idle, the multi-line text shows the duration of the next upgrade. That label is
            // set only for the selected item, so it may be stale for the others.
            coolDownTimeString = textTimeShow;
            boardTime.SetActive(false);
            // Restores the normal tint after an upgrade ends, including on the frame after
            // UpGradeFinishedTime.
            picShow.color = colorUpgrade[0];
            switch (gameObject.name)
            {
                case "Statue":
                case "Worker":
                case "Chair":
                    foreach (Image image in probpicShow)
                    {
                        image.color = colorUpgrade[0];
                    }
                    break;
            }
        }

    }

    /// <summary>
    /// Selects this item on the shared core object, but only below level 3, so a maxed item can
    /// never become the selection and drive prices.
    /// </summary>
    public void TouchChangeSelect()
    {
        // The level is read from PlayerPrefs rather than levelObj; UpGradeFinishedTime keeps the
        // two equal.
        if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3)
        {
            coreUpGradeShop.caseUpgrade = nameUpgrade;
        }
    }

    /// <summary>
    /// Click handler on the level board. It selects this item and opens the shared info panel, and
    /// does nothing once the item reaches level 3.
    /// </summary>
    public void TouchInFo()
    {
        if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3)
        {
            coreUpGradeShop.caseUpgrade = nameUpgrade;
            coreUpGradeShop.ShowInfo();
        }
    }

    /// <summary>
    /// Writes this item's price table for its current level. When idle: money, gold and the
    /// duration label to start the next level. While an upgrade runs: a gold-only price to finish
    /// at once. It also writes the three bonus values the next level will give into the core
    /// object's preview fields. Level 3 sets every price and bonus to zero. Update calls it only
    /// when caseUpgrade equals nameUpgrade, so the switch effectively selects this item's own
    /// table.
    /// </summary>
    private void ShowUpGradeAndSetPrice()
    {
        switch (coreUpGradeShop.caseUpgrade)
        {
            // Cashier: for example, at level 1 when idle the next upgrade costs 1500 money and 2
            // gold and takes 10 minutes; if that upgrade is running, finishing it costs 4 gold.
            case "Cashier":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        // The in-progress flag is read here, so the displayed price changes on the
                        // frame the upgrade starts or ends.
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 2;
                        }
                        else
                        {
                            moneyPriceInt = 700;
                            goldPriceInt = 0;
                            textTimeShow = "5 Minute";
                        }
                        // These previews equal what UpGradeFinishedTime adds when this level
                        // completes: Cashier reaching level 1 adds 3 extra clients and 2 wait
                        // time.
                        coreUpGradeShop.extraClientCanUp = 3;
                        coreUpGradeShop.customerWaittimesCanUp = 2;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 4;
                        }
                        else
                        {
                            moneyPriceInt = 1500;
                            goldPriceInt = 2;
                            textTimeShow = "10 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 5;
                        coreUpGradeShop.customerWaittimesCanUp = 4;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 6;
                        }
                        else
                        {
                            moneyPriceInt = 2000;
                            goldPriceInt = 4;
                            textTimeShow = "30 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 7;
                        coreUpGradeShop.customerWaittimesCanUp = 5;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    // Level 3 is the maximum: nothing is left to buy, and UpGradeObj refuses to
                    // start at this level.
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;
            // Statue: starting level 2 costs 3500 money and 4 gold for a one-hour upgrade;
            // finishing it early costs 6 gold.
            case "Statue":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 2;
                        }
                        else
                        {
                            moneyPriceInt = 1000;
                            goldPriceInt = 0;
                            textTimeShow = "5 Minute";
                        }
                        // Statue improves extra clients and money bonus but never wait time.
                        coreUpGradeShop.extraClientCanUp = 2;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 2;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 4;
                        }
                        else
                        {
                            moneyPriceInt = 2000;
                            goldPriceInt = 2;
                            textTimeShow = "15 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 4;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 5;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 6;
                        }
                        else
                        {
                            moneyPriceInt = 3500;
                            goldPriceInt = 4;
                            textTimeShow = "1 Hour";
                        }
                        coreUpGradeShop.extraClientCanUp = 5;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 7;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;
            // Chair: the finish-early gold rises 2, 6, 8 across levels 0 to 2, and the idle money
            // rises 1000, 2000, 4000.
            case "Chair":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 2;
                        }
                        else
                        {
                            moneyPriceInt = 1000;
                            goldPriceInt = 0;
                            textTimeShow = "5 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 2;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 2;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 6;
                        }
                        else
                        {
                            moneyPriceInt = 2000;
                            goldPriceInt = 4;
                            textTimeShow = "10 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 4;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 4;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 8;
                        }
                        else
                        {
                            moneyPriceInt = 4000;
                            goldPriceInt = 6;
                            textTimeShow = "45 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 5;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 5;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;
            // Flag only improves wait time and money bonus; its extra-client preview is 0 at every
            // level.
            case "Flag":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 2;
                        }
                        else
                        {
                            moneyPriceInt = 1000;
                            goldPriceInt = 0;
                            textTimeShow = "10 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 3;
                        coreUpGradeShop.moneyBonusCanUp = 5;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 6;
                        }
                        else
                        {
                            moneyPriceInt = 2500;
                            goldPriceInt = 4;
                            textTimeShow = "25 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 5;
                        coreUpGradeShop.moneyBonusCanUp = 8;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 8;
                        }
                        else
                        {
                            moneyPriceInt = 4500;
                            goldPriceInt = 6;
                            // Matches UpGradeObj, which adds 1 hour 45 minutes for Flag at level
                            // 2.
                            textTimeShow = "1:45 Hour";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 7;
                        coreUpGradeShop.moneyBonusCanUp = 10;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;
            // Counter: starting level 2 costs 4000 money and 8 gold for 1 h 30 min; finishing
            // early costs 11 gold.
            case "Counter":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 3;
                        }
                        else
                        {
                            moneyPriceInt = 1500;
                            goldPriceInt = 0;
                            textTimeShow = "10 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 3;
                        coreUpGradeShop.customerWaittimesCanUp = 2;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 9;
                        }
                        else
                        {
                            moneyPriceInt = 2500;
                            goldPriceInt = 6;
                            textTimeShow = "20 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 6;
                        coreUpGradeShop.customerWaittimesCanUp = 4;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 11;
                        }
                        else
                        {
                            moneyPriceInt = 4000;
                            goldPriceInt = 8;
                            // Matches the 90 minutes UpGradeObj adds for Counter at level 2.
                            textTimeShow = "1:30 Hour";
                        }
                        coreUpGradeShop.extraClientCanUp = 8;
                        coreUpGradeShop.customerWaittimesCanUp = 5;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;
            // Icebox is the only item that shows WarningSeason while selected; every other case
            // hides it.
            case "Icebox":
                WarningSeason.SetActive(true);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 5;
                        }
                        else
                        {
                            // Unlike most items, Icebox charges gold even to start level 0: 1800
                            // money and 2 gold.
                            moneyPriceInt = 1800;
                            goldPriceInt = 2;
                            textTimeShow = "5 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 2;
                        coreUpGradeShop.customerWaittimesCanUp = 2;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 13;
                        }
                        else
                        {
                            moneyPriceInt = 5000;
                            goldPriceInt = 6;
                            textTimeShow = "15 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 4;
                        coreUpGradeShop.customerWaittimesCanUp = 4;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 17;
                        }
                        else
                        {
                            moneyPriceInt = 8000;
                            goldPriceInt = 10;
                            textTimeShow = "1 Hour";
                        }
                        coreUpGradeShop.extraClientCanUp = 5;
                        coreUpGradeShop.customerWaittimesCanUp = 5;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;

            // Sign only improves wait time and money bonus.
            case "Sign":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 3;
                        }
                        else
                        {
                            moneyPriceInt = 1000;
                            goldPriceInt = 0;
                            textTimeShow = "5 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 1;
                        coreUpGradeShop.moneyBonusCanUp = 2;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 9;
                        }
                        else
                        {
                            moneyPriceInt = 2000;
                            goldPriceInt = 6;
                            textTimeShow = "10 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 3;
                        coreUpGradeShop.moneyBonusCanUp = 4;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 13;
                        }
                        else
                        {
                            moneyPriceInt = 4000;
                            goldPriceInt = 8;
                            textTimeShow = "30 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 4;
                        coreUpGradeShop.moneyBonusCanUp = 5;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;

            // Show has the longest upgrades: 20 minutes, 45 minutes, then 3 hours at level 2.
            case "Show":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 5;
                        }
                        else
                        {
                            moneyPriceInt = 1500;
                            goldPriceInt = 2;
                            textTimeShow = "20 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 6;
                        coreUpGradeShop.moneyBonusCanUp = 7;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 11;
                        }
                        else
                        {
                            moneyPriceInt = 3000;
                            goldPriceInt = 6;
                            textTimeShow = "45 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 8;
                        coreUpGradeShop.moneyBonusCanUp = 10;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 15;
                        }
                        else
                        {
                            moneyPriceInt = 4500;
                            goldPriceInt = 10;
                            textTimeShow = "3 Hour";
                        }
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 10;
                        coreUpGradeShop.moneyBonusCanUp = 13;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;

            // Worker: starting level 1 costs 4000 money and 7 gold; finishing that upgrade early
            // costs 15 gold.
            case "Worker":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 5;
                        }
                        else
                        {
                            moneyPriceInt = 1500;
                            goldPriceInt = 4;
                            textTimeShow = "5 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 2;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 2;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 15;
                        }
                        else
                        {
                            moneyPriceInt = 4000;
                            goldPriceInt = 7;
                            textTimeShow = "10 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 4;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 4;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 19;
                        }
                        else
                        {
                            moneyPriceInt = 6000;
                            goldPriceInt = 10;
                            textTimeShow = "45 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 5;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 5;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;

            // Backdrop has the highest prices: level 2 costs 12000 money and 15 gold to start, or
            // 23 gold to finish early.
            case "Backdrop":
                WarningSeason.SetActive(false);
                switch (levelObj)
                {
                    case 0:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 7;
                        }
                        else
                        {
                            moneyPriceInt = 4000;
                            goldPriceInt = 4;
                            textTimeShow = "15 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 6;
                        coreUpGradeShop.customerWaittimesCanUp = 4;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 1:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 15;
                        }
                        else
                        {
                            moneyPriceInt = 8000;
                            goldPriceInt = 8;
                            textTimeShow = "30 Minute";
                        }
                        coreUpGradeShop.extraClientCanUp = 8;
                        coreUpGradeShop.customerWaittimesCanUp = 7;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 2:
                        if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                        {
                            moneyPriceInt = 0;
                            goldPriceInt = 23;
                        }
                        else
                        {
                            moneyPriceInt = 12000;
                            goldPriceInt = 15;
                            // Matches the 150 minutes UpGradeObj adds for Backdrop at level 2.
                            textTimeShow = "2:30 Hour";
                        }
                        coreUpGradeShop.extraClientCanUp = 10;
                        coreUpGradeShop.customerWaittimesCanUp = 9;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                    case 3:
                        moneyPriceInt = 0;
                        goldPriceInt = 0;
                        coreUpGradeShop.extraClientCanUp = 0;
                        coreUpGradeShop.customerWaittimesCanUp = 0;
                        coreUpGradeShop.moneyBonusCanUp = 0;
                        break;
                }
                break;
        }
    }
    //UpGrade
    public void UpGradeObj()
    {
        // Starts an upgrade only when the item is below level 3 and none is running. Both
        // conditions are read from PlayerPrefs. It charges the prices last written by
        // ShowUpGradeAndSetPrice, so it relies on that method having run for this item while it
        // was selected.
        if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3 && PlayerPrefs.GetInt(namePlayerPreb[1]) == 0)
        {
            bool isOut = false;
            // Both balances are checked before anything is charged, so a shortfall in either one
            // charges nothing. For example, Money 1200 and Gold 5 against a price of 1500 and 2
            // fails on money alone.
            if (PlayerPrefs.GetInt("Money") < moneyPriceInt)
            {
                isOut = true;
            }
            if (PlayerPrefs.GetInt("Gold") < goldPriceInt)
            {
                isOut = true;
            }
            if (!isOut)
            {
                // The in-progress flag is set before the balances change. From the next frame,
                // CheckUpGrading runs the countdown and ShowUpGradeAndSetPrice switches to
                // finish-early prices.
                PlayerPrefs.SetInt(namePlayerPreb[1], 1);



                // Example: Money 2000 and Gold 3 against Cashier level 0 (700 money, 0 gold) leave
                // 1300 money and 3 gold.
                int moneyDou = PlayerPrefs.GetInt("Money") - moneyPriceInt;
                int goldDou = PlayerPrefs.GetInt("Gold") - goldPriceInt;
                PlayerPrefs.SetInt("Money", moneyDou);
                PlayerPrefs.SetInt("Gold", goldDou);
                // Each case adds the duration matching textTimeShow to the core clock and saves
                // the result as text. timeDelayNotification receives the same duration in minutes.
                switch (nameUpgrade)
                {
                    case "Cashier":
                        switch (levelObj)
                        {
                            case 0:
                                // Starts from the core clock's realInTime, the same clock
                                // CheckUpGrading measures against.
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(5);
                                // Saved so that SetUpVariable can restore the countdown after a
                                // restart.
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                // The field is updated as well, so the running countdown does not
                                // wait for a reload.
                                finishedTime = upGradeTime;
                                // The value in minutes mirrors the span added two lines above;
                                // keep the two in step when changing a duration.
                                CoreUpGradeShopIcePop.timeDelayNotification = 5;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(10);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 10;
                                break;
                            case 2:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(30);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 30;
                                break;
                        }
                        break;
                    case "Statue":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(5);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 5;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(15);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 15;
                                break;
                            case 2:
                                // One hour matches the 60 minutes in timeDelayNotification below.
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours(1);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 60;
                                break;
                        }
                        break;
                    case "Chair":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(5);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 5;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(10);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 10;
                                break;
                            case 2:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(45);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 45;
                                break;
                        }
                        break;
                    case "Flag":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(10);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 10;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(25);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 25;
                                break;
                            case 2:
                                // AddHours(1).AddMinutes(45) adds 105 minutes, the value passed to
                                // timeDelayNotification.
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours(1).AddMinutes(45);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 105;
                                break;
                        }
                        break;
                    case "Counter":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(10);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 10;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(20);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 20;
                                break;
                            case 2:
                                // 1 hour 30 minutes, which is 90 minutes below.
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours(1).AddMinutes(30);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 90;
                                break;
                        }
                        break;
                    case "Icebox":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(5);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 5;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(15);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 15;
                                break;
                            case 2:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours(1);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 60;
                                break;

                        }
                        break;
                    case "Sign":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(5);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 5;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(10);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 10;
                                break;
                            case 2:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(30);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 30;
                                break;
                        }
                        break;
                    case "Show":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(20);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 20;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(45);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 45;
                                break;
                            case 2:
                                // Three hours, which is 180 minutes below.
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours(3);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 180;
                                break;
                        }
                        break;
                    case "Worker":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(5);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 5;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(10);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 10;
                                break;
                            case 2:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(45);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 45;
                                break;
                        }
                        break;
                    case "Backdrop":
                        switch (levelObj)
                        {
                            case 0:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(15);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 15;
                                break;
                            case 1:
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddMinutes(30);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 30;
                                break;
                            case 2:
                                // 2 hours 30 minutes, which is 150 minutes below.
                                upGradeTime = coreUpGradeShop.timeClock.realInTime.AddHours(2).AddMinutes(30);
                                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                                finishedTime = upGradeTime;
                                CoreUpGradeShopIcePop.timeDelayNotification = 150;
                                break;
                        }
                        break;
                }
                // Requires an active object tagged "TimeClock" with an UpdateDataBase component.
                // FindGameObjectWithTag returns null when none exists, and the next line would
                // then throw.
                GameObject gobj = GameObject.FindGameObjectWithTag("TimeClock");
                // Called after both balances have been written, so the update starts from the new
                // values.
                gobj.GetComponent<UpdateDataBase>().StartUpdateCashGold();
                // Static flag on the core class, set alongside the timeDelayNotification duration
                // above.
                CoreUpGradeShopIcePop.isSetupNotification = true;

                //ShowReduceTimerTxt
                coreUpGradeShop.panelReduceTimeUpgrade.SetActive(true);
                canSetupButtonReduceTime = true;
            }
            else if (isOut)
            {
                // Shown when either balance was short; no balance was changed.
                coreUpGradeShop.ShowPanelNotEnoughMoney();
            }
        }


    }

    //Buy Finished Time
    public void UpGradeObjToFinish()
    {
        // Pays gold to complete a running upgrade at once. The money check compares against
        // moneyPriceInt, which ShowUpGradeAndSetPrice sets to 0 while an upgrade runs, and only
        // gold is deducted.
        if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3 && PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
        {
            // Both balances are checked before the upgrade finishes, so a shortfall leaves the
            // upgrade running and charges nothing.
            bool isOut = false;            
            if (PlayerPrefs.GetInt("Money") < moneyPriceInt)
            {
                isOut = true;
            }
            if (PlayerPrefs.GetInt("Gold") < goldPriceInt)
            {
                isOut = true;
            }
            if (!isOut)
            {
                // The upgrade finishes before gold is deducted. UpGradeFinishedTime does not touch
                // goldPriceInt, so the amount deducted is still the finish price: Icebox running
                // at level 1 costs 13, taking 20 gold down to 7.
                UpGradeFinishedTime();
                // Gold is re-read after the finish call and reduced by the finish price.
                int goldDou = PlayerPrefs.GetInt("Gold") - goldPriceInt;
                PlayerPrefs.SetInt("Gold", goldDou);

                GameObject gobj = GameObject.FindGameObjectWithTag("TimeClock");
                gobj.GetComponent<UpdateDataBase>().StartUpdateCashGold();
                // Static flag on the core class, set once the early finish has been paid.
                CoreUpGradeShopIcePop.isCancleNotification = true;
            }
            else if (isOut)
            {
                coreUpGradeShop.ShowPanelNotEnoughMoney();
            }
        }
    }

    /// <summary>
    /// Completes a running upgrade without any charge, under the same level and in-progress
    /// conditions as the paid version.
    /// </summary>
    public void UpGradeObjToFinishFree()
    {
        if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3 && PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
        {
            bool isOut = false;
            // isOut is never changed after its declaration, so this block runs whenever the outer
            // conditions hold.
            if (isOut == false)
            {
                UpGradeFinishedTime();
                GameObject gobj = GameObject.FindGameObjectWithTag("TimeClock");
                // Requires the "TimeClock" object, as in UpGradeObj.
                gobj.GetComponent<UpdateDataBase>().StartUpdateCashGold();
            }
        }
    }

    //UpGradeFinishedTime
    void UpGradeFinishedTime()
    {
        // Completes an upgrade. It clears the in-progress flag, raises and saves the level, starts
        // the reveal effect, and adds the new level's three bonuses to shop-wide totals kept in
        // PlayerPrefs. The totals are read before the switch and written back after it, so every
        // case only adjusts the local copies.
        int waitTime = PlayerPrefs.GetInt("CustomerWaittimesIcePop");
        int mytable = PlayerPrefs.GetInt("ExtraClientIcePop");
        int bonusMoney = PlayerPrefs.GetInt("MoneyBonusIcePop");

        // This guard keeps the level at most 3. It does not check the in-progress flag, so callers
        // must: CheckUpGrading, UpGradeObjToFinish, UpGradeObjToFinishFree and
        // HandleAdFinishNowResult each confirm an upgrade is running first.
        if (PlayerPrefs.GetInt(namePlayerPreb[0]) < 3)
        {
            // Clearing the flag makes the next CheckUpGrading frame take the idle branch, so the
            // countdown cannot fire again.
            PlayerPrefs.SetInt(namePlayerPreb[1], 0);
            // levelObj is raised first and then saved, so the level in PlayerPrefs and the field
            // agree; level 1 becomes 2.
            levelObj++;
            PlayerPrefs.SetInt(namePlayerPreb[0], levelObj);

            // The reveal starts only when no after-upgrade panel is already open. If another
            // item's reveal is showing, this item skips its effect, and CheckLevelAndSet updates
            // its sprites once the panel is no longer active.
            if (coreUpGradeShop.panelAfterUpgrade.activeSelf == false)
            {
                StartCoroutine(BlueShadowCoroutine());
            }

            // levelObj is now the new level, so each case describes what reaching that level
            // grants. The amounts are written to the core object's preview fields and added to the
            // totals. For example, Counter reaching level 2 adds 6 extra clients, 4 wait time and
            // 0 bonus, so totals of 10, 3 and 5 become 16, 7 and 5.
            switch (nameUpgrade)
            {
                case "Cashier":
                    switch (levelObj)
                    {
                        // Reaching level 1 adds the same values that ShowUpGradeAndSetPrice
                        // previewed at level 0 for this item: 3 extra clients and 2 wait time.
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 3;
                            coreUpGradeShop.customerWaittimesCanUp = 2;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 5;
                            coreUpGradeShop.customerWaittimesCanUp = 4;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        // Reaching level 3 adds 7 extra clients, 5 wait time and 5 money bonus.
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 7;
                            coreUpGradeShop.customerWaittimesCanUp = 5;
                            coreUpGradeShop.moneyBonusCanUp = 5;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                // Statue adds nothing to wait time at any level; its money bonus grows 2, 5, 7.
                case "Statue":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 2;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 2;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 4;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 5;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 5;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 7;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                case "Chair":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 2;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 2;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 4;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 4;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 5;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 5;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                // Flag adds nothing to extra clients; reaching level 3 adds 7 wait time and 10
                // money bonus.
                case "Flag":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 3;
                            coreUpGradeShop.moneyBonusCanUp = 5;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 5;
                            coreUpGradeShop.moneyBonusCanUp = 8;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 7;
                            coreUpGradeShop.moneyBonusCanUp = 10;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                case "Counter":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 3;
                            coreUpGradeShop.customerWaittimesCanUp = 2;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 6;
                            coreUpGradeShop.customerWaittimesCanUp = 4;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 8;
                            coreUpGradeShop.customerWaittimesCanUp = 5;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                // Icebox adds extra clients and wait time in equal steps: 2, 4, 5.
                case "Icebox":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 2;
                            coreUpGradeShop.customerWaittimesCanUp = 2;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 4;
                            coreUpGradeShop.customerWaittimesCanUp = 4;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 5;
                            coreUpGradeShop.customerWaittimesCanUp = 5;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                case "Sign":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 1;
                            coreUpGradeShop.moneyBonusCanUp = 2;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 3;
                            coreUpGradeShop.moneyBonusCanUp = 4;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 4;
                            coreUpGradeShop.moneyBonusCanUp = 5;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                // Show gives the largest money bonus, 13 at level 3, along with 10 wait time.
                case "Show":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 6;
                            coreUpGradeShop.moneyBonusCanUp = 7;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 8;
                            coreUpGradeShop.moneyBonusCanUp = 10;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 0;
                            coreUpGradeShop.customerWaittimesCanUp = 10;
                            coreUpGradeShop.moneyBonusCanUp = 13;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                case "Worker":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 2;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 2;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 4;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 4;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 5;
                            coreUpGradeShop.customerWaittimesCanUp = 0;
                            coreUpGradeShop.moneyBonusCanUp = 5;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;

                // Backdrop gives the largest extra-client gain, 10 at level 3, with 9 wait time.
                case "Backdrop":
                    switch (levelObj)
                    {
                        case 1:
                            coreUpGradeShop.extraClientCanUp = 6;
                            coreUpGradeShop.customerWaittimesCanUp = 4;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 2:
                            coreUpGradeShop.extraClientCanUp = 8;
                            coreUpGradeShop.customerWaittimesCanUp = 7;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                        case 3:
                            coreUpGradeShop.extraClientCanUp = 10;
                            coreUpGradeShop.customerWaittimesCanUp = 9;
                            coreUpGradeShop.moneyBonusCanUp = 0;
                            mytable += coreUpGradeShop.extraClientCanUp;
                            waitTime += coreUpGradeShop.customerWaittimesCanUp;
                            bonusMoney += coreUpGradeShop.moneyBonusCanUp;
                            break;
                    }
                    break;
            }


            // Counts how many times any item reaches level 2. The count stops at 10, and only
            // grows while "secShopAllKanom" is still 0.
            if (levelObj == 2 && PlayerPrefs.GetInt("noSecShopAllKanom") < 10 && PlayerPrefs.GetInt("secShopAllKanom") == 0)
            {
                int noKanomSecLvl3 = PlayerPrefs.GetInt("noSecShopAllKanom");
                noKanomSecLvl3 = noKanomSecLvl3 + 1;
                PlayerPrefs.SetInt("noSecShopAllKanom", noKanomSecLvl3);
            }

            // All three totals are written even when some did not change, because every case adds
            // its values to the local copies read at the start.
            PlayerPrefs.SetInt("CustomerWaittimesIcePop", waitTime);
            PlayerPrefs.SetInt("ExtraClientIcePop", mytable);
            PlayerPrefs.SetInt("MoneyBonusIcePop", bonusMoney);

            GameObject gobj = GameObject.FindGameObjectWithTag("TimeClock");
            // Requires the "TimeClock" object with UpdateDataBase, as in UpGradeObj. It is called
            // after the new level and totals are saved.
            gobj.GetComponent<UpdateDataBase>().StartUpdateKanomShop();
        }
    }

    /// <summary>
    /// Click action for the finish-now button: plays a rewarded video, which completes the upgrade
    /// if watched to the end. If no ad is ready, nothing is shown, yet the button's delegate still
    /// closes the reduce-time panel.
    /// </summary>
    private void ShowAdFinishNow()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The result comes back asynchronously through HandleAdFinishNowResult, not from Show
            // itself.
            var options = new ShowOptions { resultCallback = HandleAdFinishNowResult };
            Advertisement.Show("rewardedVideo", options);
            // The analytics event is logged when the ad starts, before its outcome is known, and
            // uses the same event name as the reduce-time ad.
            Analytics.CustomEvent("AdsShortenUpgrade",
                new Dictionary<string, object>
                {
                    { "AdsShortenUpgrade", 1 },
                }
            );
        }
    }

    /// <summary>
    /// Receives the outcome of the finish-now ad. Only a video watched to the end changes game
    /// state; skipped and failed outcomes are only logged.
    /// </summary>
    private void HandleAdFinishNowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // The countdown may run out while the ad plays. UpGradeFinishedTime does not check
                // the in-progress flag, so without this check the level would be raised a second
                // time.
                if (PlayerPrefs.GetInt(namePlayerPreb[1]) != 0)
                {
                    UpGradeFinishedTime();
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    /// <summary>
    /// Click action for the reduce-time button. It plays a rewarded video that brings the finish
    /// time forward by five minutes if watched to the end. It does nothing when no ad is ready.
    /// </summary>
    public void ShowAdReduceTime()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleAdReduceTimeResult };
            Advertisement.Show("rewardedVideo", options);
            Analytics.CustomEvent("AdsShortenUpgrade",
                new Dictionary<string, object>
                {
                    { "AdsShortenUpgrade", 1 },
                }
            );
        }
    }

    /// <summary>
    /// Receives the outcome of the reduce-time ad. Only a video watched to the end moves the finish
    /// time.
    /// </summary>
    private void HandleAdReduceTimeResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // The finish moves five minutes earlier; for example, 10:20:00 becomes 10:15:00.
                // If the new time is already past, the next CheckUpGrading frame completes the
                // upgrade.
                upGradeTime = finishedTime.AddMinutes(-5);
                // Saved at once, so the shorter time survives a restart.
                PlayerPrefs.SetString(namePlayerPreb[2], upGradeTime.ToString());
                finishedTime = upGradeTime;
                Debug.Log(upGradeTime);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    //SpecialEffect
    IEnumerator BlueShadowCoroutine()
    {
        // Reveal played when an upgrade completes. It closes the info panel, opens the
        // after-upgrade panel and frames this item. After 0.2 s it plays the finish sound and the
        // level board animation, then swaps the star sprite. About 1.5 s later it shows the new
        // item visuals. It does not close the after-upgrade panel, so CheckLevelAndSet stays
        // paused while that panel is active.
        coreUpGradeShop.CloseInfo();
        coreUpGradeShop.panelAfterUpgrade.SetActive(true);
        switch (nameUpgrade)
        {
            case "Cashier":
                // Each item has its own fixed anchored positions for the background and the blue
                // shadow, in the canvas's units; these place the shadow over the item.
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(530, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-211, 0);
                break;

            // Statue and Icebox use the same shadow position but different background offsets.
            case "Statue":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(88f, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-39, -184);
                break;

            case "Chair":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(530f, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-62, -511);
                break;

            case "Flag":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(530, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-691, 0);
                break;

            case "Counter":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(298f, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-72, -215);
                break;

            case "Icebox":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-120, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-39, -184);
                break;

            case "Sign":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(530f, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-67, 462);
                break;

            case "Show":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(-531, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(102, -184);
                break;

            case "Worker":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(530f, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-31, 0);
                break;

            case "Backdrop":
                coreUpGradeShop.background_Rect.anchoredPosition = new Vector2(150f, 0);
                coreUpGradeShop.blueshadow_Rect.anchoredPosition = new Vector2(-67, 114);
                break;
        }

        // The short pause lets the panel appear before the sound and board animation start.
        yield return new WaitForSeconds(0.2f);
        // Uses the AudioSource fetched in SetUpVariable, at full volume.
        source.PlayOneShot(SoundFinishUpgrade, 1f);
        // Animator states depend on the item. Statue, Chair, Icebox and Worker use states 1 to 3
        // for levels 1 to 3; every other item uses states 4 to 6. State 0 is set afterwards to
        // return the board to rest.
        switch (levelObj)
        {
            case 1:
                switch (nameUpgrade)
                {
                    case "Statue":
                    case "Chair":
                    case "Icebox":
                    case "Worker":

                        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 1);
                        break;

                    default:
                        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 4);
                        break;
                }
                break;

            case 2:
                switch (nameUpgrade)
                {
                    case "Statue":
                    case "Chair":
                    case "Icebox":
                    case "Worker":

                        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 2);
                        break;

                    default:
                        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 5);
                        break;
                }
                break;

            case 3:
                switch (nameUpgrade)
                {
                    case "Statue":
                    case "Chair":
                    case "Icebox":
                    case "Worker":

                        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 3);
                        break;

                    default:
                        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 6);
                        break;
                }

                break;
        }

        // The star sprite changes while the board animation is playing, since CheckLevelAndSet is
        // paused during the reveal.
        boardLevel.transform.GetChild(0).transform.GetComponent<Image>().sprite = starBoardSprite[levelObj];

        // The board animation runs for one second before being reset to state 0.
        yield return new WaitForSeconds(1);
        boardLevel.transform.GetChild(0).transform.GetComponent<Animator>().SetInteger("State", 0);
        // A half-second pause after the reset before the item itself changes.
        yield return new WaitForSeconds(0.5f);
        // Applies the same visuals as CheckLevelAndSet, because that method does not run while the
        // after-upgrade panel is active. Statue and Worker at their new level switch to the
        // matching extra images.
        picShow.sprite = itemSprite[levelObj];
        switch (gameObject.name)
        {
            case "Statue":
                picShow.sprite = itemSprite[0];
                switch (levelObj)
                {
                    case 0:
                        picShow.enabled = true;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 1:
                        picShow.enabled = false;
                        probpicShow[0].enabled = true;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 2:
                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = true;
                        probpicShow[2].enabled = false;
                        break;
                    case 3:
                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = true;
                        break;
                }
                break;

            case "Worker":
                picShow.sprite = itemSprite[0];
                switch (levelObj)
                {
                    case 0:
                        picShow.enabled = true;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 1:
                        picShow.enabled = false;
                        probpicShow[0].enabled = true;
                        probpicShow[1].enabled = false;
                        probpicShow[2].enabled = false;
                        break;
                    case 2:
                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = true;
                        probpicShow[2].enabled = false;
                        break;
                    case 3:

                        picShow.enabled = false;
                        probpicShow[0].enabled = false;
                        probpicShow[1].enabled = true;
                        probpicShow[2].enabled = true;
                        break;
                }
                break;

            case "Chair":
                foreach (Image image in probpicShow)
                {
                    // Every extra Chair image receives the new level's sprite, as in
                    // CheckLevelAndSet.
                    image.sprite = itemSprite[levelObj];
                }
                break;

        }

        
    }

}
