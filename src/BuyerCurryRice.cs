/*
 * Runs one customer from arrival to departure and is reused for each new customer. SetUpBuyer
 * picks a customer type, an order, a start side and a free counter slot, then sets stageBuyer to
 * 1. Update walks the customer in, drains a wait timer while stageBuyer is 2, and walks it out at
 * 3. Trigger callbacks start SetUi on arrival, let dragged dishes, fish, sauce and glasses claim
 * this customer, and detect the exit point. PlaceFood records each delivery and refills time, and
 * PayMoney settles once the order is complete or the timer runs out. CheckResetBuyer then returns
 * the customer to stage 0 and frees its slot in coreGame.positionCan.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BuyerCurryRice : MonoBehaviour
{
    /// <summary>
    /// Shared game manager. This class reads its tutorial flag, level, per-type waits, prices and
    /// curry and egg ranges, and writes its slot table and client counters, so several customers
    /// coordinate through this one object.
    /// </summary>
    public CoreGameManagerCurryRice coreGame;
    /// <summary>
    /// FoodType calls PatternOne on this object and then reads noFood, noTwoCrry, noEgg and order
    /// from it, so those fields must be filled by that call.
    /// </summary>
    public PatternOderCurryRice pattern;

    /// <summary>
    /// Set in SetUpBuyer to a value from 0 to 16. Types 0–13 are regular customers. Types 14 and 15
    /// show question marks for five seconds before revealing their order. Type 16 follows a
    /// separate branch almost everywhere: it accepts any item and pays with a gift instead of
    /// money.
    /// </summary>
    public int typeBuyer;
    /// <summary>
    /// Stage 0 means idle: Update does nothing and the food triggers ignore the customer.
    /// RandomPositionGo moves it to 1, SetUi to 2, PayMoney to 3, and CheckResetBuyer back to 0.
    /// </summary>
    public int stageBuyer;//1=goPosition,2=stand,3 = endposition

    public Animator AnimBuyer;
    /// <summary>
    /// Equals typeBuyer + 1 while active and 0 after a reset. It is pushed to the Animator "Type"
    /// parameter every frame, and PayMoney uses it to choose which serve counters to bump.
    /// </summary>
    public int typeAnimBuyer;
    /// <summary>
    /// Pushed to the Animator "Mood" parameter every frame. BarTime sets 0, 1 or 2 for most types,
    /// and 1, 2 or 3 for types 14 and 15 once their order is shown.
    /// </summary>
    public int typeMood;
    /// <summary>
    /// The two edge points. The entry point is chosen at random and the exit is always the other
    /// one. Touching the exit object during stage 3 marks the walk-out as finished.
    /// </summary>
    public Transform[] transformStart = new Transform[2];
    /// <summary>
    /// The four counter slots, indexed the same way as coreGame.positionCan. Touching the object of
    /// the chosen slot during stage 1 triggers SetUi.
    /// </summary>
    public Transform[] transformGo = new Transform[4];
    public int randomPositionGo;
    /// <summary>
    /// Index into transformStart. SetUpBuyer pairs 0 with endPosition 1 and 1 with endPosition 0,
    /// so a customer always leaves on the side opposite to where it entered.
    /// </summary>
    private int randomStartPosition;
    private int endPosition;
    /// <summary>
    /// True only while the order is displayed and items may be given. It is false while walking and
    /// during the question-mark phase of types 14 and 15. The dish, fish and sauce triggers require
    /// it; the glass trigger does not.
    /// </summary>
    public bool canPlace;

    public GameObject board;
    /// <summary>
    /// Seconds of patience left. It drains during stage 2, and deliveries add time capped at
    /// checkTimeWait. checkTimeWait keeps the starting value and serves as the full-bar reference
    /// in BarTime.
    /// </summary>
    public float delayTimeWait;
    public float checkTimeWait;
    /// <summary>
    /// Number of order rows. It bounds foodSort and the three per-row arrays. For type 16 it is the
    /// number of gift icons shown, not the number of items required.
    /// </summary>
    public int randomNumberFood;
    public int totalMoney;
    /// <summary>
    /// Number of items given to a type 16 customer, capped at 4 and reset in SetUpBuyer. It decides
    /// the gift in PayMoney and whether CheckResetBuyer waits for the money object.
    /// </summary>
    private int coutFoodBeggar;
    public ParticleSystem hot;
    public MoneyPayCurryRice moneyObj;
    /// <summary>
    /// Base XP from CaculateMoney. PayMoney doubles it, keeps it or drops it to zero depending on
    /// bar.
    /// </summary>
    private int xpPlus;
    /// <summary>
    /// Set to 1 once the exit point is touched in stage 3. It is reset only in SetUpBuyer, so
    /// CheckResetBuyer can still see it when called later.
    /// </summary>
    private int getEnd;
    /// <summary>
    /// Both scales are captured from UiFood[0] in Start and then applied to every row, so all rows
    /// are expected to share that row's initial scale.
    /// </summary>
    private Vector2 scalePlusUiFood;
    private Vector2 scaleOriginUiFood;
    public float scaleFloatUi = 1.1f;
    /// <summary>
    /// Upgrade indices read from PlayerPrefs in Start and used directly as indices into the
    /// matching sprite arrays. Each saved value must therefore be a valid index into its array, or
    /// building the order display throws.
    /// </summary>
    private int levelDish, levelKraPao, levelPadPuk, levelMooWan, levelYum, levelKeowWan, levelJood,
    levelKaiDaow, levelOmlet, levelfish, levelchilliSauce;

    [Header("Audio")]
    private bool CanPlayAudioOrder_Bool;
    private bool CanPlayAudioNotHappy_Bool;

    public AudioClip CustomerOrder_Audio;
    public AudioClip CustomerNotHappy_Audio;
    public AudioClip FarangThink_Audio;
    public AudioClip FarangThinkEnd_Audio;

    /// <summary>
    /// Per-row food codes: 1 is a rice dish, 2 is chili sauce, 3 is fried fish, and a served row
    /// becomes 0. FoodType sorts the list ascending, so dish rows occupy the first curryRiceNumber
    /// indices and line up with the curry and egg arrays.
    /// </summary>
    public List<int> foodSort;
    /// <summary>
    /// Per-row dish details, with 0 meaning none. Curries range from 1 to coreGame.curryType. Eggs
    /// are 1 (shown with kaiDaowUi) or 2 (shown with omletUi). PlaceFood zeroes each value as it is
    /// counted.
    /// </summary>
    public int[] curryRiceTypeOne;
    public int[] curryRiceTypeTwo;
    public int[] eggFried;

    public GameObject barTimeUi;
    /// <summary>
    /// Percentage of patience left, from 0 to 100, computed by BarTime. It starts at 100 in
    /// SetUpBuyer and selects the XP multiplier in PayMoney.
    /// </summary>
    private float bar;
    private float x;

    /// <summary>
    /// For regular customers, the number of dish rows in the order. For type 16 it counts dishes
    /// received; it starts at 0, so the dish trigger accepts only one dish.
    /// </summary>
    public int curryRiceNumber;
    public int chiliSauceNumber;
    public int fishFriedNumber;
    /// <summary>
    /// Tallies of what was actually served. They are reset in RandomFood, filled in PlaceFood and
    /// priced in CaculateMoney; curryRiceNumberXp counts served dishes.
    /// </summary>
    public int curryRiceNumberXp;
    public int kraPaoNumber, pudPhukNumber, mooWanNumber, yumNumber, gangSomNumber, gangJudNumber;
    public int kaiDaowNumber, OmeletNumber;
    private int[] foodArry;
    /// <summary>
    /// How many leading dish rows receive a second curry (noTwoCrry) and an egg (noKaiDaow), copied
    /// from the pattern in FoodType.
    /// </summary>
    private int noTwoCrry, noKaiDaow;
    /// <summary>
    /// Row index matched by the latest trigger claim. PlaceFood clears that row, and
    /// OnTriggerExit2D resets it to 0.
    /// </summary>
    private int getFood;

    /// <summary>
    /// Four display rows. UiFood holds the main icon, and the rice, curry and egg images are
    /// overlays for the same row index.
    /// </summary>
    public Image[] UiFood;
    public Image[] UiRice = new Image[4];
    public Image[] UiCurryOne = new Image[4];
    public Image[] UiCurryTwo = new Image[4];
    public Image[] UiKaiDaow = new Image[4];
    public Sprite[] dishRiceUi;
    public Sprite[] fishUi = new Sprite[4];
    public Sprite[] chilliSauceUi = new Sprite[4];
    public Sprite[] omletUi = new Sprite[4];
    public Sprite[] giveSpriteUi = new Sprite[3];
    public Sprite riceUi;
    public Sprite[] kraPaoUi;
    public Sprite[] PudPukUi;
    public Sprite[] mooWanUi;
    public Sprite[] yumUi;
    public Sprite[] keowWanUi;
    public Sprite[] gangJoodUi;
    public Sprite[] kaiDaowUi;
    /// <summary>
    /// nullSpriteUi marks an empty slot. ScaleFoodHomeless and PlaceFoodHomeless compare against it
    /// to find the next row that still shows something.
    /// </summary>
    public Sprite questionMarkSpriteUi;
    public Sprite nullSpriteUi;
    /// <summary>
    /// Rows served so far, recounted by CheckRemeaingFood. PayMoney compares it with
    /// randomNumberFood to detect a complete order.
    /// </summary>
    private int coutOrder;
    public Color[] colorBarTime = new Color[3];

    // Use this for initialization
    void Start()
    {
        // Sets the three bar colours, captures the row scales from UiFood[0] (so that row must be
        // assigned), and loads every upgrade level used by SetUi.
        colorBarTime[0] = new Color(0f / 255f, 255f / 255f, 0f / 255f, 255f / 255f);
        colorBarTime[1] = new Color(255f / 255f, 0.7f, 0f / 255f, 255f / 255f);
        colorBarTime[2] = new Color(255f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
        scalePlusUiFood = new Vector2(UiFood[0].transform.localScale.x * scaleFloatUi, UiFood[0].transform.localScale.y * scaleFloatUi);
        scaleOriginUiFood = new Vector2(UiFood[0].transform.localScale.x, UiFood[0].transform.localScale.y);
        levelDish = PlayerPrefs.GetInt("LevelRiceCurryRice");
        levelKraPao = PlayerPrefs.GetInt("LevelKraPaoCurryRice");
        levelPadPuk = PlayerPrefs.GetInt("LevelPudPhukCurryRice");
        levelMooWan = PlayerPrefs.GetInt("LevelMooWanCurryRice");
        levelYum = PlayerPrefs.GetInt("LevelYumCurryRice");
        levelKeowWan = PlayerPrefs.GetInt("LevelGaengKeowWanCurryRice");
        levelJood = PlayerPrefs.GetInt("LevelGangJudCurryRice");
        levelKaiDaow = PlayerPrefs.GetInt("LevelKaiDaowCurryRice");
        levelOmlet = PlayerPrefs.GetInt("LevelOmeletCurryRice");
        levelfish = PlayerPrefs.GetInt("LevelFishFriedCurryRice");
        levelfish = PlayerPrefs.GetInt("LevelFishFriedCurryRice");
        levelchilliSauce = PlayerPrefs.GetInt("LevelChilliSauceCurryRice");
    }

    // Update is called once per frame
    void Update()
    {
        // Pressing A while a customer is standing sets its remaining wait to one second, so its
        // countdown ends almost at once.
        if (Input.GetKeyDown(KeyCode.A))
        {
            if (stageBuyer == 2)
            {
                delayTimeWait = 1f;
            }
        }
        // While paused, movement and countdowns stop and the heat particle is stopped, but the
        // Animator parameters are still pushed and physics triggers still run.
        if (!PauseMenuGame.pauseGame)
        {
            switch (stageBuyer)
            {
                case 0:
                    break;
                // go to position
                case 1:
                    // Walks at 7 units per second. There is no arrival check here: arrival is
                    // detected by the trigger with the slot object, which starts SetUi.
                    transform.position = Vector2.MoveTowards(transform.position, transformGo[randomPositionGo].position, Time.deltaTime * 7f);
                    board.SetActive(false);
                    canPlace = false;
                    break;
                case 2:
                    PlayHotPaticle();
                    if (!coreGame.tutorial)
                    {
                        // The customer keeps moving toward the slot centre in stage 2, because
                        // SetUi starts on first contact with the slot collider, before the centre
                        // is reached.
                        transform.position = Vector2.MoveTowards(transform.position, transformGo[randomPositionGo].position, Time.deltaTime * 7f);
                        // While hotting, the timer drains hottingEff times faster; with hottingEff
                        // 2, a 20 s wait lasts 10 s. When it reaches 0, PayMoney sets stage 3, so
                        // this branch pays only once.
                        if (delayTimeWait > 0)
                        {
                            if (!coreGame.hotting)
                            {
                                delayTimeWait -= Time.deltaTime;
                            }
                            else
                            {
                                delayTimeWait -= Time.deltaTime * coreGame.hottingEff;
                            }
                            BarTime();
                        }
                        else if (delayTimeWait <= 0)
                        {
                            PayMoney();
                        }
                    }
                    else if (coreGame.tutorial)
                    {
                        // In the tutorial, the timer drains only on level 15. On other tutorial
                        // levels the customer neither moves in stage 2 nor runs out of time.
                        if (coreGame.level == 15)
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
                    }
                    break;
                // StopPosition
                case 3:
                    // Walks back toward the exit at the same speed. Reaching it is detected in
                    // OnTriggerStay2D, which sets getEnd.
                    transform.position = Vector2.MoveTowards(transform.position, transformStart[endPosition].position, Time.deltaTime * 7f);
                    board.SetActive(false);
                    canPlace = false;
                    break;
            }
        }
        else
        {
            hot.Stop();
        }
        // Pushed every frame so the Animator follows changes made by SetUpBuyer, BarTime and
        // CheckResetBuyer.
        AnimBuyer.SetInteger("Type", typeAnimBuyer);
        AnimBuyer.SetInteger("Mood", typeMood);
    }

    /// <summary>
    /// Starts the heat particle if coreGame.hotting is on and the particle is stopped, then places
    /// it above the customer at a height chosen per typeBuyer. Type values without a case keep the
    /// previous position. This method never stops the particle.
    /// </summary>
    private void PlayHotPaticle()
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
                    hot.transform.localPosition = new Vector3(0f, 2.1f, -1f);
                    break;
                case 1:
                    hot.transform.localPosition = new Vector3(0f, 1.879f, -1f);
                    break;
                case 2:
                    hot.transform.localPosition = new Vector3(0f, 1.852f, -1f);
                    break;
                case 3:
                    hot.transform.localPosition = new Vector3(0f, 1.647f, -1f);
                    break;
                case 4:
                case 5:
                    hot.transform.localPosition = new Vector3(0f, 1.879f, -1f);
                    break;
                case 6:
                    hot.transform.localPosition = new Vector3(0f, 1.917f, -1f);
                    break;
                case 7:
                    hot.transform.localPosition = new Vector3(0f, 1.864f, -1f);
                    break;
                case 8:
                    hot.transform.localPosition = new Vector3(0f, 2.069f, -1f);
                    break;
                case 9:
                    hot.transform.localPosition = new Vector3(0f, 2f, -1f);
                    break;
                case 10:
                    hot.transform.localPosition = new Vector3(0f, 1.969f, -1f);
                    break;
                case 11:
                    hot.transform.localPosition = new Vector3(0f, 1.99f, -1f);
                    break;
                case 12:
                case 13:
                    hot.transform.localPosition = new Vector3(0f, 2.025f, -1f);
                    break;
                case 14:
                    hot.transform.localPosition = new Vector3(0f, 2.153f, -1f);
                    break;
                case 15:
                    hot.transform.localPosition = new Vector3(0f, 2.143f, -1f);
                    break;
                case 16:
                    hot.transform.localPosition = new Vector3(0f, 1.94f, -1f);
                    break;
            }

        }
    }

    /// <summary>
    /// Stops the heat particle only when coreGame.hotting is off; while it is on, the call has no
    /// effect.
    /// </summary>
    private void StopHotPaticle()
    {
        if (!coreGame.hotting)
        {
            hot.Stop();
        }
    }

    /// <summary>
    /// Re-initialises an idle customer. The steps run in order: roll the type, set the wait and the
    /// food, choose the start side, reset the payout state, and call RandomPositionGo last, because
    /// that call sets stage 1 and starts the walk.
    /// </summary>
    public void SetUpBuyer()
    {
        #region Type Buyer
        // Integer Random.Range excludes its maximum, so this yields 0 or 1.
        randomStartPosition = Random.Range(0, 2);
        int random = 0;
        if (!coreGame.tutorial)
        {
            // numberTypeBuyers selects the customer pool. A value other than 15, 16 or 17 leaves
            // typeBuyer at its previous value.
            switch (coreGame.numberTypeBuyers)
            {
                case 15:
                    typeBuyer = Random.Range(0, 14);
                    break;
                case 16:
                    // Rolls 0–11. A roll of 4 gives type 14 and a roll of 10 gives type 15, each a
                    // 1 in 12 chance, but only once timeInStage exceeds 30; otherwise the customer
                    // is a regular type 0–13.
                    random = Random.Range(0, 12);
                    switch (random)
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
                    }
                    break;
                case 17:
                    // Same as the 16 pool with a 13-way roll, plus rolls 0, 5 and 8 give type 16
                    // (3 in 13) whatever the stage time.
                    random = Random.Range(0, 13);
                    switch (random)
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
                            // Bumps both a lifetime PlayerPrefs count and the stage's
                            // coreGame.currentHomeless. On reaching maxHomeless it sets
                            // numberTypeBuyers to delayWait.Length - 1, which changes the pool the
                            // next SetUpBuyer call rolls from.
                            int total = PlayerPrefs.GetInt("CurryRiceHomeless");
                            total++;
                            PlayerPrefs.SetInt("CurryRiceHomeless", total);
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
        // Cleared before RandomFood so a reused customer starts its type 16 count at zero.
        coutFoodBeggar = 0;
        switch (typeBuyer)
        {
            //Male&Female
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
                // coreGame.delayWait is indexed by type, so it needs an entry for every type up to
                // 16. checkTimeWait keeps the starting value as the cap for refills and as the
                // 100% mark for the bar.
                delayTimeWait = coreGame.delayWait[typeBuyer];
                checkTimeWait = delayTimeWait;
                typeAnimBuyer = typeBuyer + 1;
                RandomFood();
                break;
            case 6:
            case 7:
            case 8:
            case 9:
                // Types 6–9 get a randomised wait, drawn from the type's delayWait value up to
                // that value plus 10.
                delayTimeWait = Random.Range(coreGame.delayWait[typeBuyer], coreGame.delayWait[typeBuyer] + 10);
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
        #endregion
        // Places the customer at its entry point and picks the opposite edge as its exit.
        transform.localPosition = transformStart[randomStartPosition].localPosition;
        switch (randomStartPosition)
        {
            case 0:
                endPosition = 1;
                break;
            case 1:
                endPosition = 0;
                break;
        }
        // Clears payout state left from the previous visit. moneyObj.buyer points the money object
        // back at this component.
        totalMoney = 0;
        xpPlus = 0;
        getEnd = 0;
        moneyObj.stageMoney = 0;
        moneyObj.buyer = gameObject.GetComponent<BuyerCurryRice>();
        // The bar starts full, so a customer paid before BarTime has run counts as fully patient
        // for XP.
        bar = 100f;
        RandomPositionGo();
    }

    /// <summary>
    /// Chooses a counter slot. The tutorial pins slot 1 on levels 1, 6 and 10 and slot 3 on levels
    /// 13 and 22; otherwise the slot is random from 0 to 3. A taken slot makes the method call
    /// itself to roll again, so it needs at least one true entry in coreGame.positionCan.
    /// </summary>
    private void RandomPositionGo()
    {
        if (coreGame.tutorial)
        {
            if (coreGame.level == 1 || coreGame.level == 6 || coreGame.level == 10)
            {
                randomPositionGo = 1;
            }
            else if (coreGame.level == 13 || coreGame.level == 22)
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
        else if (coreGame.positionCan[randomPositionGo])
        {
            // Claims the slot so other customers skip it, and starts the walk-in. CheckResetBuyer
            // releases the slot later.
            coreGame.positionCan[randomPositionGo] = false;
            stageBuyer = 1;
        }
    }

    /// <summary>
    /// Clears all order and served counters, then builds the order. Regular types use the pattern,
    /// or fixed orders in the tutorial. Types 14 and 15 always use the pattern. Type 16 only sets
    /// how many gift icons to show.
    /// </summary>
    private void RandomFood()
    {
        // set up all parameter
        curryRiceNumberXp = 0; curryRiceNumber = 0; noTwoCrry = 0; noKaiDaow = 0; kaiDaowNumber = 0; OmeletNumber = 0;
        kraPaoNumber = 0; pudPhukNumber = 0; mooWanNumber = 0; yumNumber = 0; gangSomNumber = 0; gangJudNumber = 0;
        chiliSauceNumber = 0; fishFriedNumber = 0; coutOrder = 0;
        // Random Food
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
                // Tutorial orders are fixed and appended to foodSort, which relies on
                // CheckResetBuyer having cleared the list after the previous customer. Tutorial
                // levels other than these five leave the order unchanged.
                if (!coreGame.tutorial)
                {
                    FoodType();
                }
                else if (coreGame.tutorial)
                {
                    switch (coreGame.level)
                    {
                        case 1:
                            randomNumberFood = 1;
                            foodSort.Add(1);
                            curryRiceNumber = 1;
                            curryRiceTypeOne = new int[randomNumberFood];
                            curryRiceTypeTwo = new int[randomNumberFood];
                            eggFried = new int[randomNumberFood];
                            // Level 1 asks for curry 1 with no egg. Levels 5 and 10 ask for curry
                            // 2 with egg code 1 and egg code 2 respectively.
                            curryRiceTypeOne[0] = 1; curryRiceTypeTwo[0] = 0; eggFried[0] = 0;
                            break;
                        case 5:
                            randomNumberFood = 1;
                            foodSort.Add(1);
                            curryRiceNumber = 1;
                            curryRiceTypeOne = new int[randomNumberFood];
                            curryRiceTypeTwo = new int[randomNumberFood];
                            eggFried = new int[randomNumberFood];
                            curryRiceTypeOne[0] = 2; curryRiceTypeTwo[0] = 0; eggFried[0] = 1;
                            break;
                        case 10:
                            randomNumberFood = 1;
                            foodSort.Add(1);
                            curryRiceNumber = 1;
                            curryRiceTypeOne = new int[randomNumberFood];
                            curryRiceTypeTwo = new int[randomNumberFood];
                            eggFried = new int[randomNumberFood];
                            curryRiceTypeOne[0] = 2; curryRiceTypeTwo[0] = 0; eggFried[0] = 2;
                            break;
                        case 13:
                            randomNumberFood = 1;
                            // Levels 13 and 22 order a single sauce (code 2) or fish (code 3), so
                            // no curry arrays are needed.
                            foodSort.Add(2);
                            break;
                        case 22:
                            randomNumberFood = 1;
                            foodSort.Add(3);
                            break;
                    }
                }
                break;
            case 14:
            case 15:
                FoodType();
                break;
            // With numberFoodlimit 4 the customer shows 3 gift icons, while a limit of 3 shows 3
            // and a limit of 2 shows 2. CheckRemeaingFood still requires numberFoodlimit items
            // before paying.
            case 16:
                if (coreGame.numberFoodlimit < 4)
                {
                    randomNumberFood = coreGame.numberFoodlimit;
                }
                else
                {
                    randomNumberFood = coreGame.numberFoodlimit - 1;
                }
                break;
        }
    }

    /// <summary>
    /// Copies the pattern's order, counts its dish rows, sorts the codes, then fills the per-row
    /// curry and egg arrays. The dish rows must come first in the sorted list because those arrays
    /// are filled from index 0.
    /// </summary>
    private void FoodType()
    {
        pattern.PatternOne();
        randomNumberFood = pattern.noFood;
        foodArry = new int[randomNumberFood];
        noTwoCrry = pattern.noTwoCrry;
        noKaiDaow = pattern.noEgg;
        // Only code 1 affects curryRiceNumber; sauce and fish rows need no extra data.
        for (int i = 0; i < randomNumberFood; i++)
        {
            foodArry[i] = pattern.order[i];
            switch (foodArry[i])
            {
                case 1:
                    curryRiceNumber++;
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
        }
        // Rebuilt as a new list and sorted ascending. For example, order [3,1,2,1] becomes
        // [1,1,2,3] with curryRiceNumber 2, so the curries sit at indices 0 and 1.
        foodSort = new List<int> { };
        for (int i = 0; i < randomNumberFood; i++)
        {
            foodSort.Add(foodArry[i]);
        }
        foodSort.Sort();
        // RandomCurryTwo compares against curryRiceTypeOne, so RandomCurryOne must run first.
        RandomCurryOne();
        RandomCurryTwo();
        RandomKaiDaow();
    }

    /// <summary>
    /// Sizes the array to the whole order and fills only the first curryRiceNumber entries with a
    /// curry from 1 to curryType; the remaining rows stay 0.
    /// </summary>
    private void RandomCurryOne()
    {
        curryRiceTypeOne = new int[randomNumberFood];
        for (int i = 0; i < curryRiceNumber; i++)
        {
            int TypeCurry = UnityEngine.Random.Range(1, coreGame.curryType + 1);
            curryRiceTypeOne[i] = TypeCurry;
        }
    }

    /// <summary>
    /// Gives the first noTwoCrry rows a second curry that differs from the first. A clash
    /// decrements i so the same row is drawn again. For example, with curryType 3 and a first curry
    /// of 2, a draw of 2 repeats until 1 or 3 comes up. A row whose first curry is set therefore
    /// needs curryType of at least 2.
    /// </summary>
    private void RandomCurryTwo()
    {
        curryRiceTypeTwo = new int[randomNumberFood];
        for (int i = 0; i < noTwoCrry; i++)
        {
            int TypeCurry = UnityEngine.Random.Range(1, coreGame.curryType + 1);
            if (curryRiceTypeOne[i] == TypeCurry)
            {
                i--;
            }
            else
            {
                curryRiceTypeTwo[i] = TypeCurry;
            }
        }
    }

    /// <summary>
    /// Gives the first noKaiDaow rows an egg code from 1 to eggType; all other rows keep 0.
    /// </summary>
    private void RandomKaiDaow()
    {
        eggFried = new int[randomNumberFood];
        for (int i = 0; i < noKaiDaow; i++)
        {
            eggFried[i] = UnityEngine.Random.Range(1, coreGame.eggType + 1);
        }
    }

    /// <summary>
    /// Arriving at the chosen slot during stage 1 arms the order sound and starts SetUi, which
    /// switches to stage 2 after 0.2 s.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        #region InPosition which buyer go
        if (other.gameObject == transformGo[randomPositionGo].gameObject)
        {
            if (stageBuyer == 1)
            {
                CanPlayAudioOrder_Bool = true;
                StartCoroutine("SetUi");
            }
        }
        #endregion
    }

    /// <summary>
    /// Every physics step, this handles slot arrival, exit arrival and offered items. A SetUi
    /// coroutine starts on each step spent on the slot until stage 2 begins; only the first to
    /// resume plays the order sound, because it clears the flag.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject == transformGo[randomPositionGo].gameObject)
        {
            if (stageBuyer == 1)
            {
                StartCoroutine("SetUi");
            }
        }

        // Touching the exit during stage 3 marks the end and asks CheckResetBuyer to reset.
        // Because this repeats every step, the reset happens as soon as the money condition is
        // also met.
        if (other.gameObject == transformStart[endPosition].gameObject)
        {
            if (stageBuyer == 3)
            {
                getEnd = 1;
                CheckResetBuyer();
            }
        }

        #region taging food to Button
        // Rice dishes. A regular customer claims the dish only if it matches a dish row exactly.
        // The loop stops at curryRiceNumber because the sorted order keeps dish rows first; a
        // served row reads 0 and is skipped.
        if (other.gameObject.tag == "DishRice")
        {
            if (canPlace)
            {
                switch (stageBuyer)
                {
                    case 2:
                        if (typeBuyer < 16)
                        {
                            for (int i = 0; i < curryRiceNumber; i++)
                            {
                                if (foodSort[i] == 1)
                                {
                                    if (other.gameObject.GetComponent<DishRice>().rice == 1)
                                    {
                                        if (other.gameObject.GetComponent<DishRice>().typeCurryOne == curryRiceTypeOne[i])
                                        {
                                            // Requires the same second curry and the same egg, and
                                            // an unclaimed dish. The next branch accepts the two
                                            // curries in swapped order: an order of curries 2 and
                                            // 5 matches a dish holding 5 then 2.
                                            if (other.gameObject.GetComponent<DishRice>().typeCurryTwo == curryRiceTypeTwo[i] &&
                                            other.gameObject.GetComponent<DishRice>().kai == eggFried[i] &&
                                            other.gameObject.GetComponent<DishRice>().buyer == null)
                                            {
                                                other.gameObject.GetComponent<DishRice>().buyer = gameObject;
                                                other.gameObject.GetComponent<DishRice>().canPlace = true;
                                                ScaleUiFoodPlus(i);
                                                getFood = i;
                                                // Records the row for PlaceFood and jumps i to the
                                                // end, so one dish claims at most one row.
                                                i = randomNumberFood;
                                            }
                                        }
                                        else if (other.gameObject.GetComponent<DishRice>().typeCurryOne == curryRiceTypeTwo[i] &&
                                        other.gameObject.GetComponent<DishRice>().typeCurryTwo == curryRiceTypeOne[i] &&
                                        other.gameObject.GetComponent<DishRice>().kai == eggFried[i] &&
                                        other.gameObject.GetComponent<DishRice>().buyer == null)
                                        {
                                            other.gameObject.GetComponent<DishRice>().buyer = gameObject;
                                            other.gameObject.GetComponent<DishRice>().canPlace = true;
                                            ScaleUiFoodPlus(i);
                                            getFood = i;
                                            i = randomNumberFood;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A type 16 customer takes any unclaimed dish that has rice and a
                            // first curry, but only until one dish has been received, since
                            // PlaceFood increments curryRiceNumber.
                            if (curryRiceNumber < 1)
                            {
                                if (other.gameObject.GetComponent<DishRice>().rice != 0 &&
                                other.gameObject.GetComponent<DishRice>().typeCurryOne != 0 &&
                                other.gameObject.GetComponent<DishRice>().buyer == null)
                                {
                                    other.gameObject.GetComponent<DishRice>().buyer = gameObject;
                                    other.gameObject.GetComponent<DishRice>().canPlace = true;
                                    ScaleFoodHomeless();
                                }
                            }
                        }
                        break;
                }
            }
        }
        #endregion
        #region fishfried
        if (other.gameObject.tag == "FishFried")
        {
            if (canPlace)
            {
                switch (stageBuyer)
                {
                    case 2:
                        if (typeBuyer < 16)
                        {
                            // Fried fish is claimed for the first row coded 3, provided the fish
                            // is unclaimed and its own stage is not 3.
                            for (int i = 0; i < randomNumberFood; i++)
                            {
                                if (foodSort[i] == 3)
                                {
                                    if (other.gameObject.GetComponent<FishFriedDrag>().buyer == null)
                                    {
                                        if (other.gameObject.GetComponent<FishFriedDrag>().stage != 3)
                                        {
                                            other.gameObject.GetComponent<FishFriedDrag>().buyer = gameObject;
                                            other.gameObject.GetComponent<FishFriedDrag>().canPlace = true;
                                            ScaleUiFoodPlus(i);
                                            getFood = i;
                                            i = randomNumberFood;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Type 16 takes one fish in total; fishFriedNumber counts the fish
                            // already received.
                            if (fishFriedNumber < 1)
                            {
                                if (other.gameObject.GetComponent<FishFriedDrag>().buyer == null)
                                {
                                    if (other.gameObject.GetComponent<FishFriedDrag>().stage != 3)
                                    {
                                        other.gameObject.GetComponent<FishFriedDrag>().buyer = gameObject;
                                        other.gameObject.GetComponent<FishFriedDrag>().canPlace = true;
                                        ScaleFoodHomeless();
                                    }
                                }
                            }
                        }

                        break;
                }
            }
        }
        #endregion
        #region ChilliSauce
        if (other.gameObject.tag == "ChiliSauce")
        {
            if (canPlace)
            {
                switch (stageBuyer)
                {
                    case 2:
                        if (typeBuyer < 16)
                        {
                            for (int i = 0; i < randomNumberFood; i++)
                            {
                                // Chili sauce is claimed for the first row coded 2, if the bottle
                                // is unclaimed.
                                if (foodSort[i] == 2)
                                {
                                    if (other.gameObject.GetComponent<ChiliSauceDrag>().buyer == null)
                                    {
                                        other.gameObject.GetComponent<ChiliSauceDrag>().buyer = gameObject;
                                        other.gameObject.GetComponent<ChiliSauceDrag>().canPlace = true;
                                        ScaleUiFoodPlus(i);
                                        getFood = i;
                                        i = randomNumberFood;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Type 16 takes one sauce in total, counted by chiliSauceNumber.
                            if (chiliSauceNumber < 1)
                            {
                                if (other.gameObject.GetComponent<ChiliSauceDrag>().buyer == null)
                                {
                                    other.gameObject.GetComponent<ChiliSauceDrag>().buyer = gameObject;
                                    other.gameObject.GetComponent<ChiliSauceDrag>().canPlace = true;
                                    ScaleFoodHomeless();
                                }
                            }
                        }
                        break;
                }
            }
        }
        #endregion
        #region Glass
        // Glasses skip the canPlace check, so any standing customer can take water, even during
        // the question-mark phase. The first customer to touch the glass becomes its target.
        if (other.gameObject.tag == "GlassWaterCurry")
        {
            //showOrder
            switch (stageBuyer)
            {
                case 2:
                    other.gameObject.GetComponent<GlassWaterCurryRice>().canPlace = true;
                    if (other.gameObject.GetComponent<GlassWaterCurryRice>().buyers == null)
                    {
                        other.gameObject.GetComponent<GlassWaterCurryRice>().buyers = gameObject.GetComponent<BuyerCurryRice>();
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
    /// Enlarges the first row that still shows an icon. PlaceFoodHomeless blanks rows in the same
    /// order, so the highlighted icon is the one the next delivery removes.
    /// </summary>
    private void ScaleFoodHomeless()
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
    /// When an item leaves the customer's area, its claim and its place flag are cleared and every
    /// row returns to normal size. The claim is cleared whenever any buyer is set, whichever
    /// customer holds it.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "DishRice")
        {
            if (other.gameObject.GetComponent<DishRice>().buyer != null)
            {
                other.gameObject.GetComponent<DishRice>().buyer = null;
                other.gameObject.GetComponent<DishRice>().canPlace = false;
                ScaleUiFoodReduce();
                getFood = 0;
            }
        }
        if (other.gameObject.tag == "FishFried")
        {
            if (other.gameObject.GetComponent<FishFriedDrag>().buyer != null)
            {
                other.gameObject.GetComponent<FishFriedDrag>().buyer = null;
                other.gameObject.GetComponent<FishFriedDrag>().canPlace = false;
                ScaleUiFoodReduce();
                getFood = 0;
            }
        }
        if (other.gameObject.tag == "ChiliSauce")
        {
            if (other.gameObject.GetComponent<ChiliSauceDrag>().buyer != null)
            {
                other.gameObject.GetComponent<ChiliSauceDrag>().buyer = null;
                other.gameObject.GetComponent<ChiliSauceDrag>().canPlace = false;
                ScaleUiFoodReduce();
                getFood = 0;
            }
        }
        if (other.gameObject.tag == "GlassWaterCurry")
        {
            other.gameObject.GetComponent<GlassWaterCurryRice>().canPlace = false;
            other.gameObject.GetComponent<GlassWaterCurryRice>().buyers = null;
            ScaleUiFoodReduce();
        }
    }

    /// <summary>
    /// Shows the order after a 0.2 s settle delay and enables deliveries. Regular types show it at
    /// once. Types 14 and 15 show question marks for five seconds first. Type 16 shows gift icons.
    /// </summary>
    IEnumerator SetUi()
    {

        yield return new WaitForSeconds(0.2f);
        // Stage 2 starts the countdown in Update and lets the triggers accept items.
        stageBuyer = 2;
        board.SetActive(true);
        switch (typeBuyer)
        {
            //Male&Female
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
                    RadkhaoSoundManager.Instance.PlaysoundFX(CustomerOrder_Audio, 1f);
                    CanPlayAudioOrder_Bool = false;
                }

                canPlace = true;

                #region To Normal
                // Fills one row per order entry from its food code. Sprites are picked by the
                // upgrade levels loaded in Start.
                for (int i = 0; i < randomNumberFood; i++)
                {
                    switch (foodSort[i])
                    {
                        case 1:
                            int check_Sprite = curryRiceTypeOne[i];
                            UiRice[i].sprite = riceUi;
                            UiFood[i].sprite = dishRiceUi[levelDish];
                            // Each kind of food gets its own icon size: dishes are wider than
                            // sauce and fish icons.
                            UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(2.3f, 1.2f);

                            switch (check_Sprite)
                            {
                                case 1:
                                    UiCurryOne[i].sprite = kraPaoUi[levelKraPao];
                                    break;
                                case 2:
                                    UiCurryOne[i].sprite = PudPukUi[levelPadPuk];
                                    break;
                                case 3:
                                    UiCurryOne[i].sprite = mooWanUi[levelMooWan];
                                    break;
                                case 4:
                                    UiCurryOne[i].sprite = yumUi[levelYum];
                                    break;
                                case 5:
                                    UiCurryOne[i].sprite = keowWanUi[levelKeowWan];
                                    break;
                                case 6:
                                    UiCurryOne[i].sprite = gangJoodUi[levelJood];
                                    break;
                            }

                            // A second curry of 0 leaves the overlay blank, so single-curry dishes
                            // show one curry.
                            switch (curryRiceTypeTwo[i])
                            {
                                case 0:
                                    UiCurryTwo[i].sprite = nullSpriteUi;
                                    break;
                                case 1:
                                    UiCurryTwo[i].sprite = kraPaoUi[levelKraPao];
                                    break;
                                case 2:
                                    UiCurryTwo[i].sprite = PudPukUi[levelPadPuk];
                                    break;
                                case 3:
                                    UiCurryTwo[i].sprite = mooWanUi[levelMooWan];
                                    break;
                                case 4:
                                    UiCurryTwo[i].sprite = yumUi[levelYum];
                                    break;
                                case 5:
                                    UiCurryTwo[i].sprite = keowWanUi[levelKeowWan];
                                    break;
                                case 6:
                                    UiCurryTwo[i].sprite = gangJoodUi[levelJood];
                                    break;
                            }

                            switch (eggFried[i])
                            {
                                case 1:
                                    UiKaiDaow[i].sprite = kaiDaowUi[levelKaiDaow];
                                    break;
                                case 2:
                                    UiKaiDaow[i].sprite = omletUi[levelOmlet];
                                    break;
                                default:
                                    UiKaiDaow[i].sprite = nullSpriteUi;
                                    break;
                            }
                            break;
                        case 2:
                            UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.6f, 1.2f);
                            UiFood[i].sprite = chilliSauceUi[levelchilliSauce];
                            UiRice[i].sprite = nullSpriteUi;
                            UiCurryOne[i].sprite = nullSpriteUi;
                            UiCurryTwo[i].sprite = nullSpriteUi;
                            UiKaiDaow[i].sprite = nullSpriteUi;
                            break;
                        case 3:
                            UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.5f, 1.2f);
                            UiFood[i].sprite = fishUi[levelfish];
                            UiRice[i].sprite = nullSpriteUi;
                            UiCurryOne[i].sprite = nullSpriteUi;
                            UiCurryTwo[i].sprite = nullSpriteUi;
                            UiKaiDaow[i].sprite = nullSpriteUi;
                            break;
                    }
                }
                #endregion
                // Blanks rows left over from a longer previous order.
                if (randomNumberFood < 4)
                {
                    for (int i = randomNumberFood; i <= UiFood.Length - 1; i++)
                    {
                        UiFood[i].sprite = nullSpriteUi;
                        UiRice[i].sprite = nullSpriteUi;
                        UiCurryOne[i].sprite = nullSpriteUi;
                        UiCurryTwo[i].sprite = nullSpriteUi;
                        UiKaiDaow[i].sprite = nullSpriteUi;
                    }
                }
                // Stacks the shown rows vertically by count. Every row takes its x from row 0, so
                // the rows stay in one column.
                switch (randomNumberFood)
                {
                    case 1:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.1f);
                        break;
                    case 2:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.72f);
                        break;
                    case 3:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.275f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.1f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.355f);
                        break;
                    case 4:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.7f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.5f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.7f);
                        UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.7f);
                        break;
                }
                break;
            case 14:
            case 15:
                // Types 14 and 15 block deliveries while the question marks show. Their mood is
                // forced to 0, and BarTime leaves it there until canPlace turns true.
                typeMood = 0;
                canPlace = false;
                for (int x = 0; x < 4; x++)
                {
                    UiFood[x].sprite = questionMarkSpriteUi;
                    UiRice[x].sprite = nullSpriteUi;
                    UiCurryOne[x].sprite = nullSpriteUi;
                    UiCurryTwo[x].sprite = nullSpriteUi;
                    UiKaiDaow[x].sprite = nullSpriteUi;
                }
                UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.7f);
                UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.5f);
                UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.7f);
                UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.7f);
                if (CanPlayAudioOrder_Bool)
                {
                    RadkhaoSoundManager.Instance.PlaysoundFX(FarangThink_Audio, 1f);
                    CanPlayAudioOrder_Bool = false;
                }
                // The countdown keeps running in Update during this five-second wait, so these
                // customers lose patience while still deciding.
                yield return new WaitForSeconds(5);

                // The end-of-thinking sound plays when canPlace is still false after the wait,
                // which is then the case since nothing else in this class sets it true during the
                // wait.
                if (!canPlace)
                {
                    RadkhaoSoundManager.Instance.PlaysoundFX(FarangThinkEnd_Audio, 1f);
                }
                canPlace = true;

                // From here the reveal matches the regular path: rows, sizes, leftover blanking
                // and layout.
                for (int i = 0; i < randomNumberFood; i++)
                {
                    switch (foodSort[i])
                    {
                        case 1:
                            int check_Sprite = curryRiceTypeOne[i];
                            UiRice[i].sprite = riceUi;
                            UiFood[i].sprite = dishRiceUi[levelDish];
                            UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(2.3f, 1.2f);

                            switch (check_Sprite)
                            {
                                case 1:{
                                    UiCurryOne[i].sprite = kraPaoUi[levelKraPao];
                                    }
                                    break;
                                case 2:
                                    UiCurryOne[i].sprite = PudPukUi[levelPadPuk];
                                    break;
                                case 3:
                                    UiCurryOne[i].sprite = mooWanUi[levelMooWan];
                                    break;
                                case 4:
                                    UiCurryOne[i].sprite = yumUi[levelYum];
                                    break;
                                case 5:
                                    UiCurryOne[i].sprite = keowWanUi[levelKeowWan];
                                    break;
                                case 6:
                                    UiCurryOne[i].sprite = gangJoodUi[levelJood];
                                    break;
                            }

                            switch (curryRiceTypeTwo[i])
                            {
                                case 0:
                                    UiCurryTwo[i].sprite = nullSpriteUi;
                                    break;
                                case 1:
                                    UiCurryTwo[i].sprite = kraPaoUi[levelKraPao];
                                    break;
                                case 2:
                                    UiCurryTwo[i].sprite = PudPukUi[levelPadPuk];
                                    break;
                                case 3:
                                    UiCurryTwo[i].sprite = mooWanUi[levelMooWan];
                                    break;
                                case 4:
                                    UiCurryTwo[i].sprite = yumUi[levelYum];
                                    break;
                                case 5:
                                    UiCurryTwo[i].sprite = keowWanUi[levelKeowWan];
                                    break;
                                case 6:
                                    UiCurryTwo[i].sprite = gangJoodUi[levelJood];
                                    break;
                            }

                            switch (eggFried[i])
                            {
                                case 1:
                                    UiKaiDaow[i].sprite = kaiDaowUi[levelKaiDaow];
                                    break;
                                case 2:
                                    UiKaiDaow[i].sprite = omletUi[levelOmlet];
                                    break;
                                default:
                                    UiKaiDaow[i].sprite = nullSpriteUi;
                                    break;
                            }
                            break;
                        case 2:
                            UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.6f, 1.2f);
                            UiFood[i].sprite = chilliSauceUi[levelchilliSauce];
                            UiRice[i].sprite = nullSpriteUi;
                            UiCurryOne[i].sprite = nullSpriteUi;
                            UiCurryTwo[i].sprite = nullSpriteUi;
                            UiKaiDaow[i].sprite = nullSpriteUi;
                            break;
                        case 3:
                            UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.5f, 1.2f);
                            UiFood[i].sprite = fishUi[levelfish];
                            UiRice[i].sprite = nullSpriteUi;
                            UiCurryOne[i].sprite = nullSpriteUi;
                            UiCurryTwo[i].sprite = nullSpriteUi;
                            UiKaiDaow[i].sprite = nullSpriteUi;
                            break;
                    }
                }
                if (randomNumberFood < 4)
                {
                    for (int i = randomNumberFood; i <= UiFood.Length - 1; i++)
                    {
                        UiFood[i].sprite = nullSpriteUi;
                        UiRice[i].sprite = nullSpriteUi;
                        UiCurryOne[i].sprite = nullSpriteUi;
                        UiCurryTwo[i].sprite = nullSpriteUi;
                        UiKaiDaow[i].sprite = nullSpriteUi;
                    }
                }
                switch (randomNumberFood)
                {
                    case 1:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.1f);
                        break;
                    case 2:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.72f);
                        break;
                    case 3:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.275f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.1f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.355f);
                        break;
                    case 4:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.7f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.5f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.7f);
                        UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.7f);
                        break;
                }
                break;
            // Type 16 clears all four rows, then shows giveSpriteUi icons for the first
            // randomNumberFood rows. randomNumberFood must not exceed giveSpriteUi's length.
            case 16:
                if (CanPlayAudioOrder_Bool)
                {
                    RadkhaoSoundManager.Instance.PlaysoundFX(CustomerOrder_Audio, 1f);
                    CanPlayAudioOrder_Bool = false;
                }
                canPlace = true;
                for (int i = 0; i < UiFood.Length; i++)
                {
                    UiFood[i].sprite = nullSpriteUi;
                    UiRice[i].sprite = nullSpriteUi;
                    UiCurryOne[i].sprite = nullSpriteUi;
                    UiCurryTwo[i].sprite = nullSpriteUi;
                    UiKaiDaow[i].sprite = nullSpriteUi;
                }
                for (int i = 0; i < randomNumberFood; i++)
                {
                    UiFood[i].GetComponent<RectTransform>().sizeDelta = new Vector2(1.6f, 1.2f);
                    UiFood[i].sprite = giveSpriteUi[i];
                    UiRice[i].sprite = nullSpriteUi;
                    UiCurryOne[i].sprite = nullSpriteUi;
                    UiCurryTwo[i].sprite = nullSpriteUi;
                    UiKaiDaow[i].sprite = nullSpriteUi;
                }
                switch (randomNumberFood)
                {
                    case 1:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.1f);
                        break;
                    case 2:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.66f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.72f);
                        break;
                    case 3:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.275f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.1f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.355f);
                        break;
                    case 4:
                        UiFood[0].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 1.7f);
                        UiFood[1].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, 0.5f);
                        UiFood[2].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -0.7f);
                        UiFood[3].transform.localPosition = new Vector2(UiFood[0].transform.localPosition.x, -1.7f);
                        break;
                }
                break;
        }
        yield return null;
    }

    /// <summary>
    /// Public entry that applies a delivery. foodTpye is 1 for a dish, 2 for sauce, 3 for fish, 4
    /// for water. For regular types the delivered row is the one in getFood, set when the item was
    /// claimed in OnTriggerStay2D.
    /// </summary>
    public void PlaceFood(int foodTpye)
    {
        // Any row highlighted by the claim goes back to normal size before the row is cleared.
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
                        RadkhaoSoundManager.Instance.PlaysoundCustomerServe();
                        // The loop body runs at most once, because i jumps to the end; it runs
                        // only when the order has rows.
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // Clears the row and tallies what it contained, for CaculateMoney. The
                            // per-row curry and egg values are zeroed so a later match cannot
                            // reuse them.
                            curryRiceNumberXp += 1;
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;
                            UiRice[getFood].sprite = nullSpriteUi;
                            UiCurryOne[getFood].sprite = nullSpriteUi;
                            switch (curryRiceTypeOne[getFood])
                            {
                                case 1:
                                    kraPaoNumber += 1;
                                    curryRiceTypeOne[getFood] = 0;
                                    break;
                                case 2:
                                    pudPhukNumber += 1;
                                    curryRiceTypeOne[getFood] = 0;
                                    break;
                                case 3:
                                    mooWanNumber += 1;
                                    curryRiceTypeOne[getFood] = 0;
                                    break;
                                case 4:
                                    yumNumber += 1;
                                    curryRiceTypeOne[getFood] = 0;
                                    break;
                                case 5:
                                    gangSomNumber += 1;
                                    curryRiceTypeOne[getFood] = 0;
                                    break;
                                case 6:
                                    gangJudNumber += 1;
                                    curryRiceTypeOne[getFood] = 0;
                                    break;
                            }
                            if (curryRiceTypeTwo[getFood] != 0)
                            {
                                UiCurryTwo[getFood].sprite = nullSpriteUi;
                                switch (curryRiceTypeTwo[getFood])
                                {
                                    case 1:
                                        kraPaoNumber += 1;
                                        curryRiceTypeTwo[getFood] = 0;
                                        break;
                                    case 2:
                                        pudPhukNumber += 1;
                                        curryRiceTypeTwo[getFood] = 0;
                                        break;
                                    case 3:
                                        mooWanNumber += 1;
                                        curryRiceTypeTwo[getFood] = 0;
                                        break;
                                    case 4:
                                        yumNumber += 1;
                                        curryRiceTypeTwo[getFood] = 0;
                                        break;
                                    case 5:
                                        gangSomNumber += 1;
                                        curryRiceTypeTwo[getFood] = 0;
                                        break;
                                    case 6:
                                        gangJudNumber += 1;
                                        curryRiceTypeTwo[getFood] = 0;
                                        break;
                                }
                            }

                            if (eggFried[getFood] != 0)
                            {
                                UiKaiDaow[getFood].sprite = nullSpriteUi;
                                switch (eggFried[getFood])
                                {
                                    case 1:
                                        kaiDaowNumber += 1;
                                        eggFried[getFood] = 0;
                                        break;
                                    case 2:
                                        OmeletNumber += 1;
                                        eggFried[getFood] = 0;
                                        break;
                                }
                            }
                            // Each item adds 5 s capped at the start value. For example, 18 s left
                            // of 20 gives 23, which is clamped to 20.
                            delayTimeWait += 5f;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            // Pays as soon as every row reads 0.
                            CheckRemeaingFood();
                            i = randomNumberFood;
                        }
                        // Lifetime sell counter in PlayerPrefs. It grows only below 1750 and while
                        // sellRadKhao is 0.
                        if (PlayerPrefs.GetInt("noSellRadKhao") < 1750)
                        {
                            if (PlayerPrefs.GetInt("sellRadKhao") == 0)
                            {
                                int totalSell = PlayerPrefs.GetInt("noSellRadKhao");
                                totalSell += 1;
                                PlayerPrefs.SetInt("noSellRadKhao", totalSell);
                            }
                        }
                        break;
                    case 2:
                        RadkhaoSoundManager.Instance.PlaysoundCustomerServe();
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // reduce food * in order
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;

                            chiliSauceNumber += 1;
                            delayTimeWait += 5f;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                            i = randomNumberFood;
                        }
                        break;
                    case 3:
                        RadkhaoSoundManager.Instance.PlaysoundCustomerServe();
                        for (int i = 0; i < randomNumberFood; i++)
                        {
                            // reduce food * in order
                            foodSort[getFood] = 0;
                            UiFood[getFood].sprite = nullSpriteUi;

                            fishFriedNumber += 1;
                            delayTimeWait += 5f;
                            if (delayTimeWait > checkTimeWait)
                            {
                                delayTimeWait = checkTimeWait;
                            }
                            CheckRemeaingFood();
                            i = randomNumberFood;
                        }
                        break;
                    // Water only refills time, by coreGame.waterPlusTime. It clears no row, so it
                    // never completes a regular order.
                    case 4:
                        RadkhaoSoundManager.Instance.PlaysoundCustomerDrinkWater();
                        delayTimeWait += coreGame.waterPlusTime;
                        if (delayTimeWait > checkTimeWait)
                        {
                            delayTimeWait = checkTimeWait;
                        }

                        break;
                }
                break;
            case 16:
                // In tutorial level 8, the first item given to a type 16 customer advances the
                // tutorial counter found by object name from 0 to 1.
                if (coreGame.level == 8)
                {
                    if (coreGame.tutorial)
                    {
                        CoreTutorialSomtum counter = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
                        if (counter.countTutorial == 0)
                        {
                            counter.countTutorial += 1;
                        }
                    }
                }
                // Every item, water included, counts toward the type 16 total, capped at 4, and
                // adds 0.5 s before any water bonus.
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
                        RadkhaoSoundManager.Instance.PlaysoundCustomerServe();
                        curryRiceNumber += 1;
                        PlaceFoodHomeless();
                        break;
                    case 2:
                        RadkhaoSoundManager.Instance.PlaysoundCustomerServe();
                        chiliSauceNumber += 1;
                        PlaceFoodHomeless();
                        break;
                    case 3:
                        RadkhaoSoundManager.Instance.PlaysoundCustomerServe();
                        fishFriedNumber += 1;
                        PlaceFoodHomeless();
                        break;
                    case 4:
                        RadkhaoSoundManager.Instance.PlaysoundCustomerDrinkWater();
                        PlaceFoodHomeless();
                        delayTimeWait += coreGame.waterPlusTime;
                        if (delayTimeWait > checkTimeWait)
                        {
                            delayTimeWait = checkTimeWait;
                        }
                        break;
                }
                // Pays once the item count reaches coreGame.numberFoodlimit.
                CheckRemeaingFood();
                break;
        }
    }

    /// <summary>
    /// Blanks the first row that still shows an icon, so gift icons disappear top to bottom as
    /// items arrive. Once every row is blank, nothing changes.
    /// </summary>
    private void PlaceFoodHomeless()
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
    /// For regular customers, this counts served rows (code 0) into coutOrder and pays when all are
    /// served. For type 16 it pays once coutFoodBeggar reaches numberFoodlimit; both limit branches
    /// test the same condition.
    /// </summary>
    private void CheckRemeaingFood()
    {
        int countGetFinish = 0;
        coutOrder = 0;
        if (typeBuyer < 16)
        {
            for (int i = 0; i < randomNumberFood; i++)
            {
                if (foodSort[i] == 0)
                {
                    countGetFinish += 1;
                    coutOrder += 1;
                }
            }
            if (countGetFinish == randomNumberFood)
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
    /// Settles the visit and sets stage 3 so the customer walks out. This happens either when the
    /// order is complete or when the timer hits 0. A regular customer is paid for what was served,
    /// and coutOrder, as last counted, decides the full-order counters. Type 16 gets a gift picked
    /// from a table.
    /// </summary>
    private void PayMoney()
    {
        if (typeBuyer < 16)
        {
            // Prices the served tallies. With nothing served, totalMoney is 0 and no money object
            // is shown.
            CaculateMoney();
            stageBuyer = 3;
            if (totalMoney > 0)
            {
                // Drops the money object at the customer's slot and marks it as ordinary money,
                // not a gift.
                moneyObj.gameObject.transform.position = transformGo[randomPositionGo].position;
                moneyObj.gold = false;
                moneyObj.moneyInt = totalMoney;
                moneyObj.CommantSpriteMoney();
                // Typed serve counters in PlayerPrefs, keyed by typeAnimBuyer: 5 and 11 bump one,
                // 6 and 12 another. Each grows only below its cap and while its matching flag key
                // is 0.
                switch (typeAnimBuyer)
                {
                    case 5:
                    case 11:
                        if (PlayerPrefs.GetInt("noServePoliceman") < 250)
                        {
                            if (PlayerPrefs.GetInt("servePoliceman") == 0)
                            {
                                int totalServePoliceman = PlayerPrefs.GetInt("noServePoliceman");
                                totalServePoliceman += 1;
                                PlayerPrefs.SetInt("noServePoliceman", totalServePoliceman);
                            }
                        }
                        break;
                    case 6:
                    case 12:
                        if (PlayerPrefs.GetInt("noServeNurses") < 300)
                        {
                            if (PlayerPrefs.GetInt("serveNurses") == 0)
                            {
                                int total = PlayerPrefs.GetInt("noServeNurses");
                                total += 1;
                                PlayerPrefs.SetInt("noServeNurses", total);
                            }
                        }
                        break;
                }
                if (PlayerPrefs.GetInt("noServeAllClients") < 1000)
                {
                    if (PlayerPrefs.GetInt("serveAllClients") == 0)
                    {
                        int total = PlayerPrefs.GetInt("noServeAllClients");
                        total += 1;
                        PlayerPrefs.SetInt("noServeAllClients", total);
                    }
                }
            }
            #region xpBar
            // XP uses the bar at settlement. For example, xpPlus 3 gives 6 at bar 60, 3 at bar 30,
            // and 0 below 20. A timeout leaves the bar near 0, so it earns no XP.
            if (bar >= 55)
            {
                moneyObj.xpInt = xpPlus * 2;
            }
            else if (bar < 55 && bar >= 20)
            {
                moneyObj.xpInt = xpPlus;
            }
            else if (bar < 20)
            {
                moneyObj.xpInt = 0;
            }
            #endregion
            // For four-row orders, a complete one adds to the PlayerPrefs streak count, and an
            // incomplete one resets it to 0. Both happen only while the count is below 15 and its
            // flag key is 0.
            if (randomNumberFood == 4)
            {
                if (coutOrder == randomNumberFood)
                {
                    if (PlayerPrefs.GetInt("noServer4orderRadKhao") < 15)
                    {
                        if (PlayerPrefs.GetInt("server4orderRadKhao") == 0)
                        {
                            int total = PlayerPrefs.GetInt("noServer4orderRadKhao");
                            total += 1;
                            PlayerPrefs.SetInt("noServer4orderRadKhao", total);
                        }
                    }
                }
                else
                {
                    if (coutOrder < randomNumberFood)
                    {
                        if (PlayerPrefs.GetInt("noServer4orderRadKhao") < 15)
                        {
                            if (PlayerPrefs.GetInt("server4orderRadKhao") == 0)
                            {
                                PlayerPrefs.SetInt("noServer4orderRadKhao", 0);
                            }
                        }
                    }
                }
            }
            // Complete orders add to the two coreGame client counters, each only while its
            // PlayerPrefs count is below its target and its flag key is 0.
            if (coutOrder == randomNumberFood)
            {
                if (PlayerPrefs.GetInt("noFinsih25") < 25)
                {
                    if (PlayerPrefs.GetInt("finsih25") == 0)
                    {
                        coreGame.coutClients25 += 1;
                    }
                }
            }
            if (coutOrder == randomNumberFood)
            {
                if (PlayerPrefs.GetInt("noFinsih60") < 60)
                {
                    if (PlayerPrefs.GetInt("finsih60") == 0)
                    {
                        coreGame.coutClients60 += 1;
                    }
                }
            }
        }
        else
        {
            // Type 16 pays only if it got at least one item. The reward depends on numberFoodlimit
            // and the count; for example, a limit of 3 with 2 items gives 10 XP and no money.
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
                // The gift is dropped at the slot with gold set, and shown through
                // CommantSpriteGift instead of the money sprite.
                moneyObj.gameObject.transform.position = transformGo[randomPositionGo].position;
                moneyObj.gold = true;
                moneyObj.CommantSpriteGift();

                // typeAnimBuyer 17 is a type 16 customer, so this bumps the lifetime PlayerPrefs
                // count for serving them.
                if (typeAnimBuyer == 17)
                {
                    if (PlayerPrefs.GetInt("noServeHomeless") < 20)
                    {
                        if (PlayerPrefs.GetInt("serveHomeless") == 0)
                        {
                            int total = PlayerPrefs.GetInt("noServeHomeless");
                            total += 1;
                            PlayerPrefs.SetInt("noServeHomeless", total);
                        }
                    }
                }
            }
            // Unlike regular customers, type 16 adds to both client counters whether or not it
            // received anything.
            if (PlayerPrefs.GetInt("noFinsih25") < 25)
            {
                if (PlayerPrefs.GetInt("finsih25") == 0)
                {
                    coreGame.coutClients25 += 1;
                }
            }
            if (PlayerPrefs.GetInt("noFinsih60") < 60)
            {
                if (PlayerPrefs.GetInt("finsih60") == 0)
                {
                    coreGame.coutClients60 += 1;
                }
            }
        }
    }

    /// <summary>
    /// Multiplies each served count by its price on coreGame and sums the results. For example, one
    /// dish with curry 1 and egg 1 gives priceRice + priceKraPao + priceKaiDaow.
    /// </summary>
    private void CaculateMoney()
    {
        int RiceCaculate = curryRiceNumberXp * coreGame.priceRice;
        int KraPaoCaculate = kraPaoNumber * coreGame.priceKraPao;
        int PudPhukCaculate = pudPhukNumber * coreGame.pricePudPhuk;
        int MooWanCalculate = mooWanNumber * coreGame.pricePudPhed;
        int YumCalculate = yumNumber * coreGame.priceYum;
        int GangSomCalculate = gangSomNumber * coreGame.priceGangSom;
        int GangJudCalculate = gangJudNumber * coreGame.priceGangJud;
        int FishFriedCalculate = fishFriedNumber * coreGame.priceFishFried;
        int ChilliSauceCalculate = chiliSauceNumber * coreGame.priceChilliSauce;
        int KaiDaowCalculate = kaiDaowNumber * coreGame.priceKaiDaow;
        int OmeletCalculate = OmeletNumber * coreGame.priceOmelet;
        totalMoney = RiceCaculate + KraPaoCaculate + PudPhukCaculate + MooWanCalculate +
        YumCalculate + GangSomCalculate + GangJudCalculate + KaiDaowCalculate +
        OmeletCalculate + FishFriedCalculate + ChilliSauceCalculate;
        // XP counts served dishes, fish and sauce only; curries and eggs add money but no XP.
        xpPlus = curryRiceNumberXp + fishFriedNumber + chiliSauceNumber;
    }

    /// <summary>
    /// Maps a type 16 item count of 1, 2 or 3 to XP and money. Any other count leaves xpPlus and
    /// totalMoney unchanged.
    /// </summary>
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
        }
    }

    /// <summary>
    /// Frees the customer for reuse once it has reached the exit (getEnd 1). If it paid anything,
    /// it also waits for moneyObj.stageMoney to read 1. Each reset path clears the order, the
    /// animation and mood, and the slot claim, and asks coreGame to check for the end of the game
    /// when no buyers remain.
    /// </summary>
    public void CheckResetBuyer()
    {
        int StartAndEndPosition = 0;
        if (typeBuyer < 16)
        {
            if (totalMoney > 0)
            {
                if (moneyObj.stageMoney == 1)
                {
                    StartAndEndPosition += 1;
                }
                if (getEnd == 1)
                {
                    StartAndEndPosition += 1;
                }
                // Both conditions, the exit and the money state, must hold before the reset.
                if (StartAndEndPosition == 2)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    //Type Anim Buyer
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    curryRiceTypeOne = new int[0]; curryRiceTypeTwo = new int[0]; eggFried = new int[0];
                    coreGame.positionCan[randomPositionGo] = true;
                    if (coreGame.numberMaxBuyers == 0)
                    {
                        coreGame.CheckEndGame();
                    }
                }
            }
            else if (totalMoney <= 0)
            {
                // Nothing was paid, so reaching the exit alone is enough.
                if (getEnd == 1)
                {
                    StartAndEndPosition += 1;
                }
                if (StartAndEndPosition == 1)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    //Type Anim Buyer
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    curryRiceTypeOne = new int[0]; curryRiceTypeTwo = new int[0]; eggFried = new int[0];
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
            // A type 16 customer that got nothing resets at the exit. One that received items also
            // waits for its gift to reach money state 1.
            if (coutFoodBeggar <= 0)
            {
                if (getEnd == 1)
                {
                    StartAndEndPosition += 1;
                }
                if (StartAndEndPosition == 1)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    //Type Anim Buyer
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    curryRiceTypeOne = new int[0]; curryRiceTypeTwo = new int[0]; eggFried = new int[0];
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
                    StartAndEndPosition += 1;
                }
                if (getEnd == 1)
                {
                    StartAndEndPosition += 1;
                }
                if (StartAndEndPosition == 2)
                {
                    stageBuyer = 0;
                    foodSort.Clear();
                    //Type Anim Buyer
                    typeAnimBuyer = 0;
                    typeMood = 0;
                    curryRiceTypeOne = new int[0]; curryRiceTypeTwo = new int[0]; eggFried = new int[0];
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
    /// Enlarges one row. The argument is a row index from the trigger matching, not a food code.
    /// </summary>
    public void ScaleUiFoodPlus(int foodTpye)
    {
        UiFood[foodTpye].transform.localScale = scalePlusUiFood;
    }

    /// <summary>
    /// Restores only the rows in the current order. Rows beyond randomNumberFood keep whatever
    /// scale they have.
    /// </summary>
    public void ScaleUiFoodReduce()
    {
        for (int i = 0; i < randomNumberFood; i++)
        {
            UiFood[i].transform.localScale = scaleOriginUiFood;
        }
    }

    /// <summary>
    /// Converts the remaining time into a percentage and fills the bar with it. For example,
    /// checkTimeWait 40 and delayTimeWait 10 give x 2.5, bar 25 and a fill of 0.25, which falls in
    /// the middle mood band.
    /// </summary>
    void BarTime()
    {
        x = 100 / checkTimeWait;
        bar = delayTimeWait * x;

        float barplus = bar / 100;
        barTimeUi.GetComponent<Image>().fillAmount = barplus;

        // Mood bands are 55 or more, from 20 to under 55, and under 20. Types 14 and 15 change
        // mood only once canPlace is true, so they stay calm while their question marks show.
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
            // The not-happy sound plays once on dropping below 55. Refills that lift the bar back
            // to 55 or more re-arm it.
            if (CanPlayAudioNotHappy_Bool)
            {
                RadkhaoSoundManager.Instance.PlaysoundFX(CustomerNotHappy_Audio, 2);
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
