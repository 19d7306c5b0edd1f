// Scene stand-in: IcePopStage, the ice-pop stall's stage. The world is laid out so that only what
// should meet meets: customers walk in on y = 8 (seats at x -9, -3, 3, 9; doors at -22 and 22),
// the bowl trays stand on y = 0 (x -9, -6, -3), the ice cup below them, the topping bowls on
// y = -9 (x -12 to 0) and the syrup bottles on y = -11 (x 4, 7), far enough below the bowls that a
// drag meets no other bowl on its way; the bin stands at (10, -5), the sweets kitchen to the right
// (IcePopSweets).
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the ice-pop stage in order: canvas, background and sound, the counter object, the
        /// UI panels, the pause menu, customers, kitchen, bin and sweets. The counter's manager
        /// takes the references that the helpers return.
        /// </summary>
        static void IcePopStage()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            Obj("Background", canvas.transform, typeof(Image), typeof(BackGroundIcepopCheck));
            Obj("SoundManager", null, typeof(AudioSource), typeof(IcePopSoundManager));
            // Unlike the curry stage, the order pattern sits on this counter rather than on each
            // customer. IcePopStageUi and IcePopEndPanel later reach the sibling components
            // through this one object.
            GameObject counter = Obj("CounterCoreGame", null, typeof(CoreGameManagerIcePop), typeof(PatternOderIcePop), typeof(CoreTutorialIcePop), typeof(LoadSceneScript), typeof(EndGameButton));
            CoreGameManagerIcePop core = counter.GetComponent<CoreGameManagerIcePop>();
            // One flag per seat, four like the seats that IcePopCustomers builds.
            core.positionCan = new[] { true, true, true, true };
            IcePopStageUi(core, canvas.transform);
            IcePopEndPanel(counter, canvas.transform);
            IcePopTutorial(counter.GetComponent<CoreTutorialIcePop>(), canvas.transform);
            StageLevelBoard(canvas.transform);

            GameObject pause = Obj("PauseMenu", canvas.transform, typeof(PauseMenuGame));
            PauseMenuGame menu = pause.GetComponent<PauseMenuGame>();
            // The menu panel starts inactive. Pause on the canvas and Resume inside the panel both
            // call TouchPauseGame on the same component.
            menu.panelMenu = Obj("PanelMenu", canvas.transform).Inactive();
            Button("Pause", canvas.transform, menu, "TouchPauseGame");
            Button("Resume", menu.panelMenu.transform, menu, "TouchPauseGame");

            core.buyer = IcePopCustomers();
            // The topping kitchen is anchored at (-12, -9). Its first five bowls become the
            // manager's trayKanom in the kitchen's order, and its first two syrups become
            // waterKanom.
            IcePopKitchen kitchen = IcePopToppings(canvas.transform, new Vector2(-12f, -9f));
            core.trayKanom = new GameObject[5];
            for (int i = 0; i < 5; i++) core.trayKanom[i] = kitchen.bowls[i].gameObject;
            // The UI arrays are assigned directly from the kitchen's fields.
            core.UitrayKanom = kitchen.bowlUi;
            core.waterKanom = new[] { kitchen.sodas[0].gameObject, kitchen.sodas[1].gameObject };
            core.UiwaterKanom = kitchen.sodaUi;
            // The bowl trays and the ice cup are built after the toppings and are given no
            // reference to them.
            IcePopBowls(canvas.transform);

            // The bin stands at (10, -5) with a 2 by 2 collider, larger than the curry bin's 1.5;
            // its MoneyMinus label is its own child.
            GameObject bin = Obj("Bin", new Vector2(10f, -5f), null, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(LogicBinIcePop));
            bin.GetComponent<BoxCollider2D>().size = new Vector2(2f, 2f);
            Obj("Lid", bin.transform, typeof(SpriteRenderer));
            LogicBinIcePop logicBin = bin.GetComponent<LogicBinIcePop>();
            logicBin.scalePlusFloat = 1.2f;
            logicBin.showMoneyMinus = Label("MoneyMinus", bin.transform);

            // The sweets kitchen is built last and receives the manager.
            IcePopSweets(core);
        }

        /// <summary>The clock, customer count, money and star bars, the start panel and the season, refill and unlock notes.</summary>
        static void IcePopStageUi(CoreGameManagerIcePop core, Transform canvas)
        {
            // Each label and image goes straight into the manager's field; the object names only
            // label the hierarchy.
            core.textTimeInStage = Label("Time", canvas);
            core.clockTime = Obj("Clock", canvas, typeof(Image)).GetComponent<Image>();
            core.textNumberBuyers = Label("Customers", canvas);
            core.textMoneyStage = Label("MoneyStage", canvas);
            core.boardMoneyStageStar1_Img = Obj("StarBar1", canvas, typeof(Image)).GetComponent<Image>();
            core.boardMoneyStageStar2_Img = Obj("StarBar2", canvas, typeof(Image)).GetComponent<Image>();
            core.boardMoneyStageStar3_Img = Obj("StarBar3", canvas, typeof(Image)).GetComponent<Image>();
            core.boardBonusStage_Img = Obj("BonusBar", canvas, typeof(Image)).GetComponent<Image>();
            core.textBonus_Img = Obj("BonusLabel", canvas, typeof(Image)).GetComponent<Image>();
            GameObject stars = Obj("StarGroup", canvas, typeof(Animator));
            core.ThreeStarAnim = stars.GetComponent<Animator>();
            core.StarGroup_Img = new Image[6];
            // Stars are named Star1 to Star6 here (i + 1): six images sharing two sprites.
            for (int i = 0; i < 6; i++) core.StarGroup_Img[i] = Obj("Star" + (i + 1), stars.transform, typeof(Image)).GetComponent<Image>();
            core.StarGroup_Sprite = Sprites("StarGroup", 2);

            // The start panel is a plain object that holds the level, goal and goal-money labels
            // as children.
            core.panelGameStart = Obj("PanelGameStart", canvas);
            core.levelStart = Label("Level", core.panelGameStart.transform);
            core.goalStart = Label("Goal", core.panelGameStart.transform);
            core.goalMoneyStart = Label("GoalMoney", core.panelGameStart.transform);

            core.PanelSeason = Obj("PanelSeason", canvas);
            // core.GetComponent finds EndGameButton and LoadSceneScript because IcePopStage put
            // them on the same counter object as the manager.
            Button("Play", core.PanelSeason.transform, core.GetComponent<EndGameButton>(), "ClickNextLevelButton");
            Button("Upgrade", core.PanelSeason.transform, core.GetComponent<LoadSceneScript>(), "ClickUpgradeSeason", "UpGradeIcePopShop");
            // Close calls SetActive with false on the season panel itself.
            Button("Close", core.PanelSeason.transform, core.PanelSeason, "SetActive", false);
            // The refill-gas panel and the unlock-next-level note start inactive; the note's text
            // is a fixed child label.
            core.PanelRefillGas = Obj("PanelRefillGas", canvas).Inactive();
            core.RefillGasYesButton = Button("Yes", core.PanelRefillGas.transform, null, null);
            core.RefillGasNoButton = Button("No", core.PanelRefillGas.transform, null, null);
            core.UnlockNextLevel = Obj("UnlockNextLevel", canvas).Inactive();
            Label("Text", core.UnlockNextLevel.transform, "Unlock next level");
        }

        /// <summary>The end panel with its counts and buttons, and the panels the end buttons may open first.</summary>
        static void IcePopEndPanel(GameObject counter, Transform canvas)
        {
            CoreGameManagerIcePop core = counter.GetComponent<CoreGameManagerIcePop>();
            EndGameButton end = counter.GetComponent<EndGameButton>();
            // The end panel starts inactive and has an Animator. Its title label goes to the
            // end-game component, and its money and gold labels go to the manager.
            GameObject panel = Obj("PanelEndGame", canvas, typeof(Animator)).Inactive();
            core.PanelEndGame = panel;
            Transform p = panel.transform;
            end.EndgameTxt = Label("Complete", p);
            core.textMoneyEarning = Label("Earned", p);
            core.textMoneyBonus = Label("Bonus", p);
            core.textMoneyInStage = Label("StageMoney", p);
            core.textEndMoneyTotal = Label("MoneyTotal", p);
            core.textGoldEarn = Label("GoldEarned", p);
            core.TextGold = Label("GoldTotal", p);
            // One smile image each for the normal and hot-season endings, wrapped in one-element
            // arrays where the curry stage builds three.
            core.SmileEnding_Image = new[] { Obj("Smile", p, typeof(Image)).GetComponent<Image>() };
            core.SmileEndHotSeason_Image = new[] { Obj("SmileHot", p, typeof(Image)).GetComponent<Image>() };
            end.KitchenUpgradeBtn = Button("KitchenUpgrade", p, null, null);
            end.ShopUpgradeBtn = Button("ShopUpgrade", p, null, null);
            end.SelectLevelBtn = Button("SelectLevel", p, null, null);
            end.ReplayOrNextBtn = Button("ReplayOrNext", p, null, null);
            // Three sprites named Replay, Next and Home, in that order.
            end.ReplayOrNextSprite = new[] { Sprite("Replay"), Sprite("Next"), Sprite("Home") };
            // Same order as the curry stage: kitchen upgrade, shop upgrade, level select, this
            // stage, main menu.
            end.nameScene = new[] { "UpGradeIcePopKichen", "UpGradeIcePopShop", "SelectIcePopLevel", "IcePopStage", "MainScene" };

            // Raise-price and need-customer each get a Later button that calls ClickNotNowButton,
            // the same handler as the rate-us NotNow button; of these four panels, only the
            // before-ads one is made inactive here.
            end.PanelRaisePrice = Obj("PanelRaisePrice", canvas);
            Button("Later", end.PanelRaisePrice.transform, end, "ClickNotNowButton");
            end.PanelNeedCustomer = Obj("PanelNeedCustomer", canvas);
            Button("Later", end.PanelNeedCustomer.transform, end, "ClickNotNowButton");
            end.PanelRateUs = Obj("PanelRateUs", canvas);
            Button("NotNow", end.PanelRateUs.transform, end, "ClickNotNowButton");
            Button("NoThanks", end.PanelRateUs.transform, end, "ClickNoThankButton");
            Button("RateNow", end.PanelRateUs.transform, end, "ClickRateItNowButton");
            end.PanelBeforeAds = Obj("PanelBeforeAds", canvas).Inactive();
        }

        /// <summary>The tutorial's skip button and as many panels as each tutorial steps through: level 1 six, 7 seven,
        /// 16 five, and the waffle's eight (22 the first six, 25 and 27 one each).</summary>
        static void IcePopTutorial(CoreTutorialIcePop tutorial, Transform canvas)
        {
            // The skip button sits directly on the canvas and calls SkipTutorial on the tutorial
            // component.
            tutorial.buttonSkip = Button("SkipTutorial", canvas, tutorial, "SkipTutorial").gameObject;
            // The local helper numbers panels from 1, so "TutorialMango" with a count of 7 gives
            // TutorialMango_1 to TutorialMango_7, each made as an inactive canvas child.
            GameObject[] Panels(string name, int count)
            {
                var panels = new GameObject[count];
                for (int i = 0; i < count; i++) panels[i] = Obj(name + "_" + (i + 1), canvas).Inactive();
                return panels;
            }
            tutorial.NamkaengsaiTutorial_Panel = Panels("TutorialIcePop", 6);
            tutorial.MangoTutorial_Panel = Panels("TutorialMango", 7);
            tutorial.KanomkrokTutorial_Panel = Panels("TutorialKhanomKrok", 5);
            tutorial.WaffleTutorial_Panel = Panels("TutorialWaffle", 8);
        }

        /// <summary>"LevelBoard": the player's level and experience, and the level-up panel it opens beside itself.</summary>
        static void StageLevelBoard(Transform canvas)
        {
            // Built like the curry level board, but without Image components on the board or the
            // level-up prefab.
            ExpUiCenter board = Obj("LevelBoard", canvas, typeof(ExpUiCenter)).GetComponent<ExpUiCenter>();
            board.textLevelUi = Label("Level", board.transform);
            board.textExpUi = Label("Exp", board.transform);
            board.expBar_Img = Obj("ExpBar", board.transform, typeof(Image)).GetComponent<Image>();
            GameObject panel = Prefab("LevelUpPanel", typeof(Animator), typeof(AudioSource), typeof(LevelUpUiAndBonus));
            LevelUpUiAndBonus bonus = panel.GetComponent<LevelUpUiAndBonus>();
            bonus.cashText = Child(panel, "Cash", typeof(Text)).GetComponent<Text>();
            bonus.goldText = Child(panel, "Gold", typeof(Text)).GetComponent<Text>();
            GameObject close = Child(panel, "Close", typeof(Image), typeof(Button));
            // The close button's caption is set to "OK" on a child Text that no field keeps.
            Child(close, "Text", typeof(Text)).GetComponent<Text>().text = "OK";
            bonus.closeButton = close.GetComponent<Button>();
            board.levelUpPanelPrefeb = panel;
        }

        /// <summary>Four customers sharing the doors and seats, each with an order board, a patience bar and a coin.</summary>
        static BuyerIcePop[] IcePopCustomers()
        {
            // A "Customers" object at the origin is the parent of the doors, seats and buyers, but
            // not the coins.
            GameObject street = Obj("Customers", Vector2.zero);
            // The doors at x -22 and 22 and the seats at x -9 + 6i (-9, -3, 3, 9) all lie on y 8;
            // every buyer shares these two arrays.
            Transform[] doors = { Spot("DoorLeft", street, -22f, 8f), Spot("DoorRight", street, 22f, 8f) };
            var seats = new Transform[4];
            for (int i = 0; i < 4; i++) seats[i] = Spot("Seat" + (i + 1), street, -9f + 6f * i, 8f);
            var buyers = new BuyerIcePop[4];
            for (int i = 0; i < 4; i++)
            {
                // Each buyer starts at the left door, (-22, 8), with a 1.6 by 3 collider.
                GameObject b = Obj("Buyer" + (i + 1), new Vector2(-22f, 8f), street.transform, typeof(Animator), typeof(BoxCollider2D), typeof(BuyerIcePop));
                b.GetComponent<BoxCollider2D>().size = new Vector2(1.6f, 3f);
                BuyerIcePop buyer = b.GetComponent<BuyerIcePop>();
                buyer.AnimBuyer = b.GetComponent<Animator>();
                buyer.transformStart = doors;
                buyer.transformGo = seats;
                // The order board starts inactive and holds four order slots.
                buyer.board = Obj("Board", b.transform).Inactive();
                for (int s = 0; s < 4; s++)
                {
                    // Slot s is an image with three child images, two toppings and a syrup, and
                    // each is written into entry s of one of four arrays on the buyer.
                    Transform order = Obj("Order" + (s + 1), buyer.board.transform, typeof(Image)).transform;
                    buyer.UiIcePop[s] = order.GetComponent<Image>();
                    buyer.UiIcePopOne[s] = Obj("ToppingOne", order, typeof(Image)).GetComponent<Image>();
                    buyer.UiIcePopTwo[s] = Obj("ToppingTwo", order, typeof(Image)).GetComponent<Image>();
                    buyer.UiWaterIcePop[s] = Obj("Syrup", order, typeof(Image)).GetComponent<Image>();
                }
                buyer.barTimeUi = Obj("PatienceBar", b.transform, typeof(Image));
                buyer.hot = Obj("Hot", b.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
                // Coin i stands at (-9 + 6i, 14), 6 above seat i, with no parent and no collider
                // added here; it points back at its buyer.
                GameObject coin = Obj("Coin" + (i + 1), new Vector2(-9f + 6f * i, 14f), null, typeof(MoneyPayIcePop));
                Obj("Sprite", coin.transform, typeof(SpriteRenderer));
                buyer.moneyObj = coin.GetComponent<MoneyPayIcePop>();
                buyer.moneyObj.buyer = buyer;
                buyers[i] = buyer;
            }
            return buyers;
        }

        /// <summary>
        /// A named BoxCollider2D at (x, y) under parent, used for doors and seats alike.
        /// </summary>
        static Transform Spot(string name, GameObject parent, float x, float y)
        {
            return Obj(name, new Vector2(x, y), parent.transform, typeof(BoxCollider2D)).transform;
        }

        /// <summary>The bowl stack with its three trays and bowl prefab, and the ice cup that serves the trays.</summary>
        static void IcePopBowls(Transform canvas)
        {
            // The stack at (-14, 0) holds three trays as children at x 5 + 3t, which gives 5, 8
            // and 11.
            GameObject stack = Obj("BowlStack", new Vector2(-14f, 0f), null, typeof(SpriteRenderer), typeof(LogicBowlIcePop));
            var trays = new TrayIcePop[3];
            for (int t = 0; t < 3; t++)
            {
                GameObject tray = Obj("Tray" + (t + 1), new Vector2(5f + 3f * t, 0f), stack.transform, typeof(SpriteRenderer), typeof(TrayIcePop));
                // Each tray's lock is made right after the tray and is its first child.
                Obj("Lock", tray.transform, typeof(SpriteRenderer));
                trays[t] = tray.GetComponent<TrayIcePop>().Empty("bowl");
            }
            // The bowl prefab is tagged "BowlIcePop"; its children Ice, PopOne and PopTwo are
            // listed in childObj in that order.
            GameObject bowl = Prefab("BowlIcePop", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(BowlIcePop)).Tagged("BowlIcePop");
            BowlIcePop logicBowl = bowl.GetComponent<BowlIcePop>().Empty("buyer", "tray");
            logicBowl.childObj = new[] { Child(bowl, "Ice", typeof(SpriteRenderer)), Child(bowl, "PopOne", typeof(SpriteRenderer)), Child(bowl, "PopTwo", typeof(SpriteRenderer)) };
            LogicBowlIcePop logicStack = stack.GetComponent<LogicBowlIcePop>();
            logicStack.prefebBowlIcePop = bowl;
            // The stack's Trays starts as an empty array; the three trays are handed to the ice
            // cup as trayBowl.
            logicStack.Trays = new GameObject[0];

            // The ice cup sits at (-14, -5), below the bowl stack, and keeps the three trays as
            // trayBowl.
            GameObject cup = Obj("IceCup", new Vector2(-14f, -5f), null, typeof(SpriteRenderer), typeof(LogicIceIcePop));
            Obj("Ice", cup.transform, typeof(SpriteRenderer));
            LogicIceIcePop ice = cup.GetComponent<LogicIceIcePop>();
            ice.trayBowl = trays;
            // The ice-empty and tap-to-refill notes and the refill bar are canvas children,
            // separate from the cup itself.
            ice.showUI = Obj("IceEmpty", canvas);
            ice.showUI2 = Obj("TapToRefillIce", canvas);
            ice.RefillImage = Obj("IceRefillBar", canvas, typeof(Image)).GetComponent<Image>();
        }
    }
}
