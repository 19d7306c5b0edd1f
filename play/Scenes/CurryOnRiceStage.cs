// Scene stand-in: CurryOnRiceStage, the curry-on-rice stall. Customers walk in along y 6 to four
// seats; the kitchen lies at y 1 and below: the plates with their three tray slots, the rice pot,
// six curry trays, the egg, omelet bowl, pan and spare egg tray, the fish, its pan and tray, the
// chili sauce, the water flask and the bin. At rest no piece touches one it reacts to; a drag
// brings a piece onto the one it is meant for.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the whole stage in one pass. It makes the canvas and then one "CounterCoreGame"
        /// object that carries the game manager, tutorial, end-game and scene-loading components,
        /// and the CurryStage parts below fill in their references. The sound manager and
        /// background stand alone and are not linked to the manager here.
        /// </summary>
        static void CurryOnRiceStage()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            // Every CurryStage call below reads its components from this one object through
            // GetComponent, so all five must be added here together; if one were missing,
            // GetComponent would return null to the part that expects it.
            GameObject core = Obj("CounterCoreGame", null, typeof(CoreGameManagerCurryRice), typeof(CoreTutorialCurryRice), typeof(EndGameButton), typeof(LoadSceneScript));
            CoreGameManagerCurryRice game = core.GetComponent<CoreGameManagerCurryRice>();
            // One flag per seat, all four true at the start; the count of four matches SeatX and
            // the four customers that Customers builds.
            game.positionCan = new[] { true, true, true, true };
            Obj("SoundManager", null, typeof(AudioSource), typeof(RadkhaoSoundManager));
            Obj("Background", canvas.transform, typeof(Image), typeof(BackGroundCurryRiceCheck));
            // Board, EndPanels and Tutorial fill fields of the manager and its sibling components,
            // while Pause and LevelBoard build UI that keeps its own references.
            CurryStage.Board(canvas.transform, game);
            CurryStage.EndPanels(canvas.transform, game, core.GetComponent<EndGameButton>(), core.GetComponent<LoadSceneScript>());
            CurryStage.Tutorial(canvas.transform, core.GetComponent<CoreTutorialCurryRice>());
            CurryStage.Pause(canvas.transform);
            CurryStage.LevelBoard(canvas.transform);
            // Customers returns the array that is stored on the manager, and each customer also
            // keeps the manager as coreGame, so the two point at each other.
            game.buyer = CurryStage.Customers(game);
            // The kitchen comes last; it fills the manager's pot, curry tray, egg, fish, chili
            // sauce and water references.
            CurryStage.Kitchen(canvas.transform, game);
        }
    }

    /// <summary>The parts of CurryOnRiceStage, and the kitchen pieces SelectCurryOnRiceLevel shares.</summary>
    static class CurryStage
    {
        /// <summary>The curries by typeCurry 1-6, as the kitchen upgrade names their trays' keys.</summary>
        public static readonly string[] Curries = { "KraPao", "PudPhuk", "MooWan", "Yum", "GaengKeowWan", "GangJud" };

        /// <summary>
        /// The x of each seat, 6 apart and centred on 0. Customer seat i and its coin both use
        /// SeatX[i], so seat 2 sits at (3, 6) and its coin at (3, 12).
        /// </summary>
        static readonly float[] SeatX = { -9f, -3f, 3f, 9f };
        /// <summary>
        /// Seats, street ends and customers all use this y, so every customer walks along one
        /// horizontal line.
        /// </summary>
        const float CustomerY = 6f;

        // ---- the screen: clock, customers left, stage money and its star bars ----

        public static void Board(Transform canvas, CoreGameManagerCurryRice game)
        {
            // Each Label or Obj call makes a child of the canvas, and the result goes straight
            // into the manager's field; the string is only the object's name in the hierarchy.
            game.textTimeInStage = Label("Time", canvas);
            game.clockTime = Obj("Clock", canvas, typeof(Image)).GetComponent<Image>();
            game.textNumberBuyers = Label("CustomersLeft", canvas);
            game.textMoneyStage = Label("StageMoney", canvas);
            game.boardMoneyStageStar1_Img = Obj("StarBar1", canvas, typeof(Image)).GetComponent<Image>();
            game.boardMoneyStageStar2_Img = Obj("StarBar2", canvas, typeof(Image)).GetComponent<Image>();
            game.boardMoneyStageStar3_Img = Obj("StarBar3", canvas, typeof(Image)).GetComponent<Image>();
            game.boardBonusStage_Img = Obj("BonusBar", canvas, typeof(Image)).GetComponent<Image>();
            game.textBonus_Img = Obj("Bonus", canvas, typeof(Image)).GetComponent<Image>();
            // The six star images are children of one animated "Stars" object, named Star0 to
            // Star5; the manager gets the Animator and the images as separate fields.
            GameObject stars = Obj("Stars", canvas, typeof(Animator));
            game.ThreeStarAnim = stars.GetComponent<Animator>();
            game.StarGroup_Img = new Image[6];
            for (int i = 0; i < 6; i++) game.StarGroup_Img[i] = Obj("Star" + i, stars.transform, typeof(Image)).GetComponent<Image>();
            // Two sprites are shared by the six star images.
            game.StarGroup_Sprite = Sprites("StarGroup_Sprite", 2);
            game.hotseasonimage = Obj("HotSeason", canvas, typeof(Image)).GetComponent<Image>();
            // The level, goal and goal-money labels are children of the start panel, so they show
            // and hide with it.
            game.panelGameStart = Obj("PanelGameStart", canvas, typeof(Image));
            game.levelStart = Label("Level", game.panelGameStart.transform);
            game.goalStart = Label("Goal", game.panelGameStart.transform);
            game.goalMoneyStart = Label("GoalMoney", game.panelGameStart.transform);
        }

        /// <summary>The level board: the player's level and experience, and the level-up panel it opens.</summary>
        public static void LevelBoard(Transform canvas)
        {
            // The board keeps its own references; nothing here hands it to the game manager.
            ExpUiCenter board = Obj("LevelBoard", canvas, typeof(Image), typeof(ExpUiCenter)).GetComponent<ExpUiCenter>();
            board.textLevelUi = Label("PlayerLevel", board.transform);
            board.textExpUi = Label("Exp", board.transform);
            board.expBar_Img = Obj("ExpBar", board.transform, typeof(Image)).GetComponent<Image>();
            // The level-up panel is built as a prefab and is only handed to the board as
            // levelUpPanelPrefeb; its cash and gold texts and its close button are children of
            // that prefab.
            GameObject panel = Prefab("LevelUpPanel", typeof(Image), typeof(Animator), typeof(AudioSource), typeof(LevelUpUiAndBonus));
            LevelUpUiAndBonus levelUp = panel.GetComponent<LevelUpUiAndBonus>();
            levelUp.cashText = Child(panel, "Cash", typeof(Text)).GetComponent<Text>();
            levelUp.goldText = Child(panel, "Gold", typeof(Text)).GetComponent<Text>();
            levelUp.closeButton = Child(panel, "Close", typeof(Image), typeof(Button)).GetComponent<Button>();
            // The close button's caption is a child Text of the button, set to "OK"; no field
            // keeps that Text.
            Child(levelUp.closeButton.gameObject, "Text", typeof(Text)).GetComponent<Text>().text = "OK";
            board.levelUpPanelPrefeb = panel;
        }

        /// <summary>
        /// Every panel made here is a canvas child with an Image and is returned already inactive,
        /// so it starts hidden.
        /// </summary>
        static GameObject Panel(string name, Transform canvas)
        {
            return Obj(name, canvas, typeof(Image)).Inactive();
        }

        /// <summary>The end panel and the panels its buttons may open first (season, refill, rate us, hints, ad).</summary>
        public static void EndPanels(Transform canvas, CoreGameManagerCurryRice game, EndGameButton end, LoadSceneScript load)
        {
            // The end panel comes from Panel, so it starts hidden; the Animator is added
            // afterwards.
            GameObject panel = Panel("PanelEndGame", canvas);
            panel.AddComponent<Animator>();
            game.PanelEndGame = panel;
            // One Label serves as both the end-game component's EndgameTxt and the manager's end
            // title, so a write from either of them changes the same Text.
            end.EndgameTxt = game.textTitleEndGame = Label("Title", panel.transform);
            game.textMoneyEarning = Label("MoneyEarned", panel.transform);
            game.textMoneyBonus = Label("MoneyBonus", panel.transform);
            game.textMoneyInStage = Label("MoneyInStage", panel.transform);
            game.textEndMoneyTotal = Label("MoneyTotal", panel.transform);
            game.textGoldEarn = Label("GoldEarned", panel.transform);
            game.TextGold = Label("GoldTotal", panel.transform);
            // Panels names these Smile0 to Smile2 and gives each an Image, which the Select then
            // pulls out; the hot-season row below is built the same way.
            game.SmileEnding_Image = Panels(panel.transform, "Smile", 3).Select(g => g.GetComponent<Image>()).ToArray();
            game.SmileEndHotSeason_Image = Panels(panel.transform, "HotSmile", 3).Select(g => g.GetComponent<Image>()).ToArray();
            // These four buttons get no target or method here; they are only stored as fields on
            // the end-game component.
            end.KitchenUpgradeBtn = Button("KitchenUpgrade", panel.transform, null, null);
            end.ShopUpgradeBtn = Button("ShopUpgrade", panel.transform, null, null);
            end.SelectLevelBtn = Button("SelectLevel", panel.transform, null, null);
            end.ReplayOrNextBtn = Button("ReplayOrNext", panel.transform, null, null);
            end.ReplayOrNextSprite = Sprites("ReplayOrNextSprite", 3);
            // Five scene names in the order kitchen upgrade, shop upgrade, level select, this
            // stage, main menu; IcePopEndPanel keeps the same order for its stall.
            end.nameScene = new[] { "UpGradeCurryOnRiceKitchen", "UpGradeCurryOnRiceShop", "SelectCurryOnRiceLevel", "CurryOnRiceStage", "MainScene" };

            // The season panel's Play button calls ClickNextLevelButton on the end-game component.
            // Its Upgrade button calls ClickUpgradeSeason on the scene loader, passing the
            // shop-upgrade scene.
            game.PanelSeason = Panel("PanelSeason", canvas);
            Button("Play", game.PanelSeason.transform, end, "ClickNextLevelButton");
            Button("Upgrade", game.PanelSeason.transform, load, "ClickUpgradeSeason", "UpGradeCurryOnRiceShop");
            // Like the end buttons, the refill-gas Yes and No buttons come without a target and
            // are stored on the manager.
            game.PanelRefillGas = Panel("PanelRefillGas", canvas);
            game.RefillGasYesButton = Button("Yes", game.PanelRefillGas.transform, null, null);
            game.RefillGasNoButton = Button("No", game.PanelRefillGas.transform, null, null);

            // These four panels belong to the end-game component rather than the manager; all come
            // from Panel and so start hidden.
            end.PanelRateUs = Panel("PanelRateUs", canvas);
            Button("RateNow", end.PanelRateUs.transform, end, "ClickRateItNowButton");
            Button("NotNow", end.PanelRateUs.transform, end, "ClickNotNowButton");
            Button("NoThanks", end.PanelRateUs.transform, end, "ClickNoThankButton");
            end.PanelRaisePrice = Panel("PanelRaisePrice", canvas);
            // Raise-price leads to the kitchen upgrade and need-customer leads to the shop
            // upgrade, both through PressLoadScene on the stage's scene loader.
            Button("Upgrade", end.PanelRaisePrice.transform, load, "PressLoadScene", "UpGradeCurryOnRiceKitchen");
            end.PanelNeedCustomer = Panel("PanelNeedCustomer", canvas);
            Button("Upgrade", end.PanelNeedCustomer.transform, load, "PressLoadScene", "UpGradeCurryOnRiceShop");
            end.PanelBeforeAds = Panel("PanelBeforeAds", canvas);
        }

        /// <summary>The tutorial panels of levels 1, 5, 10, 13 and 22, as many as each sequence shows, and its skip button.</summary>
        public static void Tutorial(Transform canvas, CoreTutorialCurryRice tutorial)
        {
            // A plain grouping object under the canvas; all tutorial panels and the skip button
            // are its children.
            GameObject group = Obj("Tutorial", canvas);
            tutorial.buttonSkip = Button("Skip", group.transform, tutorial, "SkipTutorial").gameObject;
            // The panel counts are 6 for curry rice, 4 for the fried egg, 6 for the omelet and 5
            // for fish. The chili sauce has a single panel, stored as one object rather than an
            // array.
            tutorial.CurryriceTutorial_Panel = Panels(group.transform, "CurryRiceTutorial", 6);
            tutorial.KaidowTutorial_Panel = Panels(group.transform, "KaiDaowTutorial", 4);
            tutorial.ScrumbleEggTutorial_Panel = Panels(group.transform, "OmeletTutorial", 6);
            tutorial.NumprikTutorial_Panel = Obj("ChiliSauceTutorial", group.transform, typeof(Image));
            tutorial.FishTutorial_Panel = Panels(group.transform, "FishTutorial", 5);
        }

        /// <summary>
        /// Makes count Image objects under parent, named name plus an index from 0, so Panels(t,
        /// "FishTutorial", 5) yields FishTutorial0 to FishTutorial4; unlike Panel, it does not make
        /// them inactive.
        /// </summary>
        static GameObject[] Panels(Transform parent, string name, int count)
        {
            var panels = new GameObject[count];
            for (int i = 0; i < count; i++) panels[i] = Obj(name + i, parent, typeof(Image));
            return panels;
        }

        public static void Pause(Transform canvas)
        {
            // The pause component lives on its own canvas child. The pause button on the canvas
            // and the resume button inside the hidden menu both call its TouchPauseGame.
            PauseMenuGame pause = Obj("PauseMenuGame", canvas, typeof(PauseMenuGame)).GetComponent<PauseMenuGame>();
            Button("PauseButton", canvas, pause, "TouchPauseGame");
            pause.panelMenu = Panel("PauseMenu", canvas);
            Button("Resume", pause.panelMenu.transform, pause, "TouchPauseGame");
        }

        // ---- customers ----

        static Transform Seat(string name, float x)
        {
            // Seats and street ends are bare colliders at CustomerY with no parent, placed in
            // world units rather than on the canvas.
            return Obj(name, new Vector2(x, CustomerY), null, typeof(BoxCollider2D)).transform;
        }

        /// <summary>
        /// Four customers, each with its order board and patience bar, its own order pattern and its
        /// coin; they enter from either end of the street and stand at one of four seats.
        /// </summary>
        public static BuyerCurryRice[] Customers(CoreGameManagerCurryRice game)
        {
            // The two street ends sit at x -20 and 20 on the customers' line; every customer gets
            // this same array, and the same seats array below.
            Transform[] ends = { Seat("StreetLeft", -20f), Seat("StreetRight", 20f) };
            var seats = new Transform[4];
            // Seat i is placed at SeatX[i], so Seat0 to Seat3 sit at x -9, -3, 3 and 9.
            for (int i = 0; i < 4; i++) seats[i] = Seat("Seat" + i, SeatX[i]);
            var buyers = new BuyerCurryRice[4];
            for (int i = 0; i < 4; i++)
            {
                // All four customers start at (-20, 6), the left street end; each customer has its
                // own order-pattern component, which is not shared.
                GameObject go = Obj("Customer" + i, new Vector2(-20f, CustomerY), null, typeof(Animator), typeof(PatternOderCurryRice), typeof(BuyerCurryRice));
                BuyerCurryRice b = go.GetComponent<BuyerCurryRice>();
                b.coreGame = game;
                b.pattern = go.GetComponent<PatternOderCurryRice>();
                b.transformStart = ends;
                b.transformGo = seats;
                b.AnimBuyer = go.GetComponent<Animator>();
                b.hot = Obj("Hot", go.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
                b.barTimeUi = Obj("Patience", go.transform, typeof(Image));
                b.board = Obj("Order", go.transform, typeof(Canvas));
                // Five parallel arrays of four, one entry per order slot j: the slot's food image,
                // plus its children, the rice, first curry, second curry and egg images.
                b.UiFood = new Image[4];
                b.UiRice = new Image[4];
                b.UiCurryOne = new Image[4];
                b.UiCurryTwo = new Image[4];
                b.UiKaiDaow = new Image[4];
                for (int j = 0; j < 4; j++)
                {
                    // The child order Rice, Curry1, Curry2, Egg matches the order of the dish
                    // prefab's elementDishRice in Plates.
                    GameObject food = Obj("Food" + j, b.board.transform, typeof(Image));
                    b.UiFood[j] = food.GetComponent<Image>();
                    b.UiRice[j] = Obj("Rice", food.transform, typeof(Image)).GetComponent<Image>();
                    b.UiCurryOne[j] = Obj("Curry1", food.transform, typeof(Image)).GetComponent<Image>();
                    b.UiCurryTwo[j] = Obj("Curry2", food.transform, typeof(Image)).GetComponent<Image>();
                    b.UiKaiDaow[j] = Obj("Egg", food.transform, typeof(Image)).GetComponent<Image>();
                }
                // One sprite per upgrade level (0-3) of each food.
                b.dishRiceUi = Sprites("dishRiceUi", 4);
                b.kraPaoUi = Sprites("kraPaoUi", 4);
                b.PudPukUi = Sprites("PudPukUi", 4);
                b.mooWanUi = Sprites("mooWanUi", 4);
                b.yumUi = Sprites("yumUi", 4);
                b.keowWanUi = Sprites("keowWanUi", 4);
                b.gangJoodUi = Sprites("gangJoodUi", 4);
                b.kaiDaowUi = Sprites("kaiDaowUi", 4);
                // The coin waits above the street until the customer pays.
                GameObject coin = Obj("Coin" + i, new Vector2(SeatX[i], 12f), null, typeof(BoxCollider2D), typeof(MoneyPayCurryRice));
                Obj("Sprite", coin.transform, typeof(SpriteRenderer));
                b.moneyObj = coin.GetComponent<MoneyPayCurryRice>();
                b.moneyObj.buyer = b;
                buyers[i] = b;
            }
            return buyers;
        }

        // ---- the kitchen ----

        public static void Kitchen(Transform canvas, CoreGameManagerCurryRice game)
        {
            // The same array of three plate slots is given to the pot, so the pot and the plate
            // stack see the same trays.
            TrayCurryRice[] slots = Plates();
            PotRice pot = Obj("PotRice", new Vector2(-14f, -3f), null, typeof(SpriteRenderer), typeof(PotRice)).GetComponent<PotRice>();
            pot.trayCurryRice = slots;
            game.potRice = pot.gameObject;

            // One refill hint, with its prefab, is shared by all six tray UIs built below.
            RefillFirst hint = Obj("RefillFirst", canvas, typeof(RefillFirst)).GetComponent<RefillFirst>();
            hint.prefebUiShowRefill = Prefab("UiShowRefill", typeof(Image));
            GameObject states = Obj("CurryStates", canvas, typeof(Animator));
            game.UiRadkhaoAnim = states.GetComponent<Animator>();
            game.trayCurryRice = new GameObject[6];
            game.UitrayCurryRice = new GameObject[6];
            // Tray i stands at (-10 + 2i, -4), so x runs from -10 to 0 in steps of 2, and its UI
            // state is built for the same i. The manager's two arrays stay parallel, and index i
            // means curry Curries[i] in both.
            for (int i = 0; i < 6; i++)
            {
                CurryRiceTray tray = CurryTray(i, new Vector2(-10f + 2f * i, -4f));
                game.trayCurryRice[i] = tray.gameObject;
                game.UitrayCurryRice[i] = CurryState(i, states.transform, tray, hint);
            }
            // Two extra tray sprites, for the MooWan and Yum trays only, are assigned straight to
            // the manager.
            game.trayMooWanSprite = Sprite("trayMooWanSprite");
            game.trayYumSprite = Sprite("trayYumSprite");

            // The manager stores what each helper returns: four objects for kai, three for
            // fishFried, and one object each for the chili sauce and the water flask.
            game.kai = Eggs();
            game.fishFried = Fish();
            game.numPrik = ChiliSauce();
            game.flaskWater = Water();

            // The bin is a world object at (14, -4) tagged "Bin", with its collider set to 1.5 by
            // 1.5; its MoneyMinus label is a child of the bin rather than of the canvas.
            GameObject bin = Obj("Bin", new Vector2(14f, -4f), null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(LogicBinCurryRice)).Tagged("Bin");
            bin.GetComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.5f);
            Obj("Lid", bin.transform, typeof(SpriteRenderer));
            LogicBinCurryRice logicBin = bin.GetComponent<LogicBinCurryRice>();
            logicBin.showMoneyMinus = Label("MoneyMinus", bin.transform);
            logicBin.scalePlusFloat = 1.2f;
        }

        /// <summary>The plate stack and its three tray slots (child 0 of each is its lock), 2.5 apart so a plate meets only its own slot.</summary>
        static TrayCurryRice[] Plates()
        {
            // The stack sits at (-14, 0); slot i is its child at x 4 + 2.5i, which gives 4, 6.5
            // and 9.
            LogicPlateRice plates = Obj("Plates", new Vector2(-14f, 0f), null, typeof(SpriteRenderer), typeof(LogicPlateRice)).GetComponent<LogicPlateRice>();
            var slots = new TrayCurryRice[3];
            for (int i = 0; i < 3; i++)
            {
                GameObject slot = Obj("Slot" + i, new Vector2(4f + 2.5f * i, 0f), plates.transform, typeof(SpriteRenderer), typeof(TrayCurryRice));
                // The lock is made right after its slot and is the slot's first child.
                Obj("Lock", slot.transform, typeof(SpriteRenderer));
                slots[i] = slot.GetComponent<TrayCurryRice>().Empty("dish");
            }
            // plates.Trays holds the same three slots as the returned array, in the same order.
            plates.Trays = new[] { slots[0].gameObject, slots[1].gameObject, slots[2].gameObject };
            // The dish is a prefab tagged "DishRice" that the plate stack keeps as prefebDish; its
            // four parts are children in the order Rice, CurryOne, CurryTwo, Egg.
            GameObject dish = Prefab("DishRice", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(DishRice)).Tagged("DishRice");
            DishRice d = dish.GetComponent<DishRice>();
            d.elementDishRice = new[]
            {
                Child(dish, "Rice", typeof(SpriteRenderer)), Child(dish, "CurryOne", typeof(SpriteRenderer)),
                Child(dish, "CurryTwo", typeof(SpriteRenderer)), Child(dish, "Egg", typeof(SpriteRenderer)),
            };
            d.Empty("buyer", "binGameObj", "tray");
            plates.prefebDish = dish;
            return slots;
        }

        /// <summary>A curry tray: child 0 the spoon that is dragged (CurryRice), child 1 the curry in the tray.</summary>
        public static CurryRiceTray CurryTray(int i, Vector2 at)
        {
            // The object name for each index; i must be 0 to 5, because this array and Curries
            // both have six entries and any other index throws.
            string[] names = { "TrayKraPao", "TrayPudPhuk", "TrayMooWan", "TrayYum", "TrayKeowWan", "TrayGangJud" };
            GameObject go = Obj(names[i], at, null, typeof(SpriteRenderer), typeof(CurryRiceTray));
            CurryRiceTray tray = go.GetComponent<CurryRiceTray>();
            // The key joins the curry name and "CurryRice", so for i = 2 it is "MooWanCurryRice";
            // CurryState builds "LevelMooWanCurryRice" from the same entry.
            tray.playerPrefNameCurryRice = Curries[i] + "CurryRice";
            tray.TraycurrySprite = Sprites("TraycurrySprite", 3);
            GameObject spoon = Obj("Curry", go.transform, typeof(SpriteRenderer), typeof(Animator), typeof(CurryRice));
            CurryRice curry = spoon.GetComponent<CurryRice>();
            // typeCurry runs 1 to 6 while i runs 0 to 5, so tray 0 (KraPao) holds curry type 1.
            curry.typeCurry = i + 1;
            curry.tray = tray;
            // The draggable curry holds two child sprites, Spoon and Ladle, plus a link back to
            // its tray. The tray holds the drag object as curryDrag, so each side can reach the
            // other.
            curry.child = new[] { Obj("Spoon", spoon.transform, typeof(SpriteRenderer)), Obj("Ladle", spoon.transform, typeof(SpriteRenderer)) };
            curry.Empty("dishRice");
            tray.curryDrag = spoon;
            tray.curryRice = Obj("CurryInTray", go.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            return tray;
        }

        /// <summary>A tray's portion bar and refill button (child 1 is the bar).</summary>
        static GameObject CurryState(int i, Transform parent, CurryRiceTray tray, RefillFirst hint)
        {
            // One UI object per curry, with an Image, Button and Outline; its name and its
            // player-pref key both come from Curries[i].
            GameObject go = Obj("UiTray" + Curries[i], parent, typeof(Image), typeof(Button), typeof(Outline), typeof(UiCurryRiceState));
            UiCurryRiceState state = go.GetComponent<UiCurryRiceState>();
            state.UiCurryRice = Obj("Icon", go.transform, typeof(Image)).GetComponent<Image>();
            state.barStateUse = Obj("Portions", go.transform, typeof(Image));
            // The refilling panel holds the refill circle as its child; the tray reference ties
            // this UI to the curry tray with the same index.
            state.PanelRefill = Obj("Refilling", go.transform, typeof(Image));
            state.RefillCircleImage = Obj("RefillCircle", state.PanelRefill.transform, typeof(Image)).GetComponent<Image>();
            state.trayCurryRice = tray;
            state.nameLevelPlayerPref = "Level" + Curries[i] + "CurryRice";
            state.barSprite = Sprites("barSprite", 2);
            state.refillFirst = hint;
            return go;
        }

        /// <summary>
        /// Four sprites per name, used for every egg, omelet and fried-fish sprite set.
        /// </summary>
        static Sprite[] Stages(string name) { return Sprites(name, 4); }

        /// <summary>The egg pan "PanKai", its cooked egg (child, in the pan) and its gas gauge.</summary>
        public static GasKaiDaow EggPan(Vector2 at)
        {
            // The pan holds the egg as its child, along with the gauge UI. The egg and the pan
            // link each other through egg.gas and gas.elementKaiDaow.
            GameObject pan = Obj("PanKai", at, null, typeof(SpriteRenderer), typeof(GasKaiDaow));
            GasKaiDaow gas = pan.GetComponent<GasKaiDaow>();
            gas.PanSprite = Sprites("PanSprite", 4);
            KaiDaowDrag egg = Obj("KaiDaow", pan.transform, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(KaiDaowDrag)).GetComponent<KaiDaowDrag>();
            // This egg starts as InPan; the spare egg built in Eggs gets no type here.
            egg.type = KaiDaowDrag.typeKaiDaow.InPan;
            egg.gas = gas;
            EggSprites(egg).Empty("dishRice", "trayEgg");
            gas.elementKaiDaow = egg.gameObject;
            // GasBoards builds the Gas canvas under the pan and returns its two boards, filling
            // CanvasUI and RefillImage through its out parameters.
            gas.board = GasBoards(pan, out gas.CanvasUI, out gas.RefillImage);
            Obj("GasGauge", pan.transform, typeof(Image), typeof(GasKaiDaowUi)).GetComponent<GasKaiDaowUi>().panEgg = gas;
            return gas;
        }

        /// <summary>A pan's gas boards: 0 while it refills (with the refill bar), 1 when the gas is out.</summary>
        static GameObject[] GasBoards(GameObject pan, out GameObject canvas, out Image refillBar)
        {
            // The canvas is a child of the pan, so the boards follow the pan wherever it is
            // placed; both EggPan and FishPan use this.
            canvas = Obj("Gas", pan.transform, typeof(Canvas));
            GameObject[] board = { Obj("Refilling", canvas.transform, typeof(Image)), Obj("Empty", canvas.transform, typeof(Image)) };
            refillBar = Obj("RefillBar", board[0].transform, typeof(Image)).GetComponent<Image>();
            return board;
        }

        /// <summary>
        /// Fills eight sprite sets of four each (32 sprites), four fried-egg stages and four omelet
        /// stages. It returns the same egg so the call can be chained.
        /// </summary>
        static KaiDaowDrag EggSprites(KaiDaowDrag egg)
        {
            egg.kaiDaowSpZero = Stages("kaiDaowSpZero");
            egg.kaiDaowSpOne = Stages("kaiDaowSpOne");
            egg.kaiDaowSpTwo = Stages("kaiDaowSpTwo");
            egg.kaiDaowSpTree = Stages("kaiDaowSpTree");
            egg.omeletSpZero = Stages("omeletSpZero");
            egg.omeletSpOne = Stages("omeletSpOne");
            egg.omeletSpTwo = Stages("omeletSpTwo");
            egg.omeletSpTree = Stages("omeletSpTree");
            return egg;
        }

        /// <summary>The fish pan "PanFish", its fried fish (child, in the pan) and its gas gauge.</summary>
        public static GasFish FishPan(Vector2 at)
        {
            // Built the same way as EggPan, with GasFish in place of GasKaiDaow and the fried fish
            // tagged "FishFried"; the fish is also stored in elementKaiDaow.
            GameObject pan = Obj("PanFish", at, null, typeof(SpriteRenderer), typeof(GasFish));
            GasFish gas = pan.GetComponent<GasFish>();
            gas.PanSprite = Sprites("PanSprite", 4);
            FishFriedDrag fish = Obj("FishFried", pan.transform, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(FishFriedDrag)).Tagged("FishFried").GetComponent<FishFriedDrag>();
            fish.type = FishFriedDrag.typeFishFried.InPan;
            fish.gas = gas;
            FishSprites(fish).Empty("buyer", "trayFishFried");
            gas.elementKaiDaow = fish.gameObject;
            gas.board = GasBoards(pan, out gas.CanvasUI, out gas.RefillImage);
            Obj("GasGauge", pan.transform, typeof(Image), typeof(GasFishUi)).GetComponent<GasFishUi>().panFish = gas;
            return gas;
        }

        /// <summary>
        /// Fills four sets of four fried-fish sprites and returns the fish for chaining, as
        /// EggSprites does.
        /// </summary>
        static FishFriedDrag FishSprites(FishFriedDrag fish)
        {
            fish.fishFriedSpZero = Stages("fishFriedSpZero");
            fish.fishFriedSpOne = Stages("fishFriedSpOne");
            fish.fishFriedSpTwo = Stages("fishFriedSpTwo");
            fish.fishFriedSpTree = Stages("fishFriedSpTree");
            return fish;
        }

        /// <summary>kai: the egg (PanelEgg), the pan, the spare egg trays and the omelet bowl, as the stage hides them by level.</summary>
        static GameObject[] Eggs()
        {
            // The egg panel at (4, 0) holds the egg to be dragged; its pan is built beside it at
            // (7, 0).
            GameObject panel = Obj("PanelEgg", new Vector2(4f, 0f), null, typeof(PanelEgg));
            EggDrag egg = Obj("Egg", panel.transform, typeof(SpriteRenderer), typeof(EggDrag)).GetComponent<EggDrag>();
            panel.GetComponent<PanelEgg>().eggDrag = egg.Empty("gasKaiDaow", "bowl");
            GasKaiDaow pan = EggPan(new Vector2(7f, 0f));

            GameObject trays = Obj("LogicTrayEgg", new Vector2(10f, -2f), null, typeof(LogicTrayEgg));
            // The one tray placed in the scene is both the LogicTrayEgg's prefebTray and the only
            // entry in its trayEgg array. It uses a PolygonCollider2D where the other pieces use
            // boxes.
            GameObject tray = Obj("TrayEgg", trays.transform, typeof(SpriteRenderer), typeof(PolygonCollider2D), typeof(TrayEgg)).Tagged("TrayEgg");
            trays.GetComponent<LogicTrayEgg>().prefebTray = tray;
            trays.GetComponent<LogicTrayEgg>().trayEgg = new[] { tray };
            tray.GetComponent<TrayEgg>().Empty("kaiDaow");
            // The spare egg prefab gets the same sprite sets as the pan's egg. Unlike that egg,
            // which gets its gas in EggPan, the spare lists gas among the names passed to Empty.
            GameObject spare = Prefab("KaiDaow", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(KaiDaowDrag));
            EggSprites(spare.GetComponent<KaiDaowDrag>()).Empty("dishRice", "trayEgg", "gas");
            tray.GetComponent<TrayEgg>().prefebKaiDaow = spare;

            // The omelet bowl sits at (4, -2), below the egg panel, with its Stir and Cutlery
            // sprites as children.
            GameObject bowl = Obj("BowlOmelet", new Vector2(4f, -2f), null, typeof(SpriteRenderer), typeof(BowlOmelet));
            BowlOmelet omelet = bowl.GetComponent<BowlOmelet>().Empty("gasKaiDaow");
            omelet.omeletStir = Obj("Stir", bowl.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            omelet.cutlery = Obj("Cutlery", bowl.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            // The order here is panel, pan, trays, bowl, and it becomes the index order of the
            // manager's kai array.
            return new[] { panel, pan.gameObject, trays, bowl };
        }

        /// <summary>fishFried: the raw fish, the fried-fish tray "TrayFishDishOk" and the pan.</summary>
        static GameObject[] Fish()
        {
            // The raw fish, the pan and the fried-fish tray stand on y -8 at x -2, 2 and 7.
            GameObject fresh = Obj("FishDishFresh", new Vector2(-2f, -8f), null, typeof(SpriteRenderer), typeof(FishDishFresh));
            FishDrag raw = Obj("Fish", fresh.transform, typeof(SpriteRenderer), typeof(FishDrag)).GetComponent<FishDrag>();
            fresh.GetComponent<FishDishFresh>().fishDrag = raw.Empty("gasFish");
            GasFish pan = FishPan(new Vector2(2f, -8f));

            GameObject tray = Obj("TrayFishDishOk", new Vector2(7f, -8f), null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(TrayFish));
            tray.GetComponent<BoxCollider2D>().size = new Vector2(1.5f, 1.5f);
            TrayFish trayFish = tray.GetComponent<TrayFish>();
            // The fried-fish tray starts with no fish and has three Place sprites as children; new
            // fried fish come from the tagged prefab handed over as prefebFish.
            trayFish.fish = new GameObject[0];
            trayFish.SpriteTrayFish = new SpriteRenderer[3];
            for (int i = 0; i < 3; i++) trayFish.SpriteTrayFish[i] = Obj("Place" + i, tray.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            GameObject fried = Prefab("FishFried", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(FishFriedDrag)).Tagged("FishFried");
            FishSprites(fried.GetComponent<FishFriedDrag>()).Empty("buyer", "trayFishFried", "gas");
            trayFish.prefebFish = fried;
            // The order fresh, tray, pan sets the manager's fishFried indices, so the pan comes
            // last here even though it is built second.
            return new[] { fresh, tray, pan.gameObject };
        }

        static GameObject ChiliSauce()
        {
            // The chili sauce, tagged "ChiliSauce", is a child of its logic object at (-6, -8);
            // only the logic object is returned to the manager.
            GameObject logic = Obj("LogicChiliSauce", new Vector2(-6f, -8f), null, typeof(SpriteRenderer), typeof(LogicChiliSauce));
            GameObject sauce = Obj("ChiliSauce", logic.transform, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ChiliSauceDrag)).Tagged("ChiliSauce");
            logic.GetComponent<LogicChiliSauce>().chiliSauceDrag = sauce.GetComponent<ChiliSauceDrag>().Empty("buyer");
            return logic;
        }

        static GameObject Water()
        {
            // The flask stands at (-10, -8) and keeps the glass prefab, tagged "GlassWaterCurry",
            // as waterPrefeb.
            GameObject flask = Obj("FlaskWater", new Vector2(-10f, -8f), null, typeof(SpriteRenderer), typeof(FlaskWaterCurryRice));
            GameObject glass = Prefab("GlassWater", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(GlassWaterCurryRice)).Tagged("GlassWaterCurry");
            glass.GetComponent<GlassWaterCurryRice>().Empty("buyers");
            flask.GetComponent<FlaskWaterCurryRice>().waterPrefeb = glass;
            return flask;
        }
    }
}
