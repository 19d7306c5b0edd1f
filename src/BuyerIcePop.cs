/*
 * Drives one buyer figure from arrival to departure: it picks a buyer type and an order, walks to
 * a free counter slot, shows the order on a board, accepts dragged items that match, and pays out
 * before walking off. stageBuyer sequences the work. SetUpBuyer claims a slot and sets stage 1,
 * and arriving at the slot starts SetUi, which sets stage 2. When the order is complete or
 * patience runs out, PayMoney sets stage 3, and CheckResetBuyer returns the buyer to 0 once it
 * reaches its exit and any payout is collected. The order lives in parallel arrays indexed by
 * order slot, with served slots marked by a 0 in foodSort, while counter slots are shared with
 * other buyers through coreGame.positionCan and dragged items are claimed by writing this object
 * into their buyer fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// One instance per buyer figure. SetUpBuyer must run before the figure does anything, because
/// stageBuyer starts at 0, which Update ignores, and the order arrays are only built there.
/// </summary>
public class BuyerIcePop : MonoBehaviour {
    
    /// <summary>
    /// Shared game state read and written here: prices, wait times per type, free-slot flags in
    /// positionCan, tutorial level, and the hotting speed-up.
    /// </summary>
    public CoreGameManagerIcePop coreGame;
    /// <summary>
    /// Supplies generated orders; FoodType calls its PatternOne and then reads noFood, noOneIcePop,
    /// noTwoIcePop and order.
    /// </summary>
    public PatternOderIcePop pattern;
    /// <summary>
    /// Buyer type 0 to 16, chosen in SetUpBuyer. Types 0 to 13 show their order at once, 14 and 15
    /// hide it for five seconds, and 16 takes any items up to coreGame.numberFoodlimit.
    /// </summary>
    public int typeBuyer;
    /// <summary>
    /// Stage of the visit: 0 inactive (Update does nothing), 1 walking to the slot, 2 at the slot
    /// taking items, 3 walking to the exit, and 6 pinned at the slot for tutorial level 1. Update
    /// and the trigger handlers branch on it.
    /// </summary>
    public int stageBuyer;
    public Animator AnimBuyer;
    /// <summary>
    /// Animator Type value. It is typeBuyer + 1 while active, so that 0 can mean no buyer after
    /// CheckResetBuyer.
    /// </summary>
    public int typeAnimBuyer;
    /// <summary>
    /// Animator Mood value set by BarTime from remaining patience: 0, 1 or 2 for most types, and 1,
    /// 2 or 3 for types 14 and 15 once their order is shown.
    /// </summary>
    public int typeMood;
    /// <summary>
    /// Index into transformGo and coreGame.positionCan for the slot this buyer holds;
    /// CheckResetBuyer frees it.
    /// </summary>
    public int randomPositionGo;
    int randomStartPosition;
    /// <summary>
    /// Exit point, always the opposite of randomStartPosition, so a buyer entering from start 0
    /// leaves toward start 1 and the reverse.
    /// </summary>
    int endPosition;
    /// <summary>
    /// Gate for accepting dragged items. The trigger handlers ignore items while it is false, and
    /// BarTime leaves the moods of types 14 and 15 unchanged while it is false.
    /// </summary>
    public bool canPlace;
    public GameObject board;
    /// <summary>
    /// Remaining patience in seconds. Update counts it down during stage 2, and PlaceFood raises it
    /// without going above checkTimeWait.
    /// </summary>
    public float delayTimeWait;
    /// <summary>
    /// Full patience for this visit, fixed in SetUpBuyer. It caps time bonuses and is the divisor
    /// in BarTime.
    /// </summary>
    public float checkTimeWait;

    /// <summary>
    /// Two entry/exit points: one is drawn as the start and the other becomes the exit.
    /// </summary>
    public Transform[] transformStart = new Transform[2];
    /// <summary>
    /// Four counter slots. Their colliders double as arrival markers: touching the chosen one in
    /// stage 1 starts SetUi.
    /// </summary>
    public Transform[] transformGo = new Transform[4];

    /// <summary>
    /// Number of items in the order. Every order array is sized by it, and SetUi lays out at most
    /// four icons.
    /// </summary>
    public int randomNumberFood;
    public int totalMoney;
    /// <summary>
    /// Board icons, one row per order slot. UiIcePop holds the main item, UiIcePopOne and
    /// UiIcePopTwo the toppings, and UiWaterIcePop the syrup, all indexed by the same order slot.
    /// </summary>
    public Image[] UiIcePop = new Image[4];
    public Image[] UiIcePopOne = new Image[4];
    public Image[] UiIcePopTwo = new Image[4];
    public Image[] UiWaterIcePop = new Image[4];

    public Sprite[] waterSpUi = new Sprite[3];
    public Sprite[] coconutSweetUi = new Sprite[4];
    public Sprite[] mangoUi = new Sprite[4];
    public Sprite[] waffleUi = new Sprite[3];
    /// <summary>
    /// Topping sprites indexed directly by topping number, as stored in icePopTypeOne and
    /// icePopTypeTwo.
    /// </summary>
    public Sprite[] icepop = new Sprite[7];
    public Color[] colorWater = new Color[3];
    /// <summary>
    /// Icons shown for type 16, one per item it will take, indexed by slot.
    /// </summary>
    public Sprite[] giveSpriteUi = new Sprite[4];

    public Sprite bowlUi;
    public Sprite questionMarkSpriteUi;
    /// <summary>
    /// Blank sprite. Comparing against it tells ScaleFoodHomeless and PlaceFoodHomeless which icons
    /// still show something.
    /// </summary>
    public Sprite nullSpriteUi;

    /// <summary>
    /// Number of items a type 16 buyer has received, capped at 4. It sets the reward in PayMoney
    /// and decides whether CheckResetBuyer waits for the gift to be collected.
    /// </summary>
    int coutFoodBeggar;
    public ParticleSystem hot;
    public MoneyPayIcePop moneyObj;
    /// <summary>
    /// XP basis from CaculateMoney: one per served main item. PayMoney scales it by the patience
    /// left.
    /// </summary>
    int xpPlus;
    /// <summary>
    /// Set to 1 when the figure touches its exit in stage 3; CheckResetBuyer needs it before
    /// freeing the slot.
    /// </summary>
    int getEnd;

    /// <summary>
    /// Highlight factor for a board icon while a matching item hovers; for example, a unit-scale
    /// icon becomes 1.1.
    /// </summary>
    public float scaleFloatUi = 1.1f;
    Vector2 scalePlusUiIcePop;
    Vector2 scaleOriginUiIcePop;

    public GameObject barTimeUi;
    public Color[] colorBarTime = new Color[3];

    [Header("Audio")]
    public AudioClip CustomerOrder_Audio;
    public AudioClip CustomerNotHappy_Audio;
    public AudioClip FarangThink_Audio;
    public AudioClip FarangThinkEnd_Audio;
    /// <summary>
    /// One-shot guards. The order sound plays once per arrival, and the unhappy sound plays once
    /// each time patience falls below 55 percent.
    /// </summary>
    bool CanPlayAudioOrder_Bool;
    bool CanPlayAudioNotHappy_Bool;

    /// <summary>
    /// Item kind per order slot: 1 bowl, 2 mango dish, 3 KhanomKrok or SweatCoconut, 4 waffle.
    /// These match the tag checks in OnTriggerStay2D and the foodTpye cases in PlaceFood, and a
    /// served slot is set to 0.
    /// </summary>
    [Space(10)]
    public List<int> foodSort;
    /// <summary>
    /// Per order slot: for kind 1 the first topping number, and for kind 4 the waffle variant from
    /// RadnomWaffle. It is reset to 0 once served.
    /// </summary>
    public int[] icePopTypeOne;
    /// <summary>
    /// Second topping per slot, 0 when the bowl has only one. Values drawn by RandomIcePopTwo
    /// differ from icePopTypeOne at the same slot.
    /// </summary>
    public int[] icePopTypeTwo;
    /// <summary>
    /// Syrup per slot. PlaceFood tallies 1 as red and 2 as green; 0 means none.
    /// </summary>
    public int[] waterSweetType;

    /// <summary>
    /// Counts of what was served this visit, reset in RandomFood and priced in CaculateMoney. The
    /// NumberXp counts and waffleXp also limit type 16 to one item of each kind.
    /// </summary>
    public int icePopNumberXp;
    public int noCoconutJelly;
    public int noPumpkin;
    public int noTaro;
    public int noWaterChestnuts;
    public int noCorn;
    public int noRedWater;
    public int noGreenWater;
    public int mangoNumberXp;
    public int khanomKrokNumberXp;
    public int waffleXp;
    public int waffleCorn;
    public int waffleCurrant;
    /// <summary>
    /// Scratch copy of pattern.order, used only to fill foodSort.
    /// </summary>
    int[] foodArry;
    /// <summary>
    /// Copied from pattern: how many leading order slots get a first topping and syrup (noIcePop)
    /// or a second topping (noIcePopTwo).
    /// </summary>
    int noIcePop;
    int noIcePopTwo;
    /// <summary>
    /// Order slot that the currently hovering item was matched to; PlaceFood serves this slot.
    /// </summary>
    int getFood;

    /// <summary>
    /// Saved levels read in Start that pick which mangoUi and coconutSweetUi sprite the board
    /// shows.
    /// </summary>
    int levelKanomKrok;
    int levelMango;

    /// <summary>
    /// Served order slots counted by the last CheckRemeaingFood call, 0 if nothing was served.
    /// PayMoney compares it with randomNumberFood to tell a full order from a partial one.
    /// </summary>
    int coutOrder;
    void Start()
    {
        // Fixed bar colours replace any values set in the inspector.
        colorBarTime[0] = new Color(0, 1, 0, 1);
        colorBarTime[1] = new Color(1, 0.7f, 0, 1);
        colorBarTime[2] = new Color(1f, 0, 0, 1);

        // Both scales are read from icon 0 and applied to every icon, so all four icons must share
        // one base scale.
        scalePlusUiIcePop = new Vector2(UiIcePop[0].transform.localScale.x * scaleFloatUi, UiIcePop[0].transform.localScale.y * scaleFloatUi);
        scaleOriginUiIcePop = new Vector2(UiIcePop[0].transform.localScale.x, UiIcePop[0].transform.localScale.y);

        // GetInt returns 0 for a key that was never saved, so sprite index 0 is used until a level
        // is stored. Stored values must stay within the mangoUi and coconutSweetUi lengths.
        levelKanomKrok = PlayerPrefs.GetInt("LevelKhanomKrokIcePop");
        levelMango = PlayerPrefs.GetInt("LevelMangoCocoNutMilkIcePop");
    }
    /// <summary>
    /// bar is the patience left as a percentage from 0 to 100, and PayMoney reads it for the XP
    /// tier. x is the percent-per-second factor BarTime uses to compute it.
    /// </summary>
    float bar;
    float x;
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A) && stageBuyer == 2)
        {
            delayTimeWait = 1;
        }
        // While paused, nothing moves or counts down and the heat particle is stopped. The
        // animator parameters below are still written every frame.
        if (!PauseMenuGame.pauseGame)
        {
            switch (stageBuyer)
            {
                // Stage 1: walk to the slot at 7 units per second with the board hidden.
                // OnTriggerEnter2D at the slot moves the buyer on.
                case 1:
                    this.transform.position = Vector2.MoveTowards(transform.position, transformGo[randomPositionGo].position, Time.deltaTime * 7);
                    board.SetActive(false);
                    canPlace = false;
                    break;
                // Stage 2: the patience countdown. While coreGame.hotting is set it drains
                // hottingEff times as fast, so with hottingEff 2 one second costs two seconds of
                // patience. At zero, PayMoney pays for whatever was served and the buyer leaves.
                case 2:
                    PlayHotPaticle();
                    // In the tutorial the countdown runs only on level 15, and the figure is not
                    // moved there. On other tutorial levels, patience stays full.
                    if (!coreGame.tutorial)
                    {
                        this.transform.position = Vector2.MoveTowards(transform.position, transformGo[randomPositionGo].position, Time.deltaTime * 7);
                        if (delayTimeWait > 0)
                        {
                            if (!coreGame.hotting)
                            {
                                delayTimeWait -= Time.deltaTime;
                            }
                            else
                            {
                                delayTimeWait -= (Time.deltaTime * coreGame.hottingEff);
                            }
                            BarTime();
                        }
                        else if (delayTimeWait <= 0)
                        {
                            PayMoney();
                        }
                    }
                    else if (coreGame.tutorial && coreGame.level == 15)
                    {
                        if (delayTimeWait > 0)
                        {
                            delayTimeWait -= Time.deltaTime;
                            BarTime();
                        }
                        else if (delayTimeWait <= 0)
                        {
                            PayMoney();
                        }
                    }
                    board.SetActive(true);
                    break;
                // Stage 3: walk to the exit. OnTriggerStay2D at the exit calls CheckResetBuyer.
                case 3:
                    this.transform.position = Vector2.MoveTowards(transform.position, transformStart[endPosition].position, Time.deltaTime * 7);
                    board.SetActive(false);
                    canPlace = false;
                    break;
                // Stage 6 pins the figure to its slot without walking; SetUi, started from
                // RandomPositionGo, switches it to stage 2.
                case 6:
                    this.transform.position = transformGo[randomPositionGo].position;
                    board.SetActive(false);
                    canPlace = false;
                    break;
            }
        }
        else
        {
            hot.Stop();
        }
        // Animator values are pushed every frame, so any change to typeAnimBuyer or typeMood shows
        // on the next frame.
        AnimBuyer.SetInteger("Type", typeAnimBuyer);
        AnimBuyer.SetInteger("Mood", typeMood);
    }
    /// <summary>
    /// Called each frame in stage 2. While coreGame.hotting is set, it starts the particle if
    /// stopped and moves it to a height chosen per typeBuyer. Types 4 and 5 share one height, as do
    /// 12 and 13.
    /// </summary>
    void PlayHotPaticle()
    {
        if (coreGame.hotting)
        {
            if (hot.isStopped)
            {
                hot.Play();
            }

            switch (typeBuyer)
            {
                case 0:
                    hot.transform.localPosition = new Vector3(0, 2.1f, -1);
                    break;

                case 1:
                    hot.transform.localPosition = new Vector3(0, 1.879f, -1);
                    break;
                case 2:
                    hot.transform.localPosition = new Vector3(0, 1.852f, -1);
                    break;
                case 3:
                    hot.transform.localPosition = new Vector3(0, 1.647f, -1);
                    break;
                case 4:
                case 5:
                    hot.transform.localPosition = new Vector3(0, 1.879f, -1);
                    break;
                case 6:
                    hot.transform.localPosition = new Vector3(0, 1.917f, -1);
                    break;
                case 7:
                    hot.transform.localPosition = new Vector3(0, 1.864f, -1);
                    break;
                case 8:
                    hot.transform.localPosition = new Vector3(0, 2.069f, -1);
                    break;
                case 9:
                    hot.transform.localPosition = new Vector3(0, 2f, -1);
                    break;
                case 10:
                    hot.transform.localPosition = new Vector3(0, 1.969f, -1);
                    break;
                case 11:
                    hot.transform.localPosition = new Vector3(0, 1.99f, -1);
                    break;
                case 12:
                case 13:
                    hot.transform.localPosition = new Vector3(0, 2.025f, -1);
                    break;
                case 14:
                    hot.transform.localPosition = new Vector3(0, 2.153f, -1);
                    break;
                case 15:
                    hot.transform.localPosition = new Vector3(0, 2.143f, -1);
                    break;
                case 16:
                    hot.transform.localPosition = new Vector3(0, 1.94f, -1);
                    break;
            }
        }
    }
    void StopHotPaticle()
    {
        if (!coreGame.hotting)
        {
            hot.Stop();
        }
    }
    /// <summary>
    /// Prepares a fresh visit: draws an entry side and a buyer type from the pool in
    /// coreGame.numberTypeBuyers, sets patience and the order, resets pay state and claims a slot
    /// through RandomPositionGo. Outside the tutorial, if numberTypeBuyers is not 15, 16 or 17,
    /// typeBuyer keeps the previous visit's value.
    /// </summary>
    public void SetUpBuyer()
    {
        

        randomStartPosition = Random.Range(0, 2);

        int randomTest = 0;
        if (!coreGame.tutorial)
        {
            switch (coreGame.numberTypeBuyers)
            {
                // Random.Range with ints excludes the upper bound, so this gives types 0 to 13.
                case 15:
                    typeBuyer = Random.Range(0, 14);
                    break;
                // Pool 16: randomTest runs from 0 to 11, so 4 and 10 each give a 1 in 12 chance of
                // type 14 or 15. This applies only after 30 seconds in the stage; otherwise an
                // ordinary type is drawn.
                case 16:
                    randomTest = Random.Range(0, 12);
                    switch (randomTest)
                    {
                        default:
                            typeBuyer = Random.Range(0, 14);
                            break;
                        case 4:
                            if (coreGame.timeInStage > 30)
                            {
                                typeBuyer = 14;
                                // Types 14 and 15 start at mood 1; SetUi sets it to 0 when their
                                // question marks appear.
                                typeMood = 1;
                            }
                            else
                            {
                                typeBuyer = Random.Range(0, 14);
                            }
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
                    }
                    break;
                // Pool 17 draws 0 to 12. Values 4 and 10 behave as in pool 16, while 0, 5 and 8
                // give type 16, a 3 in 13 chance with no time condition.
                case 17:
                    randomTest = Random.Range(0, 13);
                    switch (randomTest)
                    {
                        default:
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
                        case 5:
                        case 8:
                        case 0:
                            typeBuyer = 16;
                            // Each type 16 is added to the saved total and to
                            // coreGame.currentHomeless. Reaching maxHomeless sets numberTypeBuyers
                            // to delayWait.Length - 1, so later calls switch on that value
                            // instead.
                            int temp = PlayerPrefs.GetInt("IcePopHomeless");
                            temp++;
                            PlayerPrefs.SetInt("IcePopHomeless",temp);
                            coreGame.currentHomeless++;
                            if (coreGame.currentHomeless >= coreGame.maxHomeless)
                            {
                                coreGame.numberTypeBuyers = coreGame.delayWait.Length - 1;
                            }
                            break;
                    }
                    break;
            }
        }
        else if (coreGame.tutorial)
        {
            typeBuyer = Random.Range(0, 14);
        }
        // Cleared for every type so an old count cannot carry into PayMoney or CheckResetBuyer.
        coutFoodBeggar = 0;
        // Patience comes from coreGame.delayWait indexed by type, so delayWait needs at least 17
        // entries. Types 6 to 9 get a random float between delayWait and delayWait + 10; for
        // example, a base of 20 gives 20 to 30 seconds.
        switch (typeBuyer)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 6:
            case 7:
            case 8:
            case 9:
                delayTimeWait = Random.Range(coreGame.delayWait[typeBuyer], coreGame.delayWait[typeBuyer] + 10f);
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
        }

        // Copies localPosition, which matches the marker's world position only when the buyer and
        // the marker share a parent.
        this.transform.localPosition = transformStart[randomStartPosition].localPosition;

        switch (randomStartPosition)
        {
            case 0:
                endPosition = 1;
                break;
            case 1:
                endPosition = 0;
                break;
        }

        // Pay state is reset for the new visit. moneyObj.stageMoney goes back to 0, and
        // CheckResetBuyer waits for it to become 1 again.
        totalMoney = 0;
        xpPlus = 0;
        getEnd = 0;
        moneyObj.stageMoney = 0;
        moneyObj.buyer = this.gameObject.GetComponent<BuyerIcePop>();

        // bar starts at 100, so PayMoney sees full patience if BarTime never runs. This happens on
        // tutorial levels other than 15, which therefore give double XP.
        bar = 100;
        RandomPositionGo();
    }


    /// <summary>
    /// Picks a free counter slot, redrawing until coreGame.positionCan allows it, so at least one
    /// slot must be free when SetUpBuyer runs. Tutorial levels 1 and 7 always ask for slot 0 and
    /// levels 16 and 22 for slot 3, so those slots must be free then.
    /// </summary>
    void RandomPositionGo()
    {
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1 || coreGame.level == 7)
            {
                randomPositionGo = 0;
            }
            else if (coreGame.level == 16 || coreGame.level == 22)
            {
                randomPositionGo = 3;
            }
            else
            {
                randomPositionGo = Random.Range(0, 4);
            }
        }
        else
        {
            randomPositionGo = Random.Range(0, 4);
        }

        if (!coreGame.positionCan[randomPositionGo])
        {
            RandomPositionGo();
        }
        else
        {
            // Claiming the slot at once stops another buyer from drawing it; CheckResetBuyer
            // releases it.
            coreGame.positionCan[randomPositionGo] = false;
            stageBuyer = 1;

            if (coreGame.tutorial)
            {
                // Tutorial level 1 skips the walk: stage 6 pins the figure and SetUi starts
                // directly, since the arrival trigger only reacts in stage 1.
                if (coreGame.level == 1)
                {
                    stageBuyer = 6;

                    StartCoroutine(SetUi());
                }
            }
        }
    }
    /// <summary>
    /// Clears the per-visit counters and builds the order. Ordinary types use FoodType, except on
    /// tutorial levels 1, 7, 16 and 22, which each give one fixed item of kind 1, 2, 3 or 4. Type
    /// 16 gets no order arrays; it only takes randomNumberFood = coreGame.numberFoodlimit items.
    /// </summary>
    void RandomFood()
    {
        icePopNumberXp = 0;
        noCoconutJelly = 0;
        noPumpkin = 0;
        noTaro = 0;
        noWaterChestnuts = 0;
        noCorn = 0;
        noRedWater = 0;
        noGreenWater = 0;
        mangoNumberXp = 0;
        khanomKrokNumberXp = 0;
        waffleXp = 0;
        waffleCorn = 0;
        waffleCurrant = 0;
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
                if (!coreGame.tutorial)
                {
                    FoodType();
                }
                else if (coreGame.tutorial)
                {
                    switch (coreGame.level)
                    {
                        // The tutorial appends to foodSort instead of replacing it, relying on
                        // CheckResetBuyer having cleared it. Level 1 asks for topping 1 with syrup
                        // 1 and no second topping. The other levels leave the detail arrays at 0,
                        // so level 22's waffle is variant 0.
                        case 1:
                            randomNumberFood = 1;
                            foodSort.Add(1);

                            icePopTypeOne = new int[randomNumberFood];
                            icePopTypeTwo = new int[randomNumberFood];
                            waterSweetType = new int[randomNumberFood];
                            icePopTypeOne[0] = 1;
                            waterSweetType[0] = 1;
                            break;
                        case 7:
                            randomNumberFood = 1;
                            foodSort.Add(2);


                            icePopTypeOne = new int[randomNumberFood];
                            icePopTypeTwo = new int[randomNumberFood];
                            waterSweetType = new int[randomNumberFood];
                            break;
                        case 16:
                            randomNumberFood = 1;
                            foodSort.Add(3);


                            icePopTypeOne = new int[randomNumberFood];
                            icePopTypeTwo = new int[randomNumberFood];
                            waterSweetType = new int[randomNumberFood];
                            break;
                        case 22:
                            randomNumberFood = 1;
                            foodSort.Add(4);


                            icePopTypeOne = new int[randomNumberFood];
                            icePopTypeTwo = new int[randomNumberFood];
                            waterSweetType = new int[randomNumberFood];
                            break;
                        default:
                            FoodType();
                            break;
                    }
                }
                break;

            case 14:
            case 15:
                FoodType();
                break;
            case 16:
                randomNumberFood = coreGame.numberFoodlimit;
                break;
        }
    }

    /// <summary>
    /// Asks pattern for a new order and copies it, then sorts foodSort ascending so kinds are
    /// grouped; for example, order 3,1,4,1 becomes 1,1,3,4. Bowls land in the leading slots, where
    /// the topping and syrup loops write, and waffles land last. The four Random calls must follow
    /// the sort and keep this order, since RandomIcePopTwo reads icePopTypeOne.
    /// </summary>
    void FoodType()
    {
        noIcePop = 0;
        noIcePopTwo = 0;
        pattern.PatternOne();
        randomNumberFood = pattern.noFood;
        foodArry = new int[randomNumberFood];

        noIcePop = pattern.noOneIcePop;
        noIcePopTwo = pattern.noTwoIcePop;

        for (int i = 0; i < randomNumberFood; i++)
        {
            foodArry[i] = pattern.order[i];
        }

        foodSort = new List<int>(randomNumberFood);
        for (int i = 0; i < randomNumberFood; i++)
        {
            foodSort.Add(foodArry[i]);
        }

        foodSort.Sort();

        RandomIcePopOne();
        RandomIcePopTwo();
        RandomSweetWater();
        RadnomWaffle();
    }

    /// <summary>
    /// Gives the first noIcePop slots a first topping from 1 to coreGame.icePopType; later slots
    /// stay 0.
    /// </summary>
    void RandomIcePopOne()
    {
        icePopTypeOne = new int[randomNumberFood];
        for (int i = 0; i < noIcePop; i++)
        {
            int icePopType = Random.Range(1, coreGame.icePopType + 1);
            icePopTypeOne[i] = icePopType;
        }
    }
    /// <summary>
    /// Second toppings for the first noIcePopTwo slots. A draw equal to the first topping at that
    /// slot is repeated by stepping i back; for example, with first topping 3 a draw of 3 is
    /// retried. Slots past noIcePopTwo keep 0, which SetUi shows as no second topping.
    /// </summary>
    void RandomIcePopTwo()
    {
        icePopTypeTwo = new int[randomNumberFood];
        for (int i = 0; i < noIcePopTwo; i++)
        {
            int icePopType = Random.Range(1, coreGame.icePopType + 1);
            if (icePopTypeOne[i] == icePopType)
            {
                i--;
            }
            else
            {
                icePopTypeTwo[i] = icePopType;
            }
           
        }
    }

    /// <summary>
    /// Syrup from 1 to coreGame.waterSweetType for each slot that has a first topping.
    /// </summary>
    void RandomSweetWater()
    {
        waterSweetType = new int[randomNumberFood];
        for (int i = 0; i < noIcePop; i++)
        {

            waterSweetType[i] = Random.Range(1, coreGame.waterSweetType + 1);
        }
    }
    /// <summary>
    /// For each waffle slot, stores a variant from 0 to coreGame.waffleType inclusive in
    /// icePopTypeOne; because waffles sort to the end, these slots come after the bowl slots. SetUi
    /// uses the variant as the waffleUi index, and PlaceFood prices variants 1 and 2.
    /// </summary>
    void RadnomWaffle()
    {
        for (int i = 0; i < randomNumberFood; i++)
        {
            int tempFoodSort = foodSort[i];
            switch (tempFoodSort)
            {
                case 4:
                    icePopTypeOne[i] = Random.Range(0, coreGame.waffleType + 1);
                    break;
            }
        }
    }


    /// <summary>
    /// Arriving at its own slot in stage 1 arms the order sound and starts SetUi by name.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject == transformGo[randomPositionGo].gameObject && stageBuyer == 1)
        {
            CanPlayAudioOrder_Bool = true;
            StartCoroutine("SetUi");
        }
    }
    /// <summary>
    /// Runs on every physics step while touching. At the slot in stage 1 it keeps starting SetUi
    /// until the first run sets stage 2 after 0.2 seconds; that first run clears the sound flag, so
    /// the order sound plays once.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject == transformGo[randomPositionGo].gameObject && stageBuyer == 1)
        {
            StartCoroutine("SetUi");
        }
        // At the exit in stage 3, this marks arrival and tries to reset. The reset also needs the
        // payout collected when money was due.
        if (other.gameObject == transformStart[endPosition].gameObject && stageBuyer == 3)
        {
            getEnd = 1;
            CheckResetBuyer();
        }
        // Dragged items are matched only while canPlace is true. A match claims the item by
        // writing this object into its buyer field and setting its canPlace, enlarges the matching
        // board icon and stores the slot in getFood. Setting i to randomNumberFood ends the search
        // after the first match, and an item already claimed by any buyer is left alone.
        if (other.gameObject.tag == "BowlIcePop" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // Only unserved bowl slots (kind 1) are compared. Toppings match in
                            // either order, so an order of 2 then 5 with syrup 1 accepts a bowl
                            // with popOne 5, popTwo 2 and sodaWater 1.
                            if (foodSort[i] == 1)
                            {
                                if (other.gameObject.GetComponent<BowlIcePop>().popOne == icePopTypeOne[i])
                                {
                                    if (other.gameObject.GetComponent<BowlIcePop>().popTwo == icePopTypeTwo[i] && other.gameObject.GetComponent<BowlIcePop>().sodaWater == waterSweetType[i] && other.gameObject.GetComponent<BowlIcePop>().buyer == null)
                                    {
                                        other.gameObject.GetComponent<BowlIcePop>().buyer = this.gameObject;
                                        other.gameObject.GetComponent<BowlIcePop>().canPlace = true;
                                        ScaleUiIcePopPlus(i);
                                        getFood = i;
                                        i = randomNumberFood;
                                    }
                                }
                                else if (other.gameObject.GetComponent<BowlIcePop>().popTwo == icePopTypeOne[i])
                                {
                                    if (other.gameObject.GetComponent<BowlIcePop>().popOne == icePopTypeTwo[i] && other.gameObject.GetComponent<BowlIcePop>().sodaWater == waterSweetType[i] && other.gameObject.GetComponent<BowlIcePop>().buyer == null)
                                    {
                                        other.gameObject.GetComponent<BowlIcePop>().buyer = this.gameObject;
                                        other.gameObject.GetComponent<BowlIcePop>().canPlace = true;
                                        ScaleUiIcePopPlus(i);
                                        getFood = i;
                                        i = randomNumberFood;
                                    }
                                }
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        if (icePopNumberXp < 1)
                        {
                            if (other.gameObject.GetComponent<BowlIcePop>().buyer == null)
                            {
                                other.gameObject.GetComponent<BowlIcePop>().buyer = this.gameObject;
                                other.gameObject.GetComponent<BowlIcePop>().canPlace = true;
                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
            }
        }
        if (other.gameObject.tag == "DishMango" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            if (foodSort[i] == 2)
                            {
                                if (other.gameObject.GetComponent<DishMangoCocoNutMilk>().buyer == null)
                                {
                                    other.gameObject.GetComponent<DishMangoCocoNutMilk>().buyer = this.gameObject;
                                    other.gameObject.GetComponent<DishMangoCocoNutMilk>().canPlace = true;
                                    ScaleUiIcePopPlus(i);
                                    getFood = i;
                                    i = randomNumberFood;
                                }
                            }
                        }
                    }else if (typeBuyer >= 16)
                    {
                        if (mangoNumberXp < 1)
                        {
                            if (other.gameObject.GetComponent<DishMangoCocoNutMilk>().buyer == null)
                            {
                                other.gameObject.GetComponent<DishMangoCocoNutMilk>().buyer = this.gameObject;
                                other.gameObject.GetComponent<DishMangoCocoNutMilk>().canPlace = true;
                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
            }
        }
        if (other.gameObject.tag == "KhanomKrok" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            if (foodSort[i] == 3)
                            {
                                if (other.gameObject.GetComponent<KraNomKrok>().buyer == null)
                                {
                                    other.gameObject.GetComponent<KraNomKrok>().buyer = this.gameObject;
                                    other.gameObject.GetComponent<KraNomKrok>().canPlace = true;
                                    ScaleUiIcePopPlus(i);
                                    getFood = i;
                                    i = randomNumberFood;
                                }
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        if (khanomKrokNumberXp < 1)
                        {
                            if (other.gameObject.GetComponent<KraNomKrok>().buyer == null)
                            {
                                other.gameObject.GetComponent<KraNomKrok>().buyer = this.gameObject;
                                other.gameObject.GetComponent<KraNomKrok>().canPlace = true;
                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
            }
        }

        // This item is matched by object name rather than tag and fills kind-3 slots, the same as
        // KhanomKrok. For type 16 it shares the khanomKrokNumberXp limit, so only one of the two
        // is taken.
        if (other.gameObject.name == "SweatCoconut" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            if (foodSort[i] == 3)
                            {
                                if (other.gameObject.GetComponent<SweetCoconutDrag>().buyer == null)
                                {
                                    other.gameObject.GetComponent<SweetCoconutDrag>().buyer = this.gameObject;
                                    other.gameObject.GetComponent<SweetCoconutDrag>().canPlace = true;
                                    ScaleUiIcePopPlus(i);
                                    getFood = i;
                                    i = randomNumberFood;
                                }
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        if (khanomKrokNumberXp < 1)
                        {
                            if (other.gameObject.GetComponent<SweetCoconutDrag>().buyer == null)
                            {
                                other.gameObject.GetComponent<SweetCoconutDrag>().buyer = this.gameObject;
                                other.gameObject.GetComponent<SweetCoconutDrag>().canPlace = true;
                                ScaleFoodHomeless();
                            }
                        }
                    }
                    break;
            }
        }
        // A waffle is matched only while it is being dragged and its stageWaffle is not 2, and its
        // elementWaffle must equal the variant stored for the slot.
        if (other.gameObject.tag == "Waffle" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    if (typeBuyer < 16)
                    {
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            if (foodSort[i] == 4)
                            {
                                if (other.gameObject.GetComponent<IcepopWaffle>().buyer == null)
                                {
                                    if (other.gameObject.GetComponent<IcepopWaffle>().draging && other.gameObject.GetComponent<IcepopWaffle>().stageWaffle != 2)
                                    {
                                        if (other.gameObject.GetComponent<IcepopWaffle>().elementWaffle == icePopTypeOne[i])
                                        {
                                            other.gameObject.GetComponent<IcepopWaffle>().buyer = this.gameObject;
                                            other.gameObject.GetComponent<IcepopWaffle>().canPlace = true;
                                            ScaleUiIcePopPlus(i);
                                            getFood = i;
                                            i = randomNumberFood;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (typeBuyer >= 16)
                    {
                        if (waffleXp < 1)
                        {
                            if (other.gameObject.GetComponent<IcepopWaffle>().buyer == null)
                            {
                                if (other.gameObject.GetComponent<IcepopWaffle>().draging && other.gameObject.GetComponent<IcepopWaffle>().stageWaffle != 2)
                                {
                                    other.gameObject.GetComponent<IcepopWaffle>().buyer = this.gameObject;
                                    other.gameObject.GetComponent<IcepopWaffle>().canPlace = true;
                                    ScaleFoodHomeless();
                                }
                            }
                        }
                    }
                    break;
            }
        }

        // A glass of water is accepted by any buyer in stage 2 with no order check, and an
        // existing buyers value on the glass is kept. PlaceFood case 5 turns it into a time bonus.
        if (other.gameObject.tag == "GlassWater" && canPlace)
        {
            switch (stageBuyer)
            {
                case 2:
                    {
                        other.gameObject.GetComponent<GlassWaterIcePop>().canPlace = true;

                        if (other.gameObject.GetComponent<GlassWaterIcePop>().buyers == null)
                        {
                            other.gameObject.GetComponent<GlassWaterIcePop>().buyers = this.gameObject.GetComponent<BuyerIcePop>();
                        }
                        if (typeBuyer >= 16)
                        {
                            ScaleFoodHomeless();
                        }
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Highlights the first board icon that still shows something. Icons already blanked by
    /// PlaceFoodHomeless are skipped, so the highlight moves down as items are given.
    /// </summary>
    void ScaleFoodHomeless()
    {
        if (UiIcePop[0].sprite != nullSpriteUi)
        {
            UiIcePop[0].transform.localScale = scalePlusUiIcePop;
        }
        else if (UiIcePop[1].sprite != nullSpriteUi)
        {
            UiIcePop[1].transform.localScale = scalePlusUiIcePop;
        }
        else if (UiIcePop[2].sprite != nullSpriteUi)
        {
            UiIcePop[2].transform.localScale = scalePlusUiIcePop;
        }
        else if (UiIcePop[3].sprite != nullSpriteUi)
        {
            UiIcePop[3].transform.localScale = scalePlusUiIcePop;
        }
    }
    /// <summary>
    /// When a claimed item leaves the collider, the claim is dropped, the order icons shrink back
    /// and getFood returns to 0. A claimed glass is released the same way, but getFood is left
    /// unchanged.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "BowlIcePop" && other.gameObject.GetComponent<BowlIcePop>().buyer != null)
        {
            other.gameObject.GetComponent<BowlIcePop>().buyer = null;
            other.gameObject.GetComponent<BowlIcePop>().canPlace = false;
            ScaleUiIcePopReduce();
            getFood = 0;
        }

        if (other.gameObject.tag == "DishMango" && other.gameObject.GetComponent<DishMangoCocoNutMilk>().buyer != null)
        {
            other.gameObject.GetComponent<DishMangoCocoNutMilk>().buyer = null;
            other.gameObject.GetComponent<DishMangoCocoNutMilk>().canPlace = false;
            ScaleUiIcePopReduce();
            getFood = 0;
        }

        if (other.gameObject.tag == "KhanomKrok" && other.gameObject.GetComponent<KraNomKrok>().buyer != null)
        {
            other.gameObject.GetComponent<KraNomKrok>().buyer = null;
            other.gameObject.GetComponent<KraNomKrok>().canPlace = false;
            ScaleUiIcePopReduce();
            getFood = 0;
        }

        if (other.gameObject.name == "SweatCoconut" && other.gameObject.GetComponent<SweetCoconutDrag>().buyer != null)
        {
            other.gameObject.GetComponent<SweetCoconutDrag>().buyer = null;
            other.gameObject.GetComponent<SweetCoconutDrag>().canPlace = false;
            ScaleUiIcePopReduce();
            getFood = 0;
        }

        if (other.gameObject.tag == "Waffle" && other.gameObject.GetComponent<IcepopWaffle>().buyer != null)
        {
            other.gameObject.GetComponent<IcepopWaffle>().buyer = null;
            other.gameObject.GetComponent<IcepopWaffle>().canPlace = false;
            ScaleUiIcePopReduce();
            getFood = 0;
        }



        if (other.gameObject.tag == "GlassWater" && other.gameObject.GetComponent<GlassWaterIcePop>().buyers != null)
        {
            other.gameObject.GetComponent<GlassWaterIcePop>().canPlace = false;
            other.gameObject.GetComponent<GlassWaterIcePop>().buyers = null;
            ScaleUiIcePopReduce();
        }
    }

   /// <summary>
   /// Shows the order after a 0.2 second delay and switches to stage 2. Types 0 to 13 show it at
   /// once, 14 and 15 show question marks for five seconds first, and 16 shows one give icon per
   /// item. Each branch blanks unused icons and spaces the used ones vertically by count.
   /// </summary>
   IEnumerator SetUi()
    {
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
                    IcePopSoundManager.Instance.PlaysoundFX(CustomerOrder_Audio, 1);
                    CanPlayAudioOrder_Bool = false;
                }
                canPlace = true;
                for (int i = 0; i < randomNumberFood; i++)
                {
                    // Each slot draws its kind: a bowl with topping sprites from icepop and syrup
                    // from waterSpUi, or the mango, coconut or waffle sprite with its sub-icons
                    // blanked. Sprite indices come straight from the order arrays, so their values
                    // must stay within the sprite array lengths.
                    switch (foodSort[i])
                    {
                        case 1:
                            {
                                int temp = icePopTypeOne[i];

                                UiIcePop[i].sprite = bowlUi;
                                UiIcePopOne[i].sprite = icepop[temp];

                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.2f, 1.2f);

                                int tempTwo = icePopTypeTwo[i];
                                switch (tempTwo)
                                {
                                    case 0:
                                        UiIcePopTwo[i].sprite = nullSpriteUi;
                                        break;
                                    default:
                                        UiIcePopTwo[i].sprite = icepop[tempTwo];
                                        break;
                                }
                                int tempThree = waterSweetType[i];
                                UiWaterIcePop[i].sprite = waterSpUi[tempThree];
                                break;
                            }
                        case 2:
                            {
                                UiIcePop[i].sprite = mangoUi[levelMango];
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.2f, 1.2f);
                                UiIcePopOne[i].sprite = nullSpriteUi;
                                UiIcePopTwo[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].color = colorWater[0];
                                break;
                            }
                        case 3:
                            {
                                UiIcePop[i].sprite = coconutSweetUi[levelKanomKrok];
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.4f, 1.4f);
                                UiIcePopOne[i].sprite = nullSpriteUi;
                                UiIcePopTwo[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].color = colorWater[0];
                                break;
                            }
                        case 4:
                            {
                                int tempWaffle = icePopTypeOne[i];
                                UiIcePop[i].sprite = waffleUi[tempWaffle];
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.2f, 1.2f);
                                UiIcePopOne[i].sprite = nullSpriteUi;
                                UiIcePopTwo[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].color = colorWater[0];
                                break;
                            }
                    }
                }

                // Slots past the order are blanked so a shorter order does not show leftovers from
                // the previous visit.
                if (randomNumberFood < 4)
                {
                    for (int i = randomNumberFood; i <= UiIcePop.Length - 1; i++)
                    {
                        UiIcePop[i].sprite = nullSpriteUi;
                        UiIcePopOne[i].sprite = nullSpriteUi;
                        UiIcePopTwo[i].sprite = nullSpriteUi;
                        UiWaterIcePop[i].sprite = nullSpriteUi;
                        UiWaterIcePop[i].color = colorWater[0];
                    }
                }
                // Vertical layout by count: 1 item at 0; 2 items at 1 and -1; 3 at 1.33, 0 and
                // -1.33; 4 at 1.8, 0.66, -0.58 and -1.8. Every icon takes the x of icon 0.
                switch (randomNumberFood)
                {
                    case 1:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0);
                        break;
                    case 2:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1);
                        break;
                    case 3:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.33f);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0f);
                        UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.33f);
                        break;
                    case 4:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.8f);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0.66f);
                        UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -0.58f);
                        UiIcePop[3].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.8f);
                        break;
                }
                break;
            // Types 14 and 15 keep canPlace false while the question marks show, so no item is
            // accepted and BarTime leaves their mood alone. The patience countdown in Update keeps
            // running through the five seconds.
            case 14:
            case 15:
                typeMood = 0;
                canPlace = false;
                for (int i = 0; i < 4; i++)
                {
                    UiIcePop[i].sprite = questionMarkSpriteUi;
                    UiIcePopOne[i].sprite = nullSpriteUi;
                    UiIcePopTwo[i].sprite = nullSpriteUi;
                    UiWaterIcePop[i].sprite = nullSpriteUi;
                    UiWaterIcePop[i].color = colorWater[0];
                }
                UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.8f);
                UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0.66f);
                UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -0.58f);
                UiIcePop[3].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.8f);
                if (CanPlayAudioOrder_Bool)
                {
                    IcePopSoundManager.Instance.PlaysoundFX(FarangThink_Audio, 1);
                    CanPlayAudioOrder_Bool = false;
                }
                yield return new WaitForSeconds(5);
                if (!canPlace)
                {
                    IcePopSoundManager.Instance.PlaysoundFX(FarangThinkEnd_Audio, 1);
                }
                // From here the real order is drawn exactly as for the ordinary types, and items
                // are accepted.
                canPlace = true;
                for (int i = 0; i < randomNumberFood; i++)
                {
                    switch (foodSort[i])
                    {
                        case 1:
                            {
                                int temp = icePopTypeOne[i];

                                UiIcePop[i].sprite = bowlUi;
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.2f, 1.2f);
                                UiIcePopOne[i].sprite = icepop[temp];
                                int tempTwo = icePopTypeTwo[i];
                                switch (tempTwo)
                                {
                                    case 0:
                                        UiIcePopTwo[i].sprite = nullSpriteUi;
                                        break;
                                    default:
                                        UiIcePopTwo[i].sprite = icepop[tempTwo];
                                        break;
                                }
                                int tempThree = waterSweetType[i];
                                UiWaterIcePop[i].sprite = waterSpUi[tempThree];
                                break;
                            }
                        case 2:
                            {
                                UiIcePop[i].sprite = mangoUi[levelMango];
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.2f, 1.2f);
                                UiIcePopOne[i].sprite = nullSpriteUi;
                                UiIcePopTwo[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].color = colorWater[0];
                                break;
                            }
                        case 3:
                            {
                                UiIcePop[i].sprite = coconutSweetUi[levelKanomKrok];
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.4f, 1.4f);
                                UiIcePopOne[i].sprite = nullSpriteUi;
                                UiIcePopTwo[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].color = colorWater[0];
                                break;
                            }
                        case 4:
                            {
                                int tempWaffle = icePopTypeOne[i];
                                UiIcePop[i].sprite = waffleUi[tempWaffle];
                                UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.2f, 1.2f);
                                UiIcePopOne[i].sprite = nullSpriteUi;
                                UiIcePopTwo[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].sprite = nullSpriteUi;
                                UiWaterIcePop[i].color = colorWater[0];
                                break;
                            }
                    }
                }

                if (randomNumberFood < 4)
                {
                    for (int i = randomNumberFood; i <= UiIcePop.Length - 1; i++)
                    {
                        UiIcePop[i].sprite = nullSpriteUi;
                        UiIcePopOne[i].sprite = nullSpriteUi;
                        UiIcePopTwo[i].sprite = nullSpriteUi;
                        UiWaterIcePop[i].sprite = nullSpriteUi;
                        UiWaterIcePop[i].color = colorWater[0];
                    }
                }
                switch (randomNumberFood)
                {
                    case 1:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0);
                        break;
                    case 2:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1);
                        break;
                    case 3:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.33f);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0f);
                        UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.33f);
                        break;
                    case 4:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.8f);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0.66f);
                        UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -0.58f);
                        UiIcePop[3].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.8f);
                        break;
                }
                break;
            // Type 16 clears all four icons first, then shows giveSpriteUi for each item at size
            // 1. coreGame.numberFoodlimit must be between 1 and 4 to fit the four icons.
            case 16:
                if (CanPlayAudioOrder_Bool)
                {
                    IcePopSoundManager.Instance.PlaysoundFX(CustomerOrder_Audio, 1);
                    CanPlayAudioOrder_Bool = false;
                }
                canPlace = true;
                for (int i = 0; i < UiIcePop.Length; i++)
                {
                    UiIcePop[i].sprite = nullSpriteUi;
                    UiIcePopOne[i].sprite = nullSpriteUi;
                    UiIcePopTwo[i].sprite = nullSpriteUi;
                    UiWaterIcePop[i].sprite = nullSpriteUi;
                    UiWaterIcePop[i].color = colorWater[0];
                }
                for (int i = 0; i < randomNumberFood; i++)
                {
                    UiIcePop[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1f, 1f);
                    UiIcePop[i].sprite = giveSpriteUi[i];
                    UiIcePopOne[i].sprite = nullSpriteUi;
                    UiIcePopTwo[i].sprite = nullSpriteUi;
                    UiWaterIcePop[i].sprite = nullSpriteUi;
                    UiWaterIcePop[i].color = colorWater[0];
                }

                switch (randomNumberFood)
                {
                    case 1:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0);
                        break;
                    case 2:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1);
                        break;
                    case 3:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.33f);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0f);
                        UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.33f);
                        break;
                    case 4:
                        UiIcePop[0].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 1.8f);
                        UiIcePop[1].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, 0.66f);
                        UiIcePop[2].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -0.58f);
                        UiIcePop[3].transform.localPosition = new Vector2(UiIcePop[0].transform.localPosition.x, -1.8f);
                        break;
                }
                break;
        }
        yield return null;
    }

    /// <summary>
    /// Serves an item delivered by a dragged object. foodTpye is the item kind (1 bowl, 2 mango, 3
    /// KhanomKrok or coconut, 4 waffle, 5 water), and getFood, set by the trigger match, gives the
    /// order slot. Icon highlights are cleared first.
    /// </summary>
    public void PlaceFood(int foodTpye)
    {
        ScaleUiIcePopReduce();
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
                // Each case sets i to randomNumberFood, so the loop body runs at most once; with
                // an empty order nothing is served.
                for (int i = 0; i < randomNumberFood; i++)
                {
                    switch (foodTpye)
                    {
                        // A bowl marks its slot as served, then tallies each topping and the syrup
                        // for pricing and zeroes them. Each serve adds 5 seconds of patience
                        // capped at checkTimeWait (17 + 5 with a cap of 20 gives 20), and then
                        // CheckRemeaingFood decides whether to pay.
                        case 1:
                            IcePopSoundManager.Instance.PlaysoundCustomerServe();
                            icePopNumberXp++;

                            foodSort[getFood] = 0;


                            UiIcePop[getFood].sprite = nullSpriteUi;
                            UiIcePopOne[getFood].sprite = nullSpriteUi;

                            switch (icePopTypeOne[getFood])
                            {
                                case 1:
                                    noCoconutJelly++;
                                    icePopTypeOne[getFood] = 0;
                                    break;
                                case 2:
                                    noPumpkin++;
                                    icePopTypeOne[getFood] = 0;
                                    break;
                                case 3:
                                    noTaro++;
                                    icePopTypeOne[getFood] = 0;
                                    break;
                                case 4:
                                    noWaterChestnuts++;
                                    icePopTypeOne[getFood] = 0;
                                    break;
                                case 5:
                                    noCorn++;
                                    icePopTypeOne[getFood] = 0;
                                    break;
                            }



                            // The second topping and syrup are tallied only when the slot has
                            // them.
                            if (icePopTypeTwo[getFood] != 0)
                            {
                                UiIcePopTwo[getFood].sprite = nullSpriteUi;

                                switch (icePopTypeTwo[getFood])
                                {
                                    case 1:
                                        noCoconutJelly++;
                                        icePopTypeTwo[getFood] = 0;
                                        break;
                                    case 2:
                                        noPumpkin++;
                                        icePopTypeTwo[getFood] = 0;
                                        break;
                                    case 3:
                                        noTaro++;
                                        icePopTypeTwo[getFood] = 0;
                                        break;
                                    case 4:
                                        noWaterChestnuts++;
                                        icePopTypeTwo[getFood] = 0;
                                        break;
                                    case 5:
                                        noCorn++;
                                        icePopTypeTwo[getFood] = 0;
                                        break;
                                }
                            }



                            if (waterSweetType[getFood] != 0)
                            {
                                UiWaterIcePop[getFood].sprite = nullSpriteUi;
                                switch (waterSweetType[getFood])
                                {
                                    case 1:
                                        noRedWater++;
                                        waterSweetType[getFood] = 0;
                                        break;
                                    case 2:
                                        noGreenWater++;
                                        waterSweetType[getFood] = 0;
                                        break;
                                }
                            }
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                            i = randomNumberFood;
                            break;

                        case 2:
                            IcePopSoundManager.Instance.PlaysoundCustomerServe();
                            foodSort[getFood] = 0;
                            UiIcePop[getFood].sprite = nullSpriteUi;

                            mangoNumberXp++;
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                            i = randomNumberFood;
                            break;
                        case 3:
                            IcePopSoundManager.Instance.PlaysoundCustomerServe();
                            foodSort[getFood] = 0;

                            UiIcePop[getFood].sprite = nullSpriteUi;

                            khanomKrokNumberXp++;
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                            i = randomNumberFood;
                            break;
                        case 4:
                            IcePopSoundManager.Instance.PlaysoundCustomerServe();
                            waffleXp++;
                            foodSort[getFood] = 0;
                            UiIcePop[getFood].sprite = nullSpriteUi;


                            // Waffle variants 1 and 2 add a priced extra; variant 0 is the plain
                            // waffle.
                            switch (icePopTypeOne[getFood])
                            {
                                case 0:
                                    icePopTypeOne[getFood] = 0;
                                    break;
                                case 1:
                                    icePopTypeOne[getFood] = 0;
                                    waffleCorn++;
                                    break;
                                case 2:
                                    icePopTypeOne[getFood] = 0;
                                    waffleCurrant++;
                                    break;

                            }
                            delayTimeWait += 5;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                            i = randomNumberFood;
                            break;
                        // Water adds coreGame.waterPlusTime under the same cap but serves no order
                        // slot, so it cannot complete an order.
                        case 5:
                            IcePopSoundManager.Instance.PlaysoundCustomerDrinkWater();

                            delayTimeWait += coreGame.waterPlusTime;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            i = randomNumberFood;
                            break;
                    }
                }
                break;
            // Type 16 counts every delivery up to 4, water included. It gains only half a second
            // of patience, blanks the next give icon and checks whether the limit is reached.
            case 16:
                if (coutFoodBeggar < 4)
                {
                    coutFoodBeggar += 1;
                }

                delayTimeWait += 0.5f;
                if (delayTimeWait > checkTimeWait)
                {
                    delayTimeWait = checkTimeWait;
                }
                switch (foodTpye)
                {
                    case 1:
                        IcePopSoundManager.Instance.PlaysoundCustomerServe();
                        icePopNumberXp++;

                        PlaceFoodHomeless();
                        break;
                    case 2:
                        IcePopSoundManager.Instance.PlaysoundCustomerServe();
                        mangoNumberXp++;

                        PlaceFoodHomeless();
                        break;
                    case 3:
                        IcePopSoundManager.Instance.PlaysoundCustomerServe();
                        khanomKrokNumberXp++;


                        PlaceFoodHomeless();
                        break;
                    case 4:
                        IcePopSoundManager.Instance.PlaysoundCustomerServe();
                        waffleXp++;

                        PlaceFoodHomeless();
                        break;
                    case 5:
                        IcePopSoundManager.Instance.PlaysoundCustomerDrinkWater();
                        PlaceFoodHomeless();
                        if (delayTimeWait > checkTimeWait)
                        {
                            delayTimeWait = checkTimeWait;
                        }
                        break;
                }
                CheckRemeaingFood();
                break;
        }
    }
    /// <summary>
    /// Blanks the first icon that is not already blank, so give icons disappear top to bottom as
    /// items arrive.
    /// </summary>
    void PlaceFoodHomeless()
    {
        if (UiIcePop[0].sprite != nullSpriteUi)
        {
            UiIcePop[0].sprite = nullSpriteUi;
        }
        else if (UiIcePop[1].sprite != nullSpriteUi)
        {
            UiIcePop[1].sprite = nullSpriteUi;
        }
        else if (UiIcePop[2].sprite != nullSpriteUi)
        {
            UiIcePop[2].sprite = nullSpriteUi;
        }
        else if (UiIcePop[3].sprite != nullSpriteUi)
        {
            UiIcePop[3].sprite = nullSpriteUi;
        }
    }
    /// <summary>
    /// Counts served slots into coutOrder and pays once all are served. Type 16 pays once
    /// coutFoodBeggar reaches coreGame.numberFoodlimit.
    /// </summary>
    void CheckRemeaingFood()
    {
        int i = 0;
        coutOrder = 0;

        if (typeBuyer < 16)
        {
            for (int j = 0; j < randomNumberFood; j++)
            {
                if (foodSort[j] == 0)
                {
                    i++;
                    coutOrder += 1;
                }
            }
            if (i == randomNumberFood)
            {
                PayMoney();
            }
        }
        else
        {
            if (coreGame.numberFoodlimit < 4)
            {
                if (coutFoodBeggar >= coreGame.numberFoodlimit)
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
    }

    /// <summary>
    /// Ends the visit, whether the order was completed or patience ran out, and sets stage 3 so
    /// Update stops the countdown and walks the figure out. Ordinary types are paid for what was
    /// actually served; type 16 gets a fixed gift.
    /// </summary>
    void PayMoney()
    {
        if (typeBuyer < 16)
        {
            CaculateMoney();
            stageBuyer = 3;
            // Money appears only when something priced was served. Each saved counter below stops
            // at its target, or once its matching completed flag is nonzero.
            if (totalMoney > 0)
            {

                // The payout object is moved to the slot and given its amount before it draws its
                // sprite.
                moneyObj.transform.position = transformGo[randomPositionGo].position;
                moneyObj.gold = false;
                moneyObj.moneyInt = totalMoney;
                moneyObj.CommantSpriteMoney();

                // typeAnimBuyer 5 and 11 are typeBuyer 4 and 10, and 6 and 12 are typeBuyer 5 and
                // 11.
                if (typeAnimBuyer == 5 || typeAnimBuyer == 11)
                {
                    if (PlayerPrefs.GetInt("noServePoliceman") < 250 && PlayerPrefs.GetInt("servePoliceman") == 0)
                    {
                        int temp = PlayerPrefs.GetInt("noServePoliceman");
                        temp++;
                        PlayerPrefs.SetInt("noServePoliceman", temp);
                    }
                }
                if (typeAnimBuyer == 6 || typeAnimBuyer == 12)
                {
                    if (PlayerPrefs.GetInt("noServeNurses") < 300 && PlayerPrefs.GetInt("serveNurses") == 0)
                    {
                        int temp = PlayerPrefs.GetInt("noServeNurses");
                        temp++;
                        PlayerPrefs.SetInt("noServeNurses", temp);
                    }
                }
                if (PlayerPrefs.GetInt("noServeAllClients") < 1000 && PlayerPrefs.GetInt("serveAllClients") == 0)
                {
                    int temp = PlayerPrefs.GetInt("noServeAllClients");
                    temp++;
                    PlayerPrefs.SetInt("noServeAllClients", temp);
                }
            }
           
            // XP tier from the patience left: 55 percent or more doubles xpPlus, 20 to 55 keeps
            // it, and below 20 gives none. For example, three items served at bar 60 give 6 XP.
            if (bar >= 55)
            {
                moneyObj.xpInt = xpPlus * 2;
            }
            else if (bar < 55 && bar >= 20)
            {
                moneyObj.xpInt = xpPlus;
            }
            else
            {
                moneyObj.xpInt = 0;
            }
            // Four-item orders drive a streak: finishing all four adds one to noServer4orderKanom,
            // while finishing fewer resets it to 0.
            if (randomNumberFood == 4)
            {
                if (coutOrder == randomNumberFood)
                {
                    if (PlayerPrefs.GetInt("noServer4orderKanom") < 15 && PlayerPrefs.GetInt("server4orderKanom") == 0)
                    {
                        int temp = PlayerPrefs.GetInt("noServer4orderKanom");
                        temp++;
                        PlayerPrefs.SetInt("noServer4orderKanom", temp);
                    }
                }
                else if (coutOrder < randomNumberFood)
                {
                    if (PlayerPrefs.GetInt("noServer4orderKanom") < 15 && PlayerPrefs.GetInt("server4orderKanom") == 0)
                    {
                        PlayerPrefs.SetInt("noServer4orderKanom", 0);
                    }
                }
            }

            // Adds the served item count to noSellKanom without going past 300; for example, 298
            // plus 4 stores 300 and 295 plus 4 stores 299.
            if (PlayerPrefs.GetInt("noSellKanom") < 300 && PlayerPrefs.GetInt("sellKanom") == 0)
            {
                int temp = PlayerPrefs.GetInt("noSellKanom");
                if ((temp + coutOrder) < 300)
                {
                    temp = temp + coutOrder;
                }
                else
                {
                    temp = 300;
                }


                PlayerPrefs.SetInt("noSellKanom", temp);
            }
            
            // The coreGame client counters count only fully served orders here, and only while
            // their saved targets are unmet.
            if (coutOrder == randomNumberFood && PlayerPrefs.GetInt("noFinsih25") < 25 && PlayerPrefs.GetInt("finsih25") == 0)
            {
                coreGame.coutClients25 += 1;
            }

            if (coutOrder == randomNumberFood && PlayerPrefs.GetInt("noFinsih60") < 60 && PlayerPrefs.GetInt("finsih60") == 0)
            {
                coreGame.coutClients60 += 1;
            }
        }
        else
        {
            // Type 16 reward depends on items given and coreGame.numberFoodlimit. For example,
            // with a limit of 3, two items give 10 XP and no money, and three give 10 XP and 1
            // money. No payout object is placed when nothing was given.
            stageBuyer = 3;
            if (coutFoodBeggar > 0)
            {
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
                            moneyObj.xpInt = 10;
                            moneyObj.moneyInt = 0;
                            break;
                        case 4:
                            moneyObj.xpInt = 10;
                            moneyObj.moneyInt = 3;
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
                    }
                }
                // The gift is placed at the slot and flagged gold so the payout object draws its
                // gift sprite.
                moneyObj.transform.position = transformGo[randomPositionGo].position;
                moneyObj.gold = true;
                moneyObj.CommantSpriteGift();
                if (typeAnimBuyer == 17)
                {
                    if (PlayerPrefs.GetInt("noServeHomeless") < 20 && PlayerPrefs.GetInt("serveHomeless") == 0)
                    {
                        int temp = PlayerPrefs.GetInt("noServeHomeless");
                        temp++;
                        PlayerPrefs.SetInt("noServeHomeless", temp);
                    }
                }
            }

            // For type 16 the client counters are incremented whether or not anything was given.
            if (PlayerPrefs.GetInt("noFinsih25") < 25 && PlayerPrefs.GetInt("finsih25") == 0)
            {
                coreGame.coutClients25 += 1;
            }

            if (PlayerPrefs.GetInt("noFinsih60") < 60 && PlayerPrefs.GetInt("finsih60") == 0)
            {
                coreGame.coutClients60 += 1;
            }
        }
    }

    /// <summary>
    /// Adds count times the coreGame price for each item, topping, syrup and waffle extra; for
    /// example, 2 bowls with one pumpkin topping cost 2 × priceBowlIcePop + pricePumpkin. xpPlus
    /// counts main items only, not toppings, syrup or water.
    /// </summary>
    void CaculateMoney()
    {
        int tempIcePop = icePopNumberXp * coreGame.priceBowlIcePop;
        int tempCoconutJelly = noCoconutJelly * coreGame.priceCoconutJelly;
        int tempPumpkin = noPumpkin * coreGame.pricePumpkin;
        int tempTaro = noTaro * coreGame.priceTaro;
        int tempWaterChestnuts = noWaterChestnuts * coreGame.priceWaterChestNuts;
        int tempCorn = noCorn * coreGame.priceCorn;
        int tempRedWater = noRedWater * coreGame.priceWaterRed;
        int tempGreenWater = noGreenWater * coreGame.priceWaterGreed;
        int tempMango = mangoNumberXp * coreGame.priceMangoCocoNutMilk;
        int tempkanomkrok = khanomKrokNumberXp * coreGame.priceKhanomKrok;
        int tempWaffle = waffleXp * coreGame.priceWaffle;

        int tempWaffleCorn = waffleCorn * coreGame.priceWaffleCorn;
        int tempWaffleCurrant = waffleCurrant * coreGame.priceWaffleCurrant;
        totalMoney = tempIcePop + tempCoconutJelly + tempPumpkin + tempTaro + tempWaterChestnuts + tempCorn
            + tempRedWater + tempGreenWater + tempMango + tempkanomkrok + tempWaffle + tempWaffleCorn+tempWaffleCurrant;
        xpPlus = icePopNumberXp + mangoNumberXp + khanomKrokNumberXp + waffleXp;
    }
    void CaculateSpecial()
    {
        switch (coutFoodBeggar)
        {
            case 1:
                print("Xp 5");
                xpPlus = 5;
                totalMoney = 0;
                break;
            case 2:
                print("Xp 10");
                xpPlus = 10;
                totalMoney = 0;
                break;
            case 3:
                print("Xp 10 Gold 1");
                xpPlus = 10;
                totalMoney = 1;
                break;
        }
    }
    /// <summary>
    /// Returns the buyer to stage 0 and frees its slot only when the figure has reached the exit
    /// and, if a payout was made, moneyObj.stageMoney is 1. It is public and is retried on every
    /// physics step the figure touches the exit. When coreGame.numberMaxBuyers is 0, it also calls
    /// coreGame.CheckEndGame.
    /// </summary>
    public void CheckResetBuyer()
    {
        int temp = 0;
        if (typeBuyer < 16)
        {
            if (totalMoney > 0)
            {
                if (moneyObj.stageMoney == 1)
                {
                    temp++;
                }
                if (getEnd == 1)
                {
                    temp++;
                }
                if (temp == 2)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    randomNumberFood = 0;
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    icePopTypeOne = new int[0];
                    icePopTypeTwo = new int[0];
                    waterSweetType = new int[0];
                    // Freeing the slot lets RandomPositionGo pick it again for another buyer.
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
                    temp++;
                }
                if (temp == 1)
                {
                    stageBuyer = 0;

                    foodSort.Clear();
                    randomNumberFood = 0;
                    typeAnimBuyer = 0;
                    icePopTypeOne = new int[0];
                    icePopTypeTwo = new int[0];
                    waterSweetType = new int[0];
                    coreGame.positionCan[randomPositionGo] = true;
                    if (coreGame.numberMaxBuyers == 0)
                    {
                        coreGame.CheckEndGame();
                    }
                }
            }
        }
        else
        {
            // Type 16 waits for collection only when it was given something, since only then was a
            // gift placed.
            if (coutFoodBeggar <= 0)
            {
                if (getEnd == 1)
                {
                    temp++;
                }
                if (temp == 1)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    randomNumberFood = 0;
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    icePopTypeOne = new int[0];
                    icePopTypeTwo = new int[0];
                    waterSweetType = new int[0];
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
                    temp++;
                }
                if (getEnd == 1)
                {
                    temp++;
                }
                if (temp == 2)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    randomNumberFood = 0;
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    icePopTypeOne = new int[0];
                    icePopTypeTwo = new int[0];
                    waterSweetType = new int[0];
                    coreGame.positionCan[randomPositionGo] = true;
                    if (coreGame.numberMaxBuyers == 0)
                    {
                        coreGame.CheckEndGame();
                    }
                }
            }
        }
    }

    /// <summary>
    /// The argument is an order slot index, not an item kind.
    /// </summary>
    public void ScaleUiIcePopPlus(int foodTpye)
    {
        UiIcePop[foodTpye].transform.localScale = scalePlusUiIcePop;
    }
    /// <summary>
    /// Restores only the icons of the current order. It runs whenever a claimed item leaves and
    /// before each serve.
    /// </summary>
    public void ScaleUiIcePopReduce()
    {
        for (int i = 0; i < randomNumberFood; i++)
        {
            UiIcePop[i].transform.localScale = scaleOriginUiIcePop;
        }
    }

    /// <summary>
    /// Turns remaining patience into a percentage: x is 100 divided by checkTimeWait and bar is
    /// delayTimeWait times x. So 10 seconds left of 20 gives bar 50 and a half-filled bar image,
    /// and the thresholds shared with PayMoney set the mood.
    /// </summary>
    void BarTime()
    {
        x = 100 / checkTimeWait;
        bar = delayTimeWait * x;
        float tempBar = bar / 100f;
        barTimeUi.GetComponent<Image>().fillAmount = tempBar;

        // At 55 percent or more, types 0 to 13 and 16 show mood 0 and the unhappy sound is
        // rearmed, so a time bonus that lifts patience back can let it play again. Types 14 and 15
        // use moods one step higher and change only after their order is shown.
        if (bar >= 55)
        {
            CanPlayAudioNotHappy_Bool = true;
            switch (typeBuyer)
            {
                default:
                    typeMood = 0;
                    break;
                case 14:
                case 15:
                    if (canPlace)
                    {
                        typeMood = 1;
                    }
                    break;
            }
        }
        else if (bar < 55 && bar >= 20)
        {
            if (CanPlayAudioNotHappy_Bool)
            {
                IcePopSoundManager.Instance.PlaysoundFX(CustomerNotHappy_Audio, 2);
                CanPlayAudioNotHappy_Bool = false;
            }
            switch (typeBuyer)
            {
                default:
                    typeMood = 1;
                    break;
                case 14:
                case 15:
                    if (canPlace)
                    {
                        typeMood = 2;
                    }
                    break;
            }
           
        }
        else
        {
            // Below 20 percent the lowest mood is shown, with no extra sound.
            switch (typeBuyer)
            {
                default:
                    typeMood = 2;
                    break;
                case 14:
                case 15:
                    if (canPlace)
                    {
                        typeMood = 3;
                    }
                    break;
            }
        }
    }

}
