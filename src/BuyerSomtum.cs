/*
 * Runs one customer of the food stall from arrival to departure. SetUpBuyer picks a customer type,
 * an order and a free table. Update walks the customer there and runs its patience timer, and the
 * trigger callbacks let dragged plates, sticky rice, chicken, laab bowls and water glasses be
 * claimed and then handed over through PlaceFood. Order state lives in foodSort (codes 1–4, set to
 * 0 once served), somtumChilli and the served counters, and timer state lives in delayTimeWait
 * against checkTimeWait. When everything is served or the timer runs out, PayMoney prices the
 * visit through the shared MoneyPay object and sends the customer out. CheckResetBuyer then frees
 * the table once the customer has left and any payment has been collected.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// One instance serves one customer at a time and is reused: SetUpBuyer starts a visit and
/// CheckResetBuyer returns the instance to stage 0. The stageBuyer values in use are 0 (idle), 1
/// (walking to the table), 2 (at the table with the order shown), 3 (walking out) and 6 (placed
/// directly at the table in tutorial level 1). Types 0–13 are ordinary customers, 14 and 15 think
/// for five seconds before showing their order, and 16 accepts any item and is rewarded from a
/// fixed XP and coin table.
/// </summary>
public class BuyerSomtum : MonoBehaviour
{
    /// <summary>
    /// Shared game state that every buyer reads and writes: table availability in positionCan, base
    /// waits per type in delayWait, running food totals, homeless quota, mission counters and the
    /// tutorial and level switches.
    /// </summary>
    public CoreGameManager coreGame;
    /// <summary>
    /// Only ever reset to 0 in this class, during CheckResetBuyer.
    /// </summary>
    public int numberAt;
    public PatternOderSomtum pattern;
    public int typeBuyer;
    /// <summary>
    /// Current phase of the visit; Update moves the customer according to this value, and the
    /// trigger callbacks accept food only while it is 2.
    /// </summary>
    public int stageBuyer;
    /// <summary>
    /// The two entry and exit points. The customer is placed at randomStartPosition and leaves
    /// through the other one, endPosition.
    /// </summary>
    public Transform[] transformStart = new Transform[2];
    /// <summary>
    /// The four table points indexed by randomPositionGo. Each index pairs with the
    /// coreGame.positionCan entry of the same index, which marks whether that table is free.
    /// </summary>
    public Transform[] transformGo = new Transform[4];
    public GameObject board;
    /// <summary>
    /// The four order icons on the board. Slot i shows foodSort[i], and several places rely on
    /// there being exactly four slots: the fixed indices 0–3, the randomNumberFood &lt; 4 check and
    /// the 4-item layout.
    /// </summary>
    public Image[] UiFood = new Image[4];
    /// <summary>
    /// Somtum icons for chilli levels 1–5 (index chilli − 1). There is one array per upgrade tier,
    /// and levelSomtum 0–3 chooses the array in SetUi.
    /// </summary>
    public Sprite[] somtumSpUiZero = new Sprite[5];
    public Sprite[] somtumSpUiOne = new Sprite[5];
    public Sprite[] somtumSpUiTwo = new Sprite[5];
    public Sprite[] somtumSpUiTree = new Sprite[5];
    /// <summary>
    /// Side-dish icons, indexed by that dish's upgrade level as read from PlayerPrefs in Start.
    /// </summary>
    public Sprite[] stickRiceSpriteUi = new Sprite[4];
    public Sprite[] chickenSpriteUi = new Sprite[4];
    public Sprite[] LaabSpriteUi = new Sprite[4];
    /// <summary>
    /// Icons for the homeless customer's slots; slot i shows giveSpriteUi[i] for i below
    /// randomNumberFood.
    /// </summary>
    public Sprite[] giveSpriteUi = new Sprite[4];
    public Animator AnimBuyer;
    /// <summary>
    /// Value fed to the Animator "Type" parameter. It is typeBuyer + 1 during a visit (1–17) and 0
    /// after reset, and PayMoney also uses it to pick which mission counters to advance.
    /// </summary>
    public int typeAnimBuyer = 0;
    /// <summary>
    /// Value fed to the Animator "Mood" parameter. BarTime sets it from the remaining patience, and
    /// SetUpBuyer gives thinking types 14 and 15 a starting value of 1.
    /// </summary>
    public int typeMood = 0;
    /// <summary>
    /// Seconds of patience left. It counts down in Update and grows by 5 per served item, 0.5 per
    /// homeless gift or waterPlusTime per glass, with each of those additions capped at
    /// checkTimeWait.
    /// </summary>
    public float delayTimeWait;
    /// <summary>
    /// The full patience for this visit. It is the ceiling for delayTimeWait and the denominator
    /// BarTime uses to turn the remaining time into a percentage.
    /// </summary>
    public float checkTimeWait;
    /// <summary>
    /// Factor applied to the icon scale when an item hovers over the customer. For example, an icon
    /// at scale 1 with a factor of 1.2 grows to 1.2.
    /// </summary>
    public float scaleFloatUi;
    private Vector2 scalePlusUiFood;
    private Vector2 scaleOriginUiFood;
    /// <summary>
    /// Gate for accepting food in OnTriggerStay2D (water ignores it). SetUi turns it on once the
    /// order is visible, thinking types keep it off for five seconds, and stages 1, 3 and 6 clear
    /// it every frame.
    /// </summary>
    public bool canPlace;
    public Color[] colorBarTime = new Color[3];
    /// <summary>
    /// Index of the table this customer has claimed in coreGame.positionCan; CheckResetBuyer frees
    /// the same index.
    /// </summary>
    public int randomPositionGo;
    private int randomStartPosition;
    private int endPosition;
    /// <summary>
    /// Number of items in the order, or of gift slots for a homeless customer. It bounds every loop
    /// over foodSort and the UiFood slots, so it must stay within 0–4.
    /// </summary>
    public int randomNumberFood;
    /// <summary>
    /// Index in foodSort of the item currently claimed through a trigger. PlaceFood marks that
    /// index as served, so a claim must come before the hand-over.
    /// </summary>
    public int getFood;
    /// <summary>
    /// Money earned on this visit, computed in CaculateMoney. CheckResetBuyer uses it to decide
    /// whether it must also wait for the money pickup.
    /// </summary>
    public int totalMoney;
    /// <summary>
    /// For a homeless customer, the number of items given so far, capped at 4. It can start at 1
    /// for the first two homeless customers, and it selects the reward in PayMoney.
    /// </summary>
    public int coutFoodBeggar;
    /// <summary>
    /// Number of each dish actually handed over on this visit. PayMoney prices these counters, and
    /// for homeless customers they also limit each dish to one.
    /// </summary>
    private int somtumNo;
    private int stickRiceNo;
    private int chickenNo;
    private int labNo;
    /// <summary>
    /// Shared money or gift popup that PayMoney positions and fills. Its stageMoney value tells
    /// CheckResetBuyer whether the payment has been collected.
    /// </summary>
    public MoneyPay moneyObj;
    /// <summary>
    /// XP for the visit before the patience multiplier: one point per served item.
    /// </summary>
    private int xpPlus;
    private int levelSomtum;
    private int levelStickyRice;
    private int levelChicken;
    private int levelLaab;
    /// <summary>
    /// Static copy of the CountHomelessSomtum PlayerPrefs key, shared by all buyer instances. The
    /// methods that act on it read the key back from PlayerPrefs rather than from this field.
    /// </summary>
    public static int CountHomelessSomtum;

    [Header("Audio")]
    bool CanPlayAudioOrder_Bool;
    /// <summary>
    /// Re-armed whenever patience is at 55% or more, so the unhappy sound plays once each time
    /// patience falls below 55%.
    /// </summary>
    bool CanPlayAudioNotHappy_Bool;
    public AudioClip CustomerOrder_Audio;
    public AudioClip CustomerNotHappy_Audio;
    public AudioClip FarangThink_Audio;
    public AudioClip FarangThinkEnd_Audio;
    [Space(10)]
    public List<int> foodSort;
    /// <summary>
    /// Chilli level wanted for each somtum. Because foodSort is sorted, somtumChilli[j] belongs to
    /// foodSort[j] for the first numBerSomtums entries.
    /// </summary>
    public int[] somtumChilli;
    /// <summary>
    /// How many of each dish the order contains. Only numBerSomtums drives later logic: it sets the
    /// size of somtumChilli and bounds the plate-matching loop.
    /// </summary>
    public int numBerSomtums;
    public int numBerStickRice;
    public int numberChicken;
    public int numberLab;
    public Sprite questionMarkSpriteUi;
    public Sprite nullSpriteUi;
    /// <summary>
    /// Unsorted copy of the order built in Food, from which foodSort is copied.
    /// </summary>
    public int[] foodArry;
    public GameObject[] TutorialLv8Panel;
    /// <summary>
    /// Chilli level of the plate currently claimed. ScaleUiFoodPlus uses it to enlarge the matching
    /// somtum icon rather than just the first one.
    /// </summary>
    private int GetChilli;
    /// <summary>
    /// Number of served entries counted by the latest CheckRemeaingFood call. PayMoney compares it
    /// with randomNumberFood to tell a complete order from a timed-out one.
    /// </summary>
    private int coutOrder;
    public GameObject barTimeUi;
    /// <summary>
    /// Runs once when the component starts; it needs UiFood[0] to be assigned, because both icon
    /// scales are cached from that slot and later applied to every slot.
    /// </summary>
    void Start()
    {
        board.SetActive(false);

        // Three colours for the timer bar, from green through orange to red.
        colorBarTime[0] = new Color(0f, 1f, 0f, 1f);
        colorBarTime[1] = new Color(1f, 0.7f, 0f, 1f);
        colorBarTime[2] = new Color(1f, 0f, 0f, 1f);

        // Enlarged scale = slot 0's scale × scaleFloatUi. For example, (1, 1) with 1.2 gives (1.2,
        // 1.2), and ScaleUiFoodReduce restores the original (1, 1).
        scalePlusUiFood = new Vector2(UiFood[0].transform.localScale.x * scaleFloatUi, UiFood[0].transform.localScale.y * scaleFloatUi);
        scaleOriginUiFood = new Vector2(UiFood[0].transform.localScale.x, UiFood[0].transform.localScale.y);

        // Upgrade tiers for each dish. PlayerPrefs.GetInt returns 0 for a missing key, so a fresh
        // save uses tier 0 sprites, and the values are read only once, so a later change in the
        // same scene does not reach this buyer.
        levelSomtum = PlayerPrefs.GetInt("LevelSomtumFood");
        levelStickyRice = PlayerPrefs.GetInt("LevelStickRiceFood");
        levelChicken = PlayerPrefs.GetInt("LevelChickenFood");
        levelLaab = PlayerPrefs.GetInt("LevelLabFood");
    }
    /// <summary>
    /// Per frame, moves the customer and runs the patience timer for the current stage unless the
    /// game is paused, then pushes typeAnimBuyer and typeMood to the Animator.
    /// </summary>
    void Update()
    {
        // Pressing A while at the table cuts the remaining patience to one second, so the next
        // second of countdown leads to PayMoney.
        if(Input.GetKeyDown(KeyCode.A) && stageBuyer == 2)
        {
            delayTimeWait = 1;
        }
        if (!PauseMenuGame.pauseGame)
        {
            switch (stageBuyer)
            {
                // Walking to the table at 7 units per second. The board stays hidden and serving
                // is blocked until arrival triggers SetUi.
                case 1:
                    transform.position = Vector2.MoveTowards(transform.position, transformGo[randomPositionGo].position, Time.deltaTime * 7);
                    board.SetActive(false);
                    canPlace = false;
                    break;
                case 2:
                // Outside tutorials the customer keeps moving toward the table while waiting, so
                // one that arrived slightly short still settles onto the table point.
                if (!coreGame.tutorial)
                {
                    transform.position = Vector2.MoveTowards(transform.position, transformGo[randomPositionGo].position, Time.deltaTime * 7);
                    if (delayTimeWait > 0)
                    {
                        // In rain the countdown is multiplied by coreGame.ranningEff. For example,
                        // with a factor of 1.5 a 30-second wait runs out after 20 seconds.
                        if (!coreGame.rainning)
                        {
                            delayTimeWait -= Time.deltaTime;
                        }
                        else
                        {
                            delayTimeWait -= Time.deltaTime * coreGame.ranningEff;
                        }
                        // Refreshes the fill bar and mood only while time remains; the frame that
                        // reaches zero or below goes to PayMoney instead.
                        BarTime();
                    }
                    else if (delayTimeWait <= 0)
                    {
                        // PayMoney charges for whatever was served so far and sets stageBuyer to
                        // 3, so this branch runs only once per visit.
                        PayMoney();
                    }
                }
                else if (coreGame.tutorial && coreGame.level == 15)
                {
                    if (delayTimeWait > checkTimeWait/2)
                    {
                        delayTimeWait -= Time.deltaTime;
                        BarTime();
                    }
                    else if (delayTimeWait <= 0)
                    {
                        PayMoney();
                    }
                }
                break;
                // Walking to the exit opposite the entry. Reaching it is detected in
                // OnTriggerStay2D, which sets getEnd and tries to reset.
                case 3:
                    transform.position = Vector2.MoveTowards(transform.position, transformStart[endPosition].position, Time.deltaTime * 7);
                    board.SetActive(false);
                    canPlace = false;
                    break;
                // Tutorial level 1 places the customer straight on the table point with no
                // walking; SetUi, started in RandomPositionGo, then moves the stage to 2.
                case 6:
                    transform.position = transformGo[randomPositionGo].position;
                    board.SetActive(false);
                    canPlace = false;
                    break;
                default:
                    break;
            }
            AnimBuyer.SetInteger("Type", typeAnimBuyer);
            AnimBuyer.SetInteger("Mood", typeMood);
        }
    }
    /// <summary>
    /// Prepares a new visit. It chooses typeBuyer, sets the wait and order through RandomFood,
    /// places the customer at an entry point, clears the previous visit's counters, and finally
    /// claims a table through RandomPositionGo, which sets stageBuyer to 1 (or 6).
    /// </summary>
    public void SetUpBuyer()
    {
        // Integer Random.Range excludes the upper bound, so this gives 0 or 1.
        randomStartPosition = Random.Range(0, 2);
        #region BuyerType
        int v = 0;
        if (!coreGame.tutorial)
        {
            // coreGame.numberTypeBuyers chooses the customer mix; a value other than 15, 16 or 17
            // leaves typeBuyer as it was on the previous visit.
            switch (coreGame.numberTypeBuyers)
            {
                // Mix 15 gives only ordinary customers: Random.Range(0, 14) yields 0–13.
                case 15:
                    typeBuyer = Random.Range(0, 14);
                    break;
                case 16:
                    // Mix 16 draws v in 0–11. Once the stage has run for more than 30 seconds, v =
                    // 4 gives thinking type 14 and v = 10 gives type 15, a 1-in-12 chance each;
                    // every other draw, and every draw before 30 seconds, gives an ordinary type.
                    v = Random.Range(0, 12);
                    switch (v)
                    {
                        case 0:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 1:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 2:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 3:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 4:
                            if (coreGame.timeInStage > 30)
                            {
                                typeBuyer = 14;
                                // Thinking customers start with mood 1. SetUi resets it to 0 while
                                // they think, and BarTime takes over afterwards.
                                typeMood = 1;
                            }
                            else
                            {
                                typeBuyer = Random.Range(0, 14);
                            }
                            break;
                        case 5:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 6:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 7:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 8:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 9:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 10:
                            if (coreGame.timeInStage > 30)
                            {
                                typeBuyer = 15;
                                typeMood = 1;
                            }
                            else
                            {
                                typeBuyer = Random.Range(0, 14);
                            }
                            break;
                        case 11:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        default:
                            break;
                    }
                    break;
                case 17:
                    // Mix 17 draws v in 0–12. v = 0, 5 and 8 give homeless type 16 (3 chances in
                    // 13), and v = 4 and 10 give thinking types 14 and 15 after the stage has run
                    // for 30 seconds.
                    v = Random.Range(0, 13);
                    switch (v)
                    {
                        case 0:
                            typeBuyer = 16;
                            //Check Mission Clients Homeless
                            int countHomeless0 = PlayerPrefs.GetInt("SomtumHomeless");
                            countHomeless0++;
                            PlayerPrefs.SetInt("SomtumHomeless", countHomeless0);
                            CountHomelessSomtum = PlayerPrefs.GetInt("CountHomelessSomtum");
                            CountHomelessSomtum++;
                            PlayerPrefs.SetInt("CountHomelessSomtum", CountHomelessSomtum);
                            coreGame.currentHomeless++;
                            // Once the stage's homeless quota is reached, later buyers use the mix
                            // value delayWait.Length - 1 instead of 17.
                            if (coreGame.currentHomeless >= coreGame.maxHomeless)
                            {
                                coreGame.numberTypeBuyers = coreGame.delayWait.Length - 1;
                            }
                            break;
                        case 1:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 2:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 3:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 4:
                            if (coreGame.timeInStage > 30)
                            {
                                typeBuyer = 14;
                                typeMood = 1;
                            }
                            else
                            {
                                typeBuyer = Random.Range(0, 14);
                            }
                            break;
                        case 5:
                            typeBuyer = 16;  //Check Mission Clients Homeless
                            // Same homeless bookkeeping as for v = 0.
                            int countHomeless5 = PlayerPrefs.GetInt("SomtumHomeless");
                            countHomeless5++;
                            PlayerPrefs.SetInt("SomtumHomeless", countHomeless5);
                            CountHomelessSomtum = PlayerPrefs.GetInt("CountHomelessSomtum");
                            CountHomelessSomtum++;
                            PlayerPrefs.SetInt("CountHomelessSomtum", CountHomelessSomtum);
                            coreGame.currentHomeless++;
                            if (coreGame.currentHomeless >= coreGame.maxHomeless)
                            {
                                coreGame.numberTypeBuyers = coreGame.delayWait.Length - 1;
                            }
                            break;
                        case 6:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 7:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 8:
                            typeBuyer = 16;
                            //Check Mission Clients Homeless
                            int countHomeless8 = PlayerPrefs.GetInt("SomtumHomeless");
                            countHomeless8++;
                            PlayerPrefs.SetInt("SomtumHomeless", countHomeless8);
                            CountHomelessSomtum = PlayerPrefs.GetInt("CountHomelessSomtum");
                            CountHomelessSomtum++;
                            PlayerPrefs.SetInt("CountHomelessSomtum", CountHomelessSomtum);
                            coreGame.currentHomeless++;
                            if (coreGame.currentHomeless >= coreGame.maxHomeless)
                            {
                                coreGame.numberTypeBuyers = coreGame.delayWait.Length - 1;
                            }
                            break;
                        case 9:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 10:
                            if (coreGame.timeInStage > 30)
                            {
                                typeBuyer = 15;
                                typeMood = 1;
                            }
                            else
                            {
                                typeBuyer = Random.Range(0, 14);
                            }
                            break;
                        case 11:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 12:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        else if (coreGame.tutorial)
        {
            if(coreGame.level == 8)
            {
                typeBuyer = 16;
            }
            else if(coreGame.level == 15)
            {
                typeBuyer = Random.Range(0, 14);
            }
            else
            {
                typeBuyer = 4;
            }
        }
        #endregion
        #region Dissing Order
        // Cleared before RandomFood, which can set it to 1 for the first two homeless customers.
        coutFoodBeggar = 0;
        // Each type copies its base wait from delayWait[typeBuyer] into both the remaining and the
        // full wait, sets the Animator type to typeBuyer + 1 and builds the order. Because of
        // this, delayWait needs at least 17 entries.
        switch (typeBuyer)
        {
            case 0:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 1:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 2:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 3:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 4:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 5:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 6:
                // Types 6–9 get a random wait between their base value and ten more. The full wait
                // is copied after the draw, so BarTime still starts from 100%.
                delayTimeWait = Random.Range(coreGame.delayWait[typeBuyer], coreGame.delayWait[typeBuyer] + 10);
                checkTimeWait = delayTimeWait;
                RandomFood();
                typeAnimBuyer = typeBuyer + 1;
                break;
            case 7:
                delayTimeWait = Random.Range(coreGame.delayWait[typeBuyer], coreGame.delayWait[typeBuyer] + 10);
                checkTimeWait = delayTimeWait;
                RandomFood();
                typeAnimBuyer = typeBuyer + 1;
                break;
            case 8:
                delayTimeWait = Random.Range(coreGame.delayWait[typeBuyer], coreGame.delayWait[typeBuyer] + 10);
                checkTimeWait = delayTimeWait;
                RandomFood();
                typeAnimBuyer = typeBuyer + 1;
                break;
            case 9:
                delayTimeWait = Random.Range(coreGame.delayWait[typeBuyer], coreGame.delayWait[typeBuyer] + 10);
                checkTimeWait = delayTimeWait;
                RandomFood();
                typeAnimBuyer = typeBuyer + 1;
                break;
            case 10:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 11:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 12:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 13:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 14:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 15:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 16:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            default:
                break;
        }
        #endregion
        #region Set Transform&Reset
        // The customer appears at the chosen entry point; it uses localPosition, so the entry
        // point and the customer are expected to share a parent space.
        transform.localPosition = transformStart[randomStartPosition].localPosition;
        // The exit is always the other point: entering at 0 means leaving at 1, and the reverse.
        switch (randomStartPosition)
        {
            case 0:
                endPosition = 1;
                break;
            case 1:
                endPosition = 0;
                break;
        }
        // Clears the previous visit's earnings and served counters so that PayMoney prices only
        // this visit.
        totalMoney = 0;
        somtumNo = 0;
        stickRiceNo = 0;
        chickenNo = 0;
        labNo = 0;
        xpPlus = 0;
        // getEnd and bar are declared further down. Because bar restarts at 100, tutorial levels
        // other than 15, where BarTime never runs, pay with a full bar and therefore double XP.
        getEnd = 0;
        // Points the shared popup back at this customer and marks it as not collected, so
        // CheckResetBuyer waits for a fresh pickup.
        moneyObj.buyerSomtum = gameObject.GetComponent<BuyerSomtum>();
        moneyObj.stageMoney = 0;
        bar = 100;
        #endregion
        
        // Called last, because it sets stageBuyer to 1, which starts the walk in Update.
        RandomPositionGo();
    }
    /// <summary>
    /// Picks a table index 0–3, fixed per level in several tutorials, and retries by recursion
    /// until it finds one whose positionCan flag is true. It must therefore be called only while
    /// such a table is free, including the fixed table in the tutorials that use one.
    /// </summary>
    void RandomPositionGo()
    {
        // Level 8 is handled separately, because its tutorial sends the homeless customer to table
        // 2.
        if (coreGame.level != 8)
        {
            if (coreGame.tutorial)
            {
                if (coreGame.level == 1)
                {
                    randomPositionGo = 2;
                }
                else if (coreGame.level == 15 || coreGame.level == 20)
                {
                    randomPositionGo = 1;
                }
                else if (coreGame.level == 2)
                {
                    randomPositionGo = 0;
                }
                else if (coreGame.level == 6)
                {
                    randomPositionGo = 3;
                }
                else
                {
                    // Random.Range(0, 4) yields 0–3, one of the four tables.
                    randomPositionGo = Random.Range(0, 4);    //0-3 Table Buyer
                }
            }
            else
            {
                randomPositionGo = Random.Range(0, 4);    //0-3 Table Buyer
            }
        }
        else
        {
            if(coreGame.tutorial)
            {
                randomPositionGo = 2;
            }
            else
            {
                randomPositionGo = Random.Range(0, 4);    //0-3 Table Buyer
            }
        }


        // The chosen table is taken, so the method draws again. In a tutorial with a fixed table,
        // the same index comes back each time.
        if (!coreGame.positionCan[randomPositionGo])
        {
            RandomPositionGo();
        }
        else
        {
            // Claims the table before walking, so buyers set up after this one cannot pick it.
            // CheckResetBuyer sets the flag back to true.
            coreGame.positionCan[randomPositionGo] = false;
            stageBuyer = 1;
            // Tutorial level 1 skips the walk: stage 6 pins the customer to the table, and the
            // order appears after SetUi's short delay.
            if(coreGame.tutorial && coreGame.level == 1)
            {
                stageBuyer = 6;
                StartCoroutine(SetUi());
            }
        }
    }
    /// <summary>
    /// Builds the order for ordinary play from coreGame.foodType: type 1 is somtum only, while
    /// types 2–4 ask the shared PatternOderSomtum for a pattern with more dishes. Each item adds to
    /// the stage's running totals, and the result is copied into a fresh foodSort.
    /// </summary>
    void Food()
    {
        numBerSomtums = 0;
        numBerStickRice = 0;
        numberChicken = 0;
        numberLab = 0;
        int som = 0;
        // Clears the served count from any earlier call, so PayMoney's complete-order check counts
        // only this visit.
        coutOrder = 0;
        switch (coreGame.foodType)
        {
            case 1:
                switch (coreGame.level)
                {
                    // At level 3, while the shared limit is 2, each order gets one or two somtums
                    // at random.
                    case 3:
                        if (coreGame.numberFoodlimit == 2)
                        {
                            randomNumberFood = Random.Range(1, 3);
                            switch(randomNumberFood)
                            {
                                case 2:
                                    // Drawing 2 lowers the shared limit to 1. After that this
                                    // branch is no longer taken, and every later level-3 order has
                                    // a single somtum.
                                    coreGame.numberFoodlimit = 1;
                                    break;
                            }
                        }
                        else
                        {
                            randomNumberFood = coreGame.numberFoodlimit;
                        }
                        break;
                    default:
                        randomNumberFood = coreGame.numberFoodlimit;
                        break;
                }
                foodArry = new int[randomNumberFood];
                // Somtum-only orders: every entry is code 1, and each one adds to the stage's
                // currentSomtum total.
                for (int i = 0; i < randomNumberFood; i++)
                {
                    som = 1;
                    foodArry[i] = som;
                    numBerSomtums++;
                    coreGame.currentSomtum += 1;
                }
                break;
            case 2:
                // PatternTwo fills pattern.noFood and pattern.order. Codes 1 and 2 are counted
                // here, and any other code is copied into the order without being counted.
                pattern.PatternTwo();
                randomNumberFood = pattern.noFood;
                foodArry = new int[randomNumberFood];
                for (int i = 0; i < randomNumberFood; i++)
                {
                    foodArry[i] = pattern.order[i];
                    switch (foodArry[i])
                    {
                        case 1:
                            numBerSomtums++;
                            coreGame.currentSomtum += 1;
                            break;
                        case 2:
                            numBerStickRice++;
                            coreGame.currentStickRice += 1;
                            break;
                        default:
                            break;
                    }
                }
                break;
            case 3:
                // Same as the two-dish case, but chicken (code 3) is also counted.
                pattern.PatternTree();
                randomNumberFood = pattern.noFood;
                foodArry = new int[randomNumberFood];
                for (int i = 0; i < randomNumberFood; i++)
                {
                    foodArry[i] = pattern.order[i];
                    switch (foodArry[i])
                    {
                        case 1:
                            numBerSomtums++;
                            coreGame.currentSomtum += 1;
                            break;
                        case 2:
                            numBerStickRice++;
                            coreGame.currentStickRice += 1;
                            break;
                        case 3:
                            numberChicken++;
                            coreGame.currentChicken +=1;
                            break;
                        default:
                            break;
                    }
                }
                break;
            case 4:
                // Same again with all four dishes; laab is code 4.
                pattern.PatternFour();
                randomNumberFood = pattern.noFood;
                foodArry = new int[randomNumberFood];
                for (int i = 0; i < randomNumberFood; i++)
                {
                    foodArry[i] = pattern.order[i];
                    switch (foodArry[i])
                    {
                        case 1:
                            numBerSomtums++;
                            coreGame.currentSomtum += 1;
                            break;
                        case 2:
                            numBerStickRice++;
                            coreGame.currentStickRice += 1;
                            break;
                        case 3:
                            numberChicken++;
                            coreGame.currentChicken += 1;
                            break;
                        case 4:
                            numberLab++;
                            coreGame.currentLab++;
                            break;
                        default:
                            break;
                    }
                }
                break;
            default:
                break;
        }
        // foodSort is rebuilt here, so ordinary orders never carry entries over from an earlier
        // visit.
        foodSort = new List<int>(randomNumberFood);
        for (int i = 0; i < randomNumberFood; i++)
        {
            foodSort.Add(foodArry[i]);
        }
    }
    /// <summary>
    /// Builds the order for the chosen type. Ordinary and thinking types go through Food or a fixed
    /// tutorial order, then foodSort is sorted and each somtum gets a chilli level; homeless type
    /// 16 only sets how many gift slots to show.
    /// </summary>
    void RandomFood()
    {
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
                // Ordinary types outside tutorials get a generated order; in tutorials the order
                // below is fixed by level.
                if (!coreGame.tutorial)
                {
                    Food();
                }
                else if (coreGame.tutorial)
                {
                    numBerSomtums = 0;
                    if (coreGame.level != 15)
                    {
                        // Fixed one-item tutorial orders are appended to foodSort rather than
                        // replacing it. They rely on CheckResetBuyer having cleared the list after
                        // the previous visit.
                        switch (coreGame.level)
                        {
                            case 1:
                                // Only the level 1 order counts a somtum, so it is the only fixed
                                // order that gets a chilli entry below.
                                randomNumberFood = 1;
                                foodSort.Add(1);
                                numBerSomtums++;
                                coreGame.currentSomtum++;
                                break;
                            case 2:
                                randomNumberFood = 1;
                                foodSort.Add(2);
                                coreGame.currentStickRice++;
                                break;
                            case 6:
                                randomNumberFood = 1;
                                foodSort.Add(3);
                                coreGame.currentChicken++;
                                break;
                            case 20:
                                randomNumberFood = 1;
                                foodSort.Add(4);
                                coreGame.currentLab++;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        print("G");
                        // Tutorial level 15 always orders two somtums, which get random chilli
                        // levels below.
                        randomNumberFood = 2;
                        foodSort.Add(1);
                        foodSort.Add(1);
                        numBerSomtums +=2;
                        coreGame.currentSomtum += 2;
                    }
                }
                // Sorting puts somtums first, which keeps somtumChilli aligned with foodSort. For
                // example, an order [2, 1, 3, 1] becomes [1, 1, 2, 3], and somtumChilli has two
                // entries for slots 0 and 1.
                foodSort.Sort();
                // A new array each visit, sized by the somtum count; an order with no somtum gets
                // an empty array.
                somtumChilli = new int[numBerSomtums];
                if (numBerSomtums > 0)
                {
                    if (!coreGame.tutorial)
                    {
                        for (int j = 0; j < numBerSomtums; j++)
                        {
                            // Integer Random.Range excludes the upper bound, so the + 1 makes
                            // maxChilli reachable: chilli levels run from 1 to maxChilli. SetUi
                            // has sprites only for levels 1–5.
                            somtumChilli[j] = Random.Range(1, CoreGameManager.maxChilli + 1);
                        }
                    }
                    else if (coreGame.tutorial)
                    {
                        if(coreGame.level != 15)
                        {
                            // The level 1 tutorial always asks for chilli level 1.
                            somtumChilli[0] = 1;
                        }
                        else
                        {
                            for (int j = 0; j < numBerSomtums; j++)
                            {
                                somtumChilli[j] = Random.Range(1, CoreGameManager.maxChilli + 1);
                            }
                        }
                    }
                }
                break;
            // Thinking types always use a generated order, even in a tutorial.
            case 14:
                Food();
                foodSort.Sort();
                somtumChilli = new int[numBerSomtums];
                if (numBerSomtums > 0)
                {
                    for (int j = 0; j < numBerSomtums; j++)
                    {
                        somtumChilli[j] = Random.Range(1, CoreGameManager.maxChilli + 1);
                    }
                }
                break;
            case 15:
                Food();
                foodSort.Sort();
                somtumChilli = new int[numBerSomtums];
                if (numBerSomtums > 0)
                {
                    for (int j = 0; j < numBerSomtums; j++)
                    {
                        somtumChilli[j] = Random.Range(1, CoreGameManager.maxChilli + 1);
                    }
                }
                break;
            // A homeless customer has no order. It gets one gift slot per unit of the stage's food
            // limit, and foodSort and somtumChilli are left as they are.
            case 16:
                Debug.Log("Homeless " + PlayerPrefs.GetInt("CountHomelessSomtum").ToString());
                randomNumberFood = coreGame.numberFoodlimit;
                // For the first and second homeless customers ever, only two slots are shown and
                // one gift counts as already given, which lowers the number of items needed in
                // CheckRemeaingFood.
                if(PlayerPrefs.GetInt("CountHomelessSomtum") == 1|| PlayerPrefs.GetInt("CountHomelessSomtum") == 2)
                {
                    randomNumberFood = 2;
                    coutFoodBeggar = 1;
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// On reaching its own table while walking, arms the order sound and starts SetUi, which shows
    /// the board after a short delay.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject == transformGo[randomPositionGo].gameObject && stageBuyer == 1)
        {
            CanPlayAudioOrder_Bool = true;
            StartCoroutine("SetUi");            
        }
    }
    /// <summary>
    /// While overlapping other colliders, this finishes the arrival, detects the exit, and lets
    /// dragged items claim this customer so that PlaceFood knows which order slot they fill.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject == transformGo[randomPositionGo].gameObject && stageBuyer == 1)
        {
            // Repeats the start on each stay step while stageBuyer is still 1, that is, during
            // SetUi's 0.2-second delay; the audio flag is cleared by the first run, so the order
            // sound plays once.
            StartCoroutine("SetUi");
        }
        #region End Path
        // Reaching the exit marks the walk as done. The reset is attempted on every stay step, so
        // a customer whose money is still uncollected resets as soon as moneyObj.stageMoney
        // becomes 1.
        if (other.gameObject == transformStart[endPosition].gameObject && stageBuyer == 3)
        {
            getEnd = 1;
            CheckResetBuyer();
        }
        #endregion
        #region Get Somtum
        // A somtum plate is only considered while the order is showing and canPlace allows
        // serving.
        if (other.gameObject.tag == "PlateSomtum" && canPlace)
        {
            switch(stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        // Only the first numBerSomtums slots are searched, because sorting put
                        // every somtum there.
                        for (int i = 0; i < numBerSomtums; i++)
                        {
                            // The plate must be the somtum the customer wants: same chilli level,
                            // filled (haveSomtum 1) and currently being dragged. Served slots hold
                            // 0, so they never match again.
                            if (foodSort[i] == 1 && other.gameObject.GetComponent<PlateSomtum>().chilli == somtumChilli[i] && other.gameObject.GetComponent<PlateSomtum>().haveSomtum == 1 && other.gameObject.GetComponent<PlateSomtum>().drag)
                            {
                                GetChilli = other.gameObject.GetComponent<PlateSomtum>().chilli;
                                // An unclaimed plate is claimed here; a plate already claimed by
                                // any customer is ignored, so one plate cannot serve two
                                // customers.
                                if (other.gameObject.GetComponent<PlateSomtum>().buyer == null)
                                {
                                    other.gameObject.GetComponent<PlateSomtum>().buyer = gameObject;
                                    other.gameObject.GetComponent<PlateSomtum>().canPlace = true;
                                    // GetChilli was set just above, so the enlarged icon is the
                                    // somtum with that chilli rather than the first somtum slot.
                                    ScaleUiFoodPlus(1);
                                    getFood = i;
                                    // Setting the index past the end stops the search after the
                                    // first match.
                                    i = randomNumberFood;
                                }
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {    // Homeless
                        // A homeless customer takes at most one somtum, and any chilli level other
                        // than 0 is accepted.
                        if (somtumNo < 1)
                        {
                            if (other.gameObject.GetComponent<PlateSomtum>().chilli != 0 && other.gameObject.GetComponent<PlateSomtum>().haveSomtum == 1 && other.gameObject.GetComponent<PlateSomtum>().drag
                                && other.gameObject.GetComponent<PlateSomtum>().buyer == null)
                            {
                                other.gameObject.GetComponent<PlateSomtum>().buyer = gameObject;
                                other.gameObject.GetComponent<PlateSomtum>().canPlace = true;
                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region Get StickRice
        // Sticky rice has no state check here: any unclaimed rice matches the first unserved rice
        // slot.
        if (other.gameObject.tag == "StickRice" && canPlace)
        {
            switch(stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            if (foodSort[i] == 2 && other.gameObject.GetComponent<StickRice>().buyers == null)
                            {
                                other.gameObject.GetComponent<StickRice>().buyers = gameObject.GetComponent<BuyerSomtum>();
                                other.gameObject.GetComponent<StickRice>().canPlace = true;
                                ScaleUiFoodPlus(2);
                                getFood = i;
                                i = randomNumberFood;
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        // A homeless customer takes at most one sticky rice. The next gift icon is
                        // enlarged even if another customer has already claimed the rice.
                        if (stickRiceNo < 1)
                        {
                            if (other.gameObject.GetComponent<StickRice>().buyers == null)
                            {
                                other.gameObject.GetComponent<StickRice>().buyers = gameObject.GetComponent<BuyerSomtum>();
                                other.gameObject.GetComponent<StickRice>().canPlace = true;
                            }
                            ScaleFoodHomeless();
                        }
                    }
                    break;
            }
        }
        #endregion
        #region Get Chicken
        if (other.gameObject.tag == "Chicken" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // Only chicken in state 1 can be served. The chicken is marked
                            // placeable on every matching slot before the claim check.
                            if (foodSort[i] == 3 && other.gameObject.GetComponent<Chicken>().state == 1)
                            {
                                other.gameObject.GetComponent<Chicken>().canPlaceBuyer = true;
                                if (other.gameObject.GetComponent<Chicken>().buyers == null)
                                {
                                    other.gameObject.GetComponent<Chicken>().buyers = gameObject.GetComponent<BuyerSomtum>();
                                    ScaleUiFoodPlus(3);
                                    getFood = i;
                                    i = randomNumberFood;
                                }
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        // A homeless customer takes at most one chicken, and the next gift icon is
                        // enlarged once the chicken is in state 1.
                        if (chickenNo < 1)
                        {
                            if (other.gameObject.GetComponent<Chicken>().state == 1)
                            {
                                other.gameObject.GetComponent<Chicken>().canPlaceBuyer = true;
                                if (other.gameObject.GetComponent<Chicken>().buyers == null)
                                {
                                    other.gameObject.GetComponent<Chicken>().buyers = gameObject.GetComponent<BuyerSomtum>();
                                }

                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
            }

        }
        #endregion
        #region Get Laab
        if (other.gameObject.tag == "BowlLaab" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // A laab bowl must be filled (haveLaab not 0), being dragged and
                            // unclaimed.
                            if (foodSort[i] == 4 && other.gameObject.GetComponent<BowlLaab>().haveLaab != 0 && other.gameObject.GetComponent<BowlLaab>().drag
                                && other.gameObject.GetComponent<BowlLaab>().buyer == null && other.gameObject.GetComponent<BowlLaab>().drag)
                            {
                                other.gameObject.GetComponent<BowlLaab>().buyer = gameObject;
                                other.gameObject.GetComponent<BowlLaab>().canPlace = true;
                                ScaleUiFoodPlus(4);
                                getFood = i;
                                i = randomNumberFood;
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        // A homeless customer takes at most one laab bowl, whatever it contains,
                        // as long as it is dragged and unclaimed.
                        if (labNo < 1)
                        {
                            if (other.gameObject.GetComponent<BowlLaab>().buyer == null && other.gameObject.GetComponent<BowlLaab>().drag)
                            {
                                other.gameObject.GetComponent<BowlLaab>().buyer = gameObject;
                                other.gameObject.GetComponent<BowlLaab>().canPlace = true;
                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
            }

        }
        #endregion
        #region Drink Water
        // Water is accepted in stage 2 without checking canPlace, so it also reaches thinking
        // customers before their order appears.
        if (other.gameObject.tag == "GlassWater")
        {
            switch (stageBuyer)
            {
                case 2:
                    other.gameObject.GetComponent<GlassWaterSomtum>().canPlace = true;
                    if (other.gameObject.GetComponent<GlassWaterSomtum>().buyers == null)
                    {
                        other.gameObject.GetComponent<GlassWaterSomtum>().buyers = gameObject.GetComponent<BuyerSomtum>();
                    }
                    if (typeBuyer >= 16)
                    {
                        ScaleFoodHomeless();
                    }
                    break;
            }

        }
        #endregion
    }
    /// <summary>
    /// Enlarges the first gift slot that still shows an icon. Gifts are filled from slot 0 and used
    /// up from slot 0, so this is always the next gift to be consumed.
    /// </summary>
    void ScaleFoodHomeless()
    {
        if (UiFood[0].sprite != nullSpriteUi)
        {
            UiFood[0].transform.localScale = scalePlusUiFood;
        }
        else if (UiFood[1].sprite != nullSpriteUi)
        {
            UiFood[1].transform.localScale = scalePlusUiFood;
        }
        else if (UiFood[2].sprite != nullSpriteUi)
        {
            UiFood[2].transform.localScale = scalePlusUiFood;
        }
        else if (UiFood[3].sprite != nullSpriteUi)
        {
            UiFood[3].transform.localScale = scalePlusUiFood;
        }
    }
    /// <summary>
    /// Undoes the claims made in OnTriggerStay2D when an item moves away and restores every order
    /// icon to its normal scale.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        #region Get Somtum
        // Plates and laab bowls are released only if they name some buyer; sticky rice, chicken
        // and water are released on any exit.
        if (other.gameObject.tag == "PlateSomtum" && other.gameObject.GetComponent<PlateSomtum>().buyer != null)
        {
            other.gameObject.GetComponent<PlateSomtum>().canPlace = false;
            other.gameObject.GetComponent<PlateSomtum>().buyer = null;
            // Clears the remembered chilli and slot, so PlaceFood after a release would target
            // slot 0.
            GetChilli = 0;
            getFood = 0;
            ScaleUiFoodReduce();
        }
        #endregion
        #region Get StickRice
        if (other.gameObject.tag == "StickRice")
        {
            other.gameObject.GetComponent<StickRice>().canPlace = false;
            other.gameObject.GetComponent<StickRice>().buyers = null;
            ScaleUiFoodReduce();
            getFood = 0;
        }
        #endregion
        #region Get Chicken
        if (other.gameObject.tag == "Chicken")
        {
            other.gameObject.GetComponent<Chicken>().canPlaceBuyer = false;
            other.gameObject.GetComponent<Chicken>().buyers = null;
            ScaleUiFoodReduce();
            getFood = 0;
        }
        #endregion
        #region Get Laab
        if (other.gameObject.tag == "BowlLaab" && other.gameObject.GetComponent<BowlLaab>().buyer != null)
        {
            other.gameObject.GetComponent<BowlLaab>().canPlace = false;
            other.gameObject.GetComponent<BowlLaab>().buyer = null;
            ScaleUiFoodReduce();
            getFood = 0;
        }
        #endregion
        #region Drink Water
        if (other.gameObject.tag == "GlassWater")
        {
            other.gameObject.GetComponent<GlassWaterSomtum>().canPlace = false;
            other.gameObject.GetComponent<GlassWaterSomtum>().buyers = null;
            ScaleUiFoodReduce();
        }
        #endregion
    }
    /// <summary>
    /// Shows the order board. After a 0.2-second delay it moves the customer to stage 2 and fills
    /// the four icons from foodSort and somtumChilli, or from the gift sprites for a homeless
    /// customer. Thinking types first show question marks for five seconds.
    /// </summary>
    IEnumerator SetUi()
    {
        // While this delay runs, stageBuyer is still 1, so OnTriggerStay2D may start further
        // copies of this coroutine.
        yield return new WaitForSeconds(0.2f);
        stageBuyer = 2;
        board.SetActive(true);
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
                if (CanPlayAudioOrder_Bool)
                {
                    SomtumSoundManager.Instance.PlaysoundFX(CustomerOrder_Audio, 1f);
                    CanPlayAudioOrder_Bool = false;
                }

                // Serving opens before the icons are drawn; nothing in between can yield, so no
                // item can be handed over before the icons exist.
                canPlace = true;
                
                for (int i = 0; i < randomNumberFood; i++)
                {
                    
                    switch (foodSort[i])
                    {
                        case 1:
                            // The somtum sprite comes from the upgrade tier's array at index
                            // chilli − 1. For example, tier 2 with chilli 3 shows
                            // somtumSpUiTwo[2], and a chilli above 5 leaves the slot's old sprite
                            // in place.
                            switch (levelSomtum)
                            {
                                case 0:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[4];
                                    }
                                    break;
                                case 1:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[4];
                                    }
                                    break;
                                case 2:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[4];
                                    }
                                    break;
                                case 3:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[4];
                                    }
                                    break;
                            }
                            break;
                        case 2:
                            // Side dishes use the sprite for their dish's upgrade level, so each
                            // array needs an entry for every level that can be saved.
                            UiFood[i].sprite = stickRiceSpriteUi[levelStickyRice];
                            break;
                        case 3:
                            UiFood[i].sprite = chickenSpriteUi[levelChicken];
                            break;
                        case 4:
                            UiFood[i].sprite = LaabSpriteUi[levelLaab];
                            break;
                        default:
                            break;
                    }
                }
                // Slots beyond the order are blanked. For example, a 2-item order blanks slots 2
                // and 3.
                if (randomNumberFood < 4)
                {
                    for (int j = randomNumberFood; j <= UiFood.Length - 1; j++)
                    {
                        UiFood[j].sprite = nullSpriteUi;
                    }
                }
                // Spaces the used slots evenly around the board's centre: one item sits at y 0,
                // two at ±1, three at 1.33, 0 and −1.33, and four between 1.8 and −1.8. Every slot
                // takes its x from slot 0, so the icons form one column.
                switch (randomNumberFood)
                {
                    case 1:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0);
                        break;
                    case 2:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1);
                        break;
                    case 3:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.33f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.33f);
                        break;
                    case 4:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.8f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.58f);
                        UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.8f);
                        break;
                    default:
                        break;
                }
                
                break;
            case 14:
            case 15:
                // Thinking customers cannot be served yet: mood goes back to 0 and all four slots
                // show question marks in the 4-item layout.
                typeMood = 0;
                canPlace = false;
                for (int i = 0; i < 4; i++)
                {
                    UiFood[i].sprite = questionMarkSpriteUi;
                }
                UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.8f);
                UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.58f);
                UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.8f);

                if (CanPlayAudioOrder_Bool)
                {
                    SomtumSoundManager.Instance.PlaysoundFX(FarangThink_Audio, 1f);
                    CanPlayAudioOrder_Bool = false;
                }

                // The patience countdown in Update keeps running during these five seconds, but
                // BarTime leaves the mood alone until canPlace is set below.
                yield return new WaitForSeconds(5f);

                // canPlace is still false unless water or another path set it during the wait, in
                // which case the end-of-thinking sound is skipped.
                if(canPlace == false){
                    SomtumSoundManager.Instance.PlaysoundFX(FarangThinkEnd_Audio, 1f);
                }
                canPlace = true;

                // Same icon filling as for ordinary customers, now that the order is revealed.
                for (int i = 0; i < randomNumberFood; i++)
                {

                    switch (foodSort[i])
                    {
                        case 1:
                            switch (levelSomtum)
                            {
                                case 0:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiZero[4];
                                    }
                                    break;
                                case 1:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiOne[4];
                                    }
                                    break;
                                case 2:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiTwo[4];
                                    }
                                    break;
                                case 3:
                                    if (somtumChilli[i] == 1)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[0];
                                    }
                                    else if (somtumChilli[i] == 2)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[1];
                                    }
                                    else if (somtumChilli[i] == 3)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[2];
                                    }
                                    else if (somtumChilli[i] == 4)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[3];
                                    }
                                    else if (somtumChilli[i] == 5)
                                    {
                                        UiFood[i].sprite = somtumSpUiTree[4];
                                    }
                                    break;
                            }
                            break;
                        case 2:
                            UiFood[i].sprite = stickRiceSpriteUi[levelStickyRice];
                            break;
                        case 3:
                            UiFood[i].sprite = chickenSpriteUi[levelChicken];
                            break;
                        case 4:
                            UiFood[i].sprite = LaabSpriteUi[levelLaab];
                            break;
                        default:
                            break;
                    }
                }
                if (randomNumberFood < 4)
                {
                    for (int j = randomNumberFood; j <= UiFood.Length - 1; j++)
                    {
                        UiFood[j].sprite = nullSpriteUi;
                    }
                }
                switch (randomNumberFood)
                {
                    case 1:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0);
                        break;
                    case 2:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1);
                        break;
                    case 3:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.33f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.33f);
                        break;
                    case 4:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.8f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.58f);
                        UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.8f);
                        break;
                    default:
                        break;
                }

                break;
            case 16:
                if (CanPlayAudioOrder_Bool)
                {
                    SomtumSoundManager.Instance.PlaysoundFX(CustomerOrder_Audio, 1f);
                    CanPlayAudioOrder_Bool = false;
                }

                //Homeless
                canPlace = true;
                for (int i = 0; i < UiFood.Length; i++)
                {
                    UiFood[i].sprite = nullSpriteUi;
                }
                for (int i = 0; i < randomNumberFood; i++)
                {
                    UiFood[i].sprite = giveSpriteUi[i];
                }
                switch (randomNumberFood)
                {
                    case 1:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0);
                        break;
                    case 2:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1);
                        break;
                    case 3:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.33f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.33f);
                        break;
                    case 4:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.8f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.58f);
                        UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.8f);
                        break;
                    default:
                        break;
                }
                
                break;
            default:
                break;
        }
        yield return null;
    }
    /// <summary>
    /// Enlarges the order icon for the hovering item: the first unserved slot of that dish, or for
    /// somtum the first slot whose chilli equals GetChilli. Served slots hold 0, so they never grow
    /// again.
    /// </summary>
    public void ScaleUiFoodPlus(int foodTpye)
    {
        switch (foodTpye)
        {
            case 1:
                for (int i = 0; i < randomNumberFood; i++)
                {
                    if (foodSort[i] == 1 && somtumChilli[i] == GetChilli)
                    {
                        UiFood[i].transform.localScale = scalePlusUiFood;
                        i = randomNumberFood;
                    }
                }
                break;
            case 2:
                for (int i = 0; i < randomNumberFood; i++)
                {
                    if (foodSort[i] == 2)
                    {
                        UiFood[i].transform.localScale = scalePlusUiFood;
                        i = randomNumberFood;
                    }
                }
                break;
            case 3:
                for (int i = 0; i < randomNumberFood; i++)
                {
                    if (foodSort[i] == 3)
                    {
                        UiFood[i].transform.localScale = scalePlusUiFood;
                        i = randomNumberFood;
                    }
                }
                break;
            case 4:
                for (int i = 0; i < randomNumberFood; i++)
                {
                    if (foodSort[i] == 4)
                    {
                        UiFood[i].transform.localScale = scalePlusUiFood;
                        i = randomNumberFood;
                    }
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Restores only the slots in use by the current order; extra slots are blank anyway.
    /// </summary>
    public void ScaleUiFoodReduce()
    {
        for (int i = 0; i < randomNumberFood; i++)
        {
            UiFood[i].transform.localScale = scaleOriginUiFood;
        }
    }
    /// <summary>
    /// Hands over the item claimed through the triggers. Callers pass 1–4 for the dish codes and 5
    /// for water, and the method relies on getFood pointing at the claimed slot. Each served dish
    /// adds five seconds of patience up to the full wait and may complete the order.
    /// </summary>
    public void PlaceFood(int foodTpye)
    {
        // Shrinks the enlarged icon first, because the served slot's sprite is about to be
        // blanked.
        ScaleUiFoodReduce();
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                switch (foodTpye)
                {
                    case 1:
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound
                        // The loop body runs once, since it moves i past the end; an order with no
                        // items skips it entirely.
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // Marks the slot as served without removing it, which keeps the slot
                            // indices aligned with UiFood and somtumChilli.
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;
                            i = randomNumberFood;
                            somtumNo++;
                            // Serving adds five seconds, capped at the full wait. For example,
                            // with a 30-second full wait, 27 seconds left becomes 32 and is cut
                            // back to 30.
                            delayTimeWait += 5;
                            if(delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            // Checked after each dish, so the last item served triggers payment
                            // immediately.
                            CheckRemeaingFood();
                        }
                        break;
                    case 2:
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;
                            i = randomNumberFood;
                            stickRiceNo++;
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                        }
                        break;
                    case 3:
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;
                            i = randomNumberFood;
                            chickenNo++;
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                        }
                        break;
                    case 4:
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;
                            i = randomNumberFood;
                            labNo++;
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                        }
                        break;
                    // Water refills patience by the game-wide amount, capped the same way, and
                    // leaves the order unchanged.
                    case 5:
                        SomtumSoundManager.Instance.PlaysoundCustomerDrinkWater();  //Drink water
                        delayTimeWait += CoreGameManager.waterPlusTime;
                        if (delayTimeWait > checkTimeWait)
                        {
                            delayTimeWait = checkTimeWait;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 16:
                // In the homeless tutorial, the first gift moves the tutorial counter on from 0 to
                // 1; it is found through the object named CounterCoreGame.
                if(coreGame.level == 8 && coreGame.tutorial)
                {
                    CoreTutorialSomtum good = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
                    if(good.countTutorial == 0)
                    {
                        good.countTutorial++;
                    }
                }

                // Each hand-over, water included, counts as one gift, up to four.
                if (coutFoodBeggar < 4)
                {
                    coutFoodBeggar++;
                }
                // A gift adds only half a second of patience, within the same cap.
                delayTimeWait += 0.5f;
                if (delayTimeWait > checkTimeWait)
                {
                    delayTimeWait = checkTimeWait;
                }
                switch (foodTpye)
                {
                    case 1:
                        somtumNo++;
                        // Each gift blanks the next gift icon in order, so the icons left show how
                        // many gifts remain.
                        PlaceFoodHomeless();
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound
                        
                        // The tutorial hint panels for a dish are hidden once that dish has been
                        // given.
                        if(coreGame.level == 8 && coreGame.tutorial)
                        {
                            TutorialLv8Panel[0].SetActive(false);
                            TutorialLv8Panel[1].SetActive(false);
                        }
                        break;
                    case 2:
                        stickRiceNo++;
                        PlaceFoodHomeless();
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound

                        if (coreGame.level == 8 && coreGame.tutorial)
                        {
                            TutorialLv8Panel[2].SetActive(false);
                            TutorialLv8Panel[3].SetActive(false);
                        }
                        break;
                    case 3:
                        chickenNo++;
                        PlaceFoodHomeless();
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound

                        if (coreGame.level == 8 && coreGame.tutorial)
                        {
                            TutorialLv8Panel[4].SetActive(false);
                            TutorialLv8Panel[5].SetActive(false);
                        }
                        break;
                    case 4:
                        labNo++;
                        PlaceFoodHomeless();
                        SomtumSoundManager.Instance.PlaysoundCustomerServe();  //serve sound
                        break;
                    case 5:
                        SomtumSoundManager.Instance.PlaysoundCustomerDrinkWater();   //DrinkWater
                        PlaceFoodHomeless();
                        delayTimeWait += CoreGameManager.waterPlusTime;
                        if (delayTimeWait > checkTimeWait)
                        {
                            delayTimeWait = checkTimeWait;
                        }
                        break;
                    default:
                        break;
                }
                // Checked after every hand-over, so the gift that reaches the needed count pays
                // immediately.
                CheckRemeaingFood();
                break;
        }
    }
    /// <summary>
    /// Clears the first slot that still shows a gift icon, consuming gift icons from slot 0
    /// downward.
    /// </summary>
    void PlaceFoodHomeless()
    {
        if (UiFood[0].sprite != nullSpriteUi)
        {
            UiFood[0].sprite = nullSpriteUi;
        }
        else if (UiFood[1].sprite != nullSpriteUi)
        {
            UiFood[1].sprite = nullSpriteUi;
        }
        else if (UiFood[2].sprite != nullSpriteUi)
        {
            UiFood[2].sprite = nullSpriteUi;
        }
        else if (UiFood[3].sprite != nullSpriteUi)
        {
            UiFood[3].sprite = nullSpriteUi;
        }
    }
    /// <summary>
    /// Decides whether the visit is complete. Ordinary and thinking customers finish when every
    /// foodSort entry is 0, and homeless customers finish once enough gifts have been given.
    /// </summary>
    void CheckRemeaingFood()
    {
        int countRenemg = 0;
        coutOrder = 0;
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                // Counts served slots into coutOrder, which PayMoney later compares with the order
                // size.
                for (int i = 0; i < randomNumberFood; i++)
                {
                    if (foodSort[i] == 0)
                    {
                        countRenemg++;
                        coutOrder++;
                    }
                }
                // Payment happens only when the served count equals the order size. For example,
                // an order of 3 with foodSort [0, 0, 0] pays, while [0, 2, 0] waits.
                if (countRenemg == randomNumberFood)
                {
                    PayMoney();
                }
                break;
            case 16:
                // With a stage food limit below 4, the homeless customer finishes when the gift
                // count reaches the limit. For example, limit 3 pays after three gifts, or after
                // two for the first two homeless customers ever, whose count starts at 1.
                if (coreGame.numberFoodlimit < 4)
                {
                    if (coutFoodBeggar >= coreGame.numberFoodlimit)
                    {
                        PayMoney();
                    }
                }
                else
                {
                    // With a limit of 4, the first two homeless customers finish at 3, which is
                    // the starting 1 plus the two gift slots shown; all other homeless customers
                    // need 4.
                    if (PlayerPrefs.GetInt("CountHomelessSomtum") == 1 || PlayerPrefs.GetInt("CountHomelessSomtum") == 2)
                    {
                        if (coutFoodBeggar >= coreGame.numberFoodlimit - 1)
                        {
                            PayMoney();
                        }
                    }
                    else
                    {
                        if (coutFoodBeggar >= coreGame.numberFoodlimit)
                        {
                            PayMoney();
                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Prices the served counters. For example, 2 somtum and 1 sticky rice give 2 × priceSomtum +
    /// priceStickRice, and 3 XP before the patience multiplier.
    /// </summary>
    void CaculateMoney()
    {
        int somtumMoney = somtumNo * CoreGameManager.priceSomtum;
        int stickMoney = stickRiceNo * CoreGameManager.priceStickRice;
        int chickenMoney = chickenNo * CoreGameManager.priceChicken;
        int labMoney = labNo * CoreGameManager.priceLab;
        totalMoney = somtumMoney + stickMoney + chickenMoney + labMoney;
        xpPlus = somtumNo + stickRiceNo + chickenNo + labNo;
    }
    void CaculateSpecial()
    {
        switch (coutFoodBeggar)
        {
            case 1:
                xpPlus = 5;
                totalMoney = 0;
                break;
            case 2:
                xpPlus = 10;
                totalMoney = 0;
                break;
            case 3:
                xpPlus = 10;
                totalMoney = 1;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Ends the visit by setting stageBuyer to 3, which starts the walk out, and fills the shared
    /// popup with money or a gift and XP. It also advances persistent and per-stage mission
    /// counters. It runs when the order completes or when patience runs out.
    /// </summary>
    void PayMoney()
    {
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                // A timed-out order is charged only for what was served, so a customer served
                // nothing has totalMoney 0.
                CaculateMoney();
                stageBuyer = 3;

                #region MoneyPing
                // The money popup appears only for a positive amount, just above the customer's
                // table, and the visit's missions count only then.
                if (totalMoney > 0)
                {
                    moneyObj.transform.position = new Vector3(transformGo[randomPositionGo].position.x, transformGo[randomPositionGo].position.y + 0.1f, transformGo[randomPositionGo].position.z);
                    moneyObj.gold = false;
                    moneyObj.moneyInt = totalMoney;
                    moneyObj.CommantSpriteMoney();

                    #region MissionNurses/Police/Clients
                    // typeAnimBuyer 5 and 11 (types 4 and 10) advance the noServePoliceman key
                    // while it is below 250 and servePoliceman is 0.
                    if (typeAnimBuyer == 5 || typeAnimBuyer == 11)
                    {
                        if (PlayerPrefs.GetInt("noServePoliceman") < 250 && PlayerPrefs.GetInt("servePoliceman") == 0)
                        {
                            int countPoliceman = PlayerPrefs.GetInt("noServePoliceman");
                            countPoliceman++;
                            PlayerPrefs.SetInt("noServePoliceman", countPoliceman);
                        }
                    }
                    // typeAnimBuyer 6 and 12 (types 5 and 11) advance the noServeNurses key while
                    // it is below 300 and serveNurses is 0.
                    if(typeAnimBuyer == 6 || typeAnimBuyer == 12)
                    {
                         if (PlayerPrefs.GetInt("noServeNurses") < 300 && PlayerPrefs.GetInt("serveNurses") == 0)
                         {
                             int Nurses = PlayerPrefs.GetInt("noServeNurses");
                             Nurses++;
                             PlayerPrefs.SetInt("noServeNurses", Nurses);
                         }
                     }
                    // Every paying customer advances noServeAllClients while it is below 1000 and
                    // serveAllClients is 0.
                    if (PlayerPrefs.GetInt("noServeAllClients") < 1000 && PlayerPrefs.GetInt("serveAllClients") == 0)
                    {
                        int countClient = PlayerPrefs.GetInt("noServeAllClients");
                        countClient++;
                        PlayerPrefs.SetInt("noServeAllClients", countClient);
                    }
                    #endregion
                }
                // XP depends on patience left: 55% or more doubles it, 20–55% keeps it and below
                // 20% gives none. For example, 3 items at 60% give 6 XP.
                if (bar >= 55)
                    {
                        moneyObj.xpInt = xpPlus*2;
                    }
                else if (bar < 55 && bar >= 20)
                {
                    moneyObj.xpInt = xpPlus;
                }
                else
                {
                    moneyObj.xpInt = 0;
                }
                #endregion
                #region Mission25
                 // Only fully served orders count toward the 25- and 60-client stage counters; the
                 // limits come from the noFinsih25 and noFinsih60 keys.
                 if (coutOrder == randomNumberFood && PlayerPrefs.GetInt("noFinsih25") < 25 && PlayerPrefs.GetInt("finsih25") == 0)
                     {
                         coreGame.coutClients25 += 1;
                    }
                #region Mission60
                if (coutOrder == randomNumberFood && PlayerPrefs.GetInt("noFinsih60") < 60 && PlayerPrefs.GetInt("finsih60") == 0)
                     {
                         coreGame.coutClients60 += 1;
                     }
                 #endregion
                #endregion
            break;
            case 16:
                #region MoneyPing
                // A homeless customer leaves right away. A reward is shown only if at least one
                // gift was given, counting the gift that is pre-counted for the first two homeless
                // customers.
                stageBuyer = 3;
                if (coutFoodBeggar > 0)
                {
                    // The reward depends on the stage's food limit and the number of gifts. For
                    // example, with limit 4, four gifts give 10 XP and 3 coins and one or two
                    // gifts give 5 XP and no coin.
                    if (coreGame.numberFoodlimit == 4)
                    {
                        switch (coutFoodBeggar)
                        {
                            case 1:
                                    moneyObj.xpInt = 5;
                                    moneyObj.moneyInt = 0;
                                break;
                            case 2:
                                    moneyObj.xpInt = 5;
                                    moneyObj.moneyInt = 0;
                                break;
                            case 3:
                                // Three gifts at limit 4 finish the first two homeless customers'
                                // visits, which get 1 coin; other homeless customers get none for
                                // three gifts.
                                if (PlayerPrefs.GetInt("CountHomelessSomtum") == 1 || PlayerPrefs.GetInt("CountHomelessSomtum") == 2)
                                {
                                        moneyObj.xpInt = 10;
                                        moneyObj.moneyInt = 1;
                                }
                                else
                                {
                                        moneyObj.xpInt = 10;
                                        moneyObj.moneyInt = 0;
                                }
                                break;
                            case 4:
                                    moneyObj.xpInt = 10;
                                    moneyObj.moneyInt = 3;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (coreGame.numberFoodlimit == 3)
                    {
                        switch (coutFoodBeggar)
                        {
                            case 1:
                                    moneyObj.xpInt = 5;
                                    moneyObj.moneyInt = 0;
                                break;
                            case 2:
                                    moneyObj.xpInt = 10;
                                    moneyObj.moneyInt = 0;
                                break;
                            case 3:
                                    moneyObj.xpInt = 10;
                                    moneyObj.moneyInt = 1;
                                break;
                            default:
                                break;
                        }
                    }
                    else if (coreGame.numberFoodlimit == 2)
                    {
                        switch (coutFoodBeggar)
                        {
                            case 1:
                                    moneyObj.xpInt = 10;
                                    moneyObj.moneyInt = 0;
                                break;
                            case 2:
                                    moneyObj.xpInt = 10;
                                    moneyObj.moneyInt = 1;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (coutFoodBeggar)
                        {
                            case 1:
                                    moneyObj.xpInt = 10;
                                    moneyObj.moneyInt = 1;
                                break;
                            default:
                                break;
                        }
                    }

                    // The gift popup uses the gold variant at the same spot above the table as the
                    // money popup.
                    moneyObj.transform.position = new Vector3(transformGo[randomPositionGo].position.x, transformGo[randomPositionGo].position.y + 0.1f, transformGo[randomPositionGo].position.z);
                    moneyObj.gold = true;
                    moneyObj.CommantSpriteGift();

                    #region MissionMoney
                    // typeAnimBuyer 17, the homeless type, advances noServeHomeless while it is
                    // below 20 and serveHomeless is 0.
                    if (typeAnimBuyer == 17 && PlayerPrefs.GetInt("noServeHomeless") < 20 && PlayerPrefs.GetInt("serveHomeless") == 0)
                    {
                        int countHome = PlayerPrefs.GetInt("noServeHomeless");
                        countHome++;
                        PlayerPrefs.SetInt("noServeHomeless", countHome);
                    }
                    #endregion
                }
                #endregion
                #region Mission25
                // Homeless visits count toward the 25- and 60-client counters whether or not any
                // gift was given.
                if (PlayerPrefs.GetInt("noFinsih25") < 25 && PlayerPrefs.GetInt("finsih25") == 0)
                {
                    coreGame.coutClients25 += 1;
                }
                if (PlayerPrefs.GetInt("noFinsih60") < 60 && PlayerPrefs.GetInt("finsih60") == 0)
                {
                    coreGame.coutClients60 += 1;
                }
                #endregion
                break;
            default:
                break;
        }
    }
    #region Reset Satei
    /// <summary>
    /// Set to 1 when the customer reaches its exit; cleared in SetUpBuyer.
    /// </summary>
    int getEnd;
    /// <summary>
    /// Returns the buyer to idle once its visit is fully over. A visit that produced money or a
    /// gift needs both the exit reached and moneyObj.stageMoney at 1, while any other visit needs
    /// only the exit. It then frees the table and asks the game whether the stage can end.
    /// </summary>
    public void CheckResetBuyer()
    {
        int countResetSatei = 0;
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
                // A paying customer waits for both the exit and the money pickup, so the count
                // must reach 2.
                if (totalMoney > 0)
                {
                    if (moneyObj.stageMoney == 1)
                    {
                        countResetSatei++;
                    }
                    if (getEnd == 1)
                    {
                        countResetSatei++;
                    }
                    if (countResetSatei == 2)
                    {
                        // Stage 0 stops all movement in Update, and clearing foodSort prepares the
                        // list for the appending tutorial orders.
                        stageBuyer = 0;
                        numberAt = 0;
                        foodSort.Clear();
                        typeAnimBuyer = 0;
                        typeMood = 0;
                        // Frees the table, so RandomPositionGo can hand it to a later buyer.
                        coreGame.positionCan[randomPositionGo] = true;
                        // When no buyers remain to send (numberMaxBuyers 0), each reset asks the
                        // game manager to check for the end of the stage.
                        if (coreGame.numberMaxBuyers == 0)
                        {
                            coreGame.CheckEndGame();
                        }
                    }
                }
                else if (totalMoney <= 0)
                {
                    if (getEnd == 1)
                    {
                        countResetSatei++;
                    }
                    if (countResetSatei == 1)
                    {
                        stageBuyer = 0;
                        numberAt = 0;
                        foodSort.Clear();
                        typeAnimBuyer = 0;
                        typeMood = 0;
                        somtumChilli = new int[0];
                        coreGame.positionCan[randomPositionGo] = true;
                        if (coreGame.numberMaxBuyers == 0)
                        {
                            coreGame.CheckEndGame();
                        }
                    }
                }
                break;
            case 14:
            case 15:
                if (totalMoney > 0)
                {
                    if (moneyObj.stageMoney == 1)
                    {
                        countResetSatei++;
                    }
                    if (getEnd == 1)
                    {
                        countResetSatei++;
                    }
                    if (countResetSatei == 2)
                    {
                        stageBuyer = 0;
                        numberAt = 0;
                        foodSort.Clear();
                        typeAnimBuyer = 0;
                        typeMood = 0;
                        coreGame.positionCan[randomPositionGo] = true;
                        if (coreGame.numberMaxBuyers == 0)
                        {
                            coreGame.CheckEndGame();
                        }
                    }
                }
                else if (totalMoney <= 0)
                {
                    if (getEnd == 1)
                    {
                        countResetSatei++;
                    }
                    if (countResetSatei == 1)
                    {
                        stageBuyer = 0;
                        numberAt = 0;
                        foodSort.Clear();
                        typeAnimBuyer = 0;
                        typeMood = 0;
                        somtumChilli = new int[0];
                        coreGame.positionCan[randomPositionGo] = true;
                        if (coreGame.numberMaxBuyers == 0)
                        {
                            coreGame.CheckEndGame();
                        }
                    }
                }
                break;
            // For a homeless customer, "paid" means at least one gift was counted, which matches
            // the case where PayMoney shows the gift popup.
            case 16:
                if (coutFoodBeggar <= 0)
                {
                    if (getEnd == 1)
                    {
                        countResetSatei++;
                    }
                    if (countResetSatei == 1)
                    {
                        stageBuyer = 0;
                        numberAt = 0;
                        foodSort.Clear();
                        typeAnimBuyer = 0;
                        typeMood = 0;
                        somtumChilli = new int[0];
                        coreGame.positionCan[randomPositionGo] = true;
                        if (coreGame.numberMaxBuyers == 0)
                        {
                            coreGame.CheckEndGame();
                        }
                    }
                }
                else
                {
                    if (moneyObj.stageMoney == 1)
                    {
                        countResetSatei++;
                    }
                    if (getEnd == 1)
                    {
                        countResetSatei++;
                    }
                    if (countResetSatei == 2)
                    {
                        stageBuyer = 0;
                        foodSort.Clear();
                        typeAnimBuyer = 0;
                        typeMood = 0;
                        numberAt = 0;
                        coreGame.positionCan[randomPositionGo] = true;
                        if (coreGame.numberMaxBuyers == 0)
                        {
                            coreGame.CheckEndGame();
                        }
                    }
                }
                break;
            default:
                break;
        }
    }
    #endregion
    /// <summary>
    /// Remaining patience as a percentage, from 100 down to 0; PayMoney reads it to scale XP.
    /// </summary>
    float bar;
    float x;
    /// <summary>
    /// Turns the remaining time into a percentage for the fill bar and mood. For example, with a
    /// 40-second full wait and 18 seconds left, x = 2.5, bar = 45 and the fill is 0.45, which puts
    /// the customer in the middle mood band.
    /// </summary>
    void BarTime()
    {
        x = 100 / checkTimeWait;
        bar = delayTimeWait * x;
        float s = (bar) / 100;
        barTimeUi.GetComponent<Image>().fillAmount = s;
        // Mood bands: 55% or more is content (0), 30–55% is the next mood (1) and below 30% is 2.
        // Thinking types use 1, 2 and 3 instead, and only after their order is shown.
        if (bar >= 55)
        {
            // Re-arms the unhappy sound each frame patience is at 55% or above, so a refill by
            // serving or water lets it play again on the next drop.
            CanPlayAudioNotHappy_Bool = true;
            switch (typeBuyer)
            {
                case 14:
                case 15:
                    if (canPlace)
                    {
                        typeMood = 1;
                    }
                    break;
                default:
                    typeMood = 0;
                    break;
            }

        }
        else if (bar < 55 && bar >= 30)
        {

            // Plays the unhappy sound once when patience first drops below 55%.
            if (CanPlayAudioNotHappy_Bool)
            {
                SomtumSoundManager.Instance.PlaysoundFX(CustomerNotHappy_Audio, 2f);
                CanPlayAudioNotHappy_Bool = false;
            }
            switch (typeBuyer)
            {
                case 14:
                case 15:
                    if (canPlace)
                    {
                        typeMood = 2;
                    }
                    break;
                default:
                    typeMood = 1;
                    break;
            }
        }
        else
        {
            switch (typeBuyer)
            {
                case 14:
                case 15:
                    if (canPlace)
                    {
                        typeMood = 3;
                    }
                    break;
                default:
                    typeMood = 2;
                    break;
            }

        }
    }
}
