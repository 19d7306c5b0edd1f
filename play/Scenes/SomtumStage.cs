// Scene stand-in: SomtumStage, the Somtum stall: the stage core, four customers with their seats
// and coins, the kitchen (papaya, mortar, chilli, garnish, plates, bin, sticky rice, chicken grill,
// water, the laab line), the level board, the pause menu and the end panel.
// Places, in world units: the customers walk in at y 5 from x -16 or 16 to the seats at x -9, -3,
// 3, 9; the kitchen stands below (rows y 0, -4 and -8), so only what is dragged up meets a customer.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the whole stall scene. Every helper below fills slots of the one CoreGameManager
        /// made here, so all of them must receive this same core instance. Under a Canvas, later
        /// siblings draw on top, so the call order also sets the layering: HUD first, then the end
        /// panel, the tutorial and, last, the pause button and menu.
        /// </summary>
        static void SomtumStage()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            // The core, the tutorial, the end buttons and the scene loader share this one object.
            // That is why SomtumEndPanel can reach EndGameButton through core.GetComponent and why
            // SomtumTutorial gets its script from the same object.
            GameObject counter = Obj("CounterCoreGame", null, typeof(CoreGameManager), typeof(CoreTutorialSomtum), typeof(EndGameButton), typeof(LoadSceneScript));
            var core = counter.GetComponent<CoreGameManager>();
            var load = counter.GetComponent<LoadSceneScript>();
            // The sound manager stands alone. No slot in this scene points at it.
            Obj("SomtumSoundManager", null, typeof(SomtumSoundManager), typeof(AudioSource));

            SomtumHud(canvas, core);
            SomtumCustomers(core);
            SomtumKitchen(core);
            SomtumLaab(core);
            SomtumEndPanel(canvas, core, load);
            // The tutorial group is built after the HUD and the end panel, so its panels sit above
            // them on the canvas.
            SomtumTutorial(canvas, counter.GetComponent<CoreTutorialSomtum>());

            // The pause object is built last on the canvas, so its menu draws over the tutorial
            // and the end panel.
            GameObject pause = Obj("PauseMenu", canvas.transform, typeof(PauseMenuGame));
            PauseMenuGame pauseMenu = pause.GetComponent<PauseMenuGame>();
            // Pause and Resume both call TouchPauseGame on the same PauseMenuGame, so one method
            // handles both directions.
            Button("Pause", canvas.transform, pauseMenu, "TouchPauseGame");
            // The menu panel starts inactive, and Resume and Home live inside it, so they are only
            // reachable while the menu is shown.
            pauseMenu.panelMenu = Obj("PanelMenu", pause.transform).Inactive();
            Button("Resume", pauseMenu.panelMenu.transform, pauseMenu, "TouchPauseGame");
            // Home uses the LoadSceneScript on the counter object and passes the scene name
            // MainScene as the argument.
            Button("Home", pauseMenu.panelMenu.transform, load, "PressLoadScene", "MainScene");
        }

        /// <summary>The clock, the stage money and its star bars, the start panel and the level board.</summary>
        static void SomtumHud(GameObject canvas, CoreGameManager core)
        {
            // Every HUD element hangs directly under the canvas. Each line creates the object and
            // stores the component that the core writes to.
            core.textTimeInStage = Label("Time", canvas.transform);
            core.clockTime = Obj("Clock", canvas.transform, typeof(Image)).GetComponent<Image>();
            core.textNumberBuyers = Label("Customers", canvas.transform);
            core.textMoneyStage = Label("MoneyStage", canvas.transform);
            core.boardMoneyStageStar1_Img = Obj("Star1Bar", canvas.transform, typeof(Image)).GetComponent<Image>();
            core.boardMoneyStageStar2_Img = Obj("Star2Bar", canvas.transform, typeof(Image)).GetComponent<Image>();
            core.boardMoneyStageStar3_Img = Obj("Star3Bar", canvas.transform, typeof(Image)).GetComponent<Image>();
            core.boardBonusStage_Img = Obj("BonusBar", canvas.transform, typeof(Image)).GetComponent<Image>();
            // Six star images are named from 1, not 0: Star_1 to Star_6 for indices 0 to 5.
            core.StarGroup_Img = new Image[6];
            for (int i = 0; i < 6; i++)
                core.StarGroup_Img[i] = Obj("Star_" + (i + 1), canvas.transform, typeof(Image)).GetComponent<Image>();
            // The sprite order is fixed: index 0 is the off star and index 1 the on star.
            core.StarGroup_Sprite = new[] { Sprite("StarOff"), Sprite("StarOn") };
            core.textBonus_Img = Obj("Bonus", canvas.transform, typeof(Image)).GetComponent<Image>();
            core.textTarget_Img = Obj("Target", canvas.transform, typeof(Image)).GetComponent<Image>();
            core.ThreeStarAnim = Obj("ThreeStar", canvas.transform, typeof(Animator)).GetComponent<Animator>();
            core.rain = Obj("Rain", canvas.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            // Four flags, all starting true. The count matches the four buyers and four seats
            // built in SomtumCustomers.
            core.positionCan = new[] { true, true, true, true };
            // The unlock banner starts hidden.
            core.UnlockNextLevel = Obj("UnlockNextLevel", canvas.transform).Inactive();

            // The start panel holds the level board and one reward panel per reward level.
            core.panelGameStart = Obj("PanelGameStart", canvas.transform);
            GameObject board = Obj("Board", core.panelGameStart.transform);
            core.levelStart = Label("Level", board.transform);
            core.goalStart = Label("Goal", board.transform);
            core.goalMoneyStart = Label("GoalMoney", board.transform);
            // This loop does not create panelRewardStart, so the array must already have at least
            // eight places. somtumRewardLevels must also have at least eight entries; each one is
            // pasted into a name, such as RewardStart_Lv followed by its first entry.
            for (int i = 0; i < 8; i++)
                core.panelRewardStart[i] = Obj("RewardStart_Lv" + somtumRewardLevels[i], core.panelGameStart.transform).Inactive();

            // The level board's ExpUiCenter gets its two labels and its bar as children of the
            // board itself.
            GameObject levelBoard = Obj("LevelBoard", canvas.transform, typeof(ExpUiCenter));
            var exp = levelBoard.GetComponent<ExpUiCenter>();
            exp.textLevelUi = Label("Level", levelBoard.transform);
            exp.textExpUi = Label("Exp", levelBoard.transform);
            exp.expBar_Img = Obj("ExpBar", levelBoard.transform, typeof(Image)).GetComponent<Image>();
            // The level-up panel is a prefab that ExpUiCenter receives in levelUpPanelPrefeb, not
            // a live scene object. Its cash, gold and close slots point into the prefab's own
            // children.
            GameObject levelUp = Prefab("LevelUpPanel", typeof(LevelUpUiAndBonus), typeof(Animator), typeof(AudioSource));
            var bonus = levelUp.GetComponent<LevelUpUiAndBonus>();
            bonus.cashText = Child(levelUp, "Cash", typeof(Text)).GetComponent<Text>();
            bonus.goldText = Child(levelUp, "Gold", typeof(Text)).GetComponent<Text>();
            // The close button gets no target and no method here, so this builder wires no click
            // listener for it.
            bonus.closeButton = Button("Close", levelUp.transform, null, null);
            // The close button's label text is set directly to OK on its Text child.
            Child(bonus.closeButton.gameObject, "Text", typeof(Text)).GetComponent<Text>().text = "OK";
            // The prefab is handed to the level board only after all its slots are filled.
            exp.levelUpPanelPrefeb = levelUp;
        }

        /// <summary>The two ends of the street, the four seats, and a customer with its coin for each seat.</summary>
        static void SomtumCustomers(CoreGameManager core)
        {
            // These two street ends are shared by all four buyers. Index 0 is the left end at x
            // -16 and index 1 the right end at x 16.
            Transform[] starts =
            {
                Obj("StartLeft", new Vector2(-16f, 5f), null, typeof(BoxCollider2D)).transform,
                Obj("StartRight", new Vector2(16f, 5f), null, typeof(BoxCollider2D)).transform,
            };
            // Seat x is -9 + 6·i: i 0 gives -9, i 1 gives -3, i 2 gives 3 and i 3 gives 9, so
            // seats are 6 units apart at y 5.
            var seats = new Transform[4];
            for (int i = 0; i < 4; i++)
                seats[i] = Obj("Seat_" + (i + 1), new Vector2(-9f + 6f * i, 5f), null, typeof(BoxCollider2D)).transform;
            // Six level-8 tutorial panels start inactive. The same array is handed to every buyer
            // below.
            GameObject[] tutorialLv8 = new GameObject[6];
            for (int i = 0; i < 6; i++)
                tutorialLv8[i] = Obj("TutorialLv8_" + i, null).Inactive();

            // Each pass makes one buyer and its own coin. core.buyer[i] must already have at least
            // four places.
            for (int i = 0; i < 4; i++)
            {
                GameObject go = Obj("Buyer_" + (i + 1), null, typeof(BuyerSomtum), typeof(PatternOderSomtum), typeof(Animator), typeof(BoxCollider2D));
                // The buyer's collider is 2 wide and 3 tall.
                go.GetComponent<BoxCollider2D>().size = new Vector2(2f, 3f);
                var buyer = go.GetComponent<BuyerSomtum>();
                // Both arrays go to all four buyers as the same instances, not copies per buyer.
                buyer.transformStart = starts;
                buyer.transformGo = seats;
                buyer.scaleFloatUi = 1.2f;
                // Each buyer's order board is its own child, and the four food images and the time
                // bar hang under that board.
                buyer.board = Obj("Board", go.transform);
                // UiFood is not created here, so it must already hold at least four places for
                // indices 0 to 3.
                for (int j = 0; j < 4; j++)
                    buyer.UiFood[j] = Obj("Food_" + j, buyer.board.transform, typeof(Image)).GetComponent<Image>();
                buyer.barTimeUi = Obj("BarTime", buyer.board.transform, typeof(Image));
                // Four sets of papaya-salad icons, each with five chilli counts. ChilliSprites
                // builds the five names for each.
                buyer.somtumSpUiZero = ChilliSprites("Somtum");
                buyer.somtumSpUiOne = ChilliSprites("Somtum1");
                buyer.somtumSpUiTwo = ChilliSprites("Somtum2");
                buyer.somtumSpUiTree = ChilliSprites("Somtum3");
                buyer.stickRiceSpriteUi = Sprites("StickyRice", 4);
                buyer.chickenSpriteUi = Sprites("Chicken", 4);
                buyer.LaabSpriteUi = Sprites("Laab", 4);
                buyer.giveSpriteUi = Sprites("Gift", 4);
                buyer.questionMarkSpriteUi = Sprite("QuestionMark");
                buyer.nullSpriteUi = Sprite("Empty");
                buyer.TutorialLv8Panel = tutorialLv8;

                // Each buyer gets its own coin object with a Coin sprite child. Its MoneyPay holds
                // the reward sprites in the order gift, coin, gold coin and the XP sprites in the
                // order 5, then 10.
                GameObject coin = Obj("Money_" + (i + 1), null, typeof(MoneyPay));
                Obj("Coin", coin.transform, typeof(SpriteRenderer));
                var money = coin.GetComponent<MoneyPay>();
                money.spriteMoney = new[] { Sprite("Gift"), Sprite("Coin"), Sprite("GoldCoin") };
                money.spriteXp = new[] { Sprite("Xp5"), Sprite("Xp10") };
                buyer.moneyObj = money;
                money.Empty("buyerSomtum");
                // core.buyer[i] pairs with Buyer_(i+1), so index 0 is Buyer_1.
                core.buyer[i] = buyer;
            }
        }

        /// <summary>The order icons of a papaya salad with 1 to 5 chillies.</summary>
        static Sprite[] ChilliSprites(string name)
        {
            // Names are built as name + Chilli + count. For example, Somtum1 gives Somtum1Chilli1
            // through Somtum1Chilli5, at indices 0 to 4.
            var sprites = new Sprite[5];
            for (int i = 0; i < 5; i++) sprites[i] = Sprite(name + "Chilli" + (i + 1));
            return sprites;
        }

        /// <summary>
        /// The somtum line (papaya, bowl, mortars, chilli, garnish, plate trays, bin), sticky rice,
        /// the chicken grill and the water flask.
        /// </summary>
        static void SomtumKitchen(CoreGameManager core)
        {
            // The bowl starts before the papaya, whose Start lays out the bowl.
            GameObject bowl = Obj("A bowl Papaya", new Vector2(-12f, -4f), null, typeof(LogicPapaya), typeof(SpriteRenderer));
            // The papaya fuzz is a prefab handed to the bowl's LogicPapaya, not a live object.
            var logicPapaya = bowl.GetComponent<LogicPapaya>();
            logicPapaya.papayaFuzz = Prefab("PapayaFuzz", typeof(SpriteRenderer));
            logicPapaya.Empty("papayaChild", "mortars");

            // The papaya source holds three sprites in the order full, half and empty.
            GameObject papaya = Obj("Papaya", new Vector2(-12f, 0f), null, typeof(Papyasource), typeof(SpriteRenderer), typeof(Animator));
            var source = papaya.GetComponent<Papyasource>();
            source.Papaya_Sprite = new[] { Sprite("PapayaFull"), Sprite("PapayaHalf"), Sprite("PapayaEmpty") };
            source.par = Obj("Chips", papaya.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            source.CanvasUI = Obj("CanvasUI", papaya.transform);
            // The papaya's refill label under its own CanvasUI shows the text 50.
            Label("Refill", source.CanvasUI.transform, "50");

            // Mortars are made at run time under LogicMotar, 2 units apart; at 0.6 scale they don't touch.
            GameObject mortar = Prefab("Mortar", typeof(MortarSomtum), typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource));
            // This scale applies to the mortar prefab, so every mortar spawned from it carries it.
            mortar.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
            var mortarSomtum = mortar.GetComponent<MortarSomtum>();
            mortarSomtum.scalePlusFloat = 1.1f;
            // The resource order is fixed: index 0 is the garnish layer and index 1 the papaya
            // layer, both children of the mortar.
            mortarSomtum.resource[0] = Child(mortar, "Garnish", typeof(SpriteRenderer));
            mortarSomtum.resource[1] = Child(mortar, "PapayaIn", typeof(SpriteRenderer));
            Child(mortar, "PositionChilli").At(0f, 0.5f);
            // The Somtum dish is a child of the mortar prefab and points back to that mortar. When
            // Unity instantiates a prefab, references inside its hierarchy are remapped, so each
            // spawned mortar's dish points at its own mortar.
            GameObject somtum = Child(mortar, "Somtum", typeof(Somtum), typeof(SpriteRenderer));
            var dish = somtum.GetComponent<Somtum>();
            dish.chilli = Child(somtum, "Chilli", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            dish.mortarCheckHave = mortarSomtum;
            dish.Empty("plate");
            mortarSomtum.SomtumChild = somtum;
            mortarSomtum.WaitingTimePanel = Child(mortar, "WaitingTime");
            mortarSomtum.WaitingTime_Img = Child(mortarSomtum.WaitingTimePanel, "Bar", typeof(Image)).GetComponent<Image>();
            mortarSomtum.Empty("childChilli");
            // The mortar logic gets only the prefab. The mortars themselves appear at run time
            // under this object.
            GameObject logicMortar = Obj("LogicMotar", new Vector2(-7f, -4f), null, typeof(LogicMortar));
            logicMortar.GetComponent<LogicMortar>().mortarPrefeb = mortar;

            // Chillies are a tagged prefab with a 0.6 by 0.6 collider, spawned by LogicChilli at
            // run time.
            GameObject chilli = Prefab("Chilli", typeof(ChilliSomtum), typeof(SpriteRenderer), typeof(BoxCollider2D)).Tagged("Chilli");
            chilli.GetComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
            chilli.GetComponent<ChilliSomtum>().Empty("mortar");
            GameObject logicChilli = Obj("LogicChilli", new Vector2(-7f, 0f), null, typeof(LogicChilli));
            logicChilli.GetComponent<LogicChilli>().chilliPrefeb = chilli;
            logicChilli.GetComponent<LogicChilli>().Empty("chilliCreate");
            // The garnish logic stands alone at x -3, y -4 with no prefab.
            GameObject garnish = Obj("LogicGarnish", new Vector2(-3f, -4f), null, typeof(LogicGarnish));
            garnish.GetComponent<LogicGarnish>().Empty("mortars");

            // Plates sit 0.15 above their tray; trays 3 units apart keep each plate off the others.
            GameObject plate = Prefab("PlateSomtum", typeof(PlateSomtum), typeof(SpriteRenderer)).Tagged("PlateSomtum");
            // The plate prefab carries two sprite children, the salad and its chilli, under one
            // PlateSomtum script.
            plate.GetComponent<PlateSomtum>().scalePlusFloat = 1.1f;
            Child(plate, "Somtum", typeof(SpriteRenderer));
            Child(plate, "Chilli", typeof(SpriteRenderer));
            plate.GetComponent<PlateSomtum>().Empty("buyer", "tray", "elementPlate");
            // The tray logic at x -12, y -8 gets the plate prefab, and its three trays are its
            // children.
            GameObject trays = Obj("LogicSomtumTray", new Vector2(-12f, -8f), null, typeof(LogicSomtumTray));
            trays.GetComponent<LogicSomtumTray>().prefebPlateSomtum = plate;
            trays.GetComponent<LogicSomtumTray>().Empty("somtumTrays");
            for (int i = 0; i < 3; i++)
            {
                // Tray x is 3.5 + 3·i: i 0 gives 3.5, i 1 gives 6.5 and i 2 gives 9.5, each with
                // its own Lock sprite child.
                GameObject tray = Obj("somtumTray_" + (i + 1), new Vector2(3.5f + 3f * i, 0f), trays.transform, typeof(SomtumTray), typeof(SpriteRenderer));
                Obj("Lock", tray.transform, typeof(SpriteRenderer));
                tray.GetComponent<SomtumTray>().Empty("plat");
            }

            // The bin is tagged Bin, with a 2 by 2 collider and a cover sprite. Its label shows
            // the money taken off.
            GameObject bin = Obj("Bin", new Vector2(2f, -8f), null, typeof(LogicBinSomtum), typeof(SpriteRenderer), typeof(Animator), typeof(BoxCollider2D)).Tagged("Bin");
            bin.GetComponent<BoxCollider2D>().size = new Vector2(2f, 2f);
            bin.GetComponent<LogicBinSomtum>().scalePlusFloat = 1.1f;
            Obj("Cover", bin.transform, typeof(SpriteRenderer));
            bin.GetComponent<LogicBinSomtum>().showMoneyMinus = Label("MoneyMinus", bin.transform);

            // Sticky rice is a tagged prefab that the cup at x -3.5 hands out at run time.
            GameObject rice = Prefab("StickRice", typeof(StickRice), typeof(SpriteRenderer), typeof(BoxCollider2D)).Tagged("StickRice");
            rice.GetComponent<StickRice>().Empty("buyers");
            GameObject cup = Obj("StickRiceCup", new Vector2(-3.5f, 0f), null, typeof(StickRiceCupLogic), typeof(SpriteRenderer));
            Obj("Rice", cup.transform, typeof(SpriteRenderer));
            cup.GetComponent<StickRiceCupLogic>().stickRicePrefeb = rice;

            // Water glasses are a tagged prefab that the flask at x -0.5 hands out at run time.
            GameObject glass = Prefab("GlassWater", typeof(GlassWaterSomtum), typeof(SpriteRenderer), typeof(BoxCollider2D)).Tagged("GlassWater");
            glass.GetComponent<GlassWaterSomtum>().Empty("buyers");
            GameObject flask = Obj("FlaskWater", new Vector2(-0.5f, 0f), null, typeof(FlaskWaterSomtum), typeof(SpriteRenderer));
            flask.GetComponent<FlaskWaterSomtum>().waterPrefeb = glass;

            // The grill holds four chicken places, 2 units apart.
            GameObject grill = Obj("Grill", new Vector2(5.5f, 0f), null, typeof(SpriteRenderer));
            for (int i = 0; i < 4; i++)
            {
                // Chicken place x is -3 + 2·i under the grill: i 0 to 3 give -3, -1, 1 and 3. Each
                // place starts with the raw sprite.
                GameObject place = Obj("Chicken_" + (i + 1), new Vector2(-3f + 2f * i, 0f), grill.transform, typeof(Chicken), typeof(SpriteRenderer)).Tagged("Chicken");
                place.GetComponent<Chicken>().rawSp = Sprite("ChickenRaw");
                place.GetComponent<Chicken>().Empty("buyers");
            }

            // The order of elementSomtum fixes the index of each element: 0 papaya, 1 bowl, 2
            // mortar logic, 3 chilli logic, 4 garnish.
            core.elementSomtum = new[] { papaya, bowl, logicMortar, logicChilli, garnish };
            core.ObjLogicMotar = logicMortar;
            core.ObjtotalPlatSomtum = trays;
            core.ObjStickRice = cup;
            core.ObjFlaskWater = flask;
            // The grill stove and the chicken box are made inline with no parent. They are
            // reachable only through this array, at indices 1 and 2.
            core.ObjChickens = new[] { grill, Obj("GrillStove", null, typeof(SpriteRenderer)), Obj("ChickenBox", null, typeof(SpriteRenderer)) };
        }

        /// <summary>
        /// The laab line, as CoreGameManager.ObjLab reads it: 0 the pork box, 1 the gas stove (its
        /// children 4 and 5 are its gauge and flame), 2 the pot, 3 the herbs, 4 the bowl trays.
        /// </summary>
        static void SomtumLaab(CoreGameManager core)
        {
            // The pork box at x 8, y -4 is slot 0 of ObjLab and has a Pork sprite child.
            GameObject pork = Obj("LogicPorkLab", new Vector2(8f, -4f), null, typeof(LogicPorkLab), typeof(SpriteRenderer));
            Obj("Pork", pork.transform, typeof(SpriteRenderer));

            // The gas stove's children are created in this order: PorkCook 0, PorkDrag 1, CanvasUI
            // 2, Smoke 3. That is what places GasGauge at 4 and Flame at 5, so inserting any child
            // before them shifts both indices.
            GameObject gas = Obj("GasLab", new Vector2(12f, 0f), null, typeof(GasLabLogic), typeof(SpriteRenderer));
            var gasLogic = gas.GetComponent<GasLabLogic>();
            gasLogic.porkObjCook = Obj("PorkCook", gas.transform, typeof(SpriteRenderer));
            gasLogic.porkObjDrag = Obj("PorkDrag", gas.transform, typeof(PorkDragLap), typeof(SpriteRenderer), typeof(BoxCollider2D));
            gasLogic.CanvasUI = Obj("CanvasUI", gas.transform);
            gasLogic.board[0] = Obj("Refill", gasLogic.CanvasUI.transform);
            // board[1] is the price label with the text 50, stored as its GameObject. board[0] is
            // a bare Refill object.
            gasLogic.board[1] = Label("Price", gasLogic.CanvasUI.transform, "50").gameObject;
            gasLogic.RefillImage = Obj("RefillBar", gasLogic.CanvasUI.transform, typeof(Image)).GetComponent<Image>();
            gasLogic.smoke = Obj("Smoke", gas.transform, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            Obj("GasGauge", gas.transform, typeof(Image), typeof(GasLabLogicUi));
            Obj("Flame", gas.transform, typeof(SpriteRenderer));
            // The pork sprites are in the order raw, cooked, burnt.
            gasLogic.porkObjSprite = new[] { Sprite("PorkRaw"), Sprite("PorkCooked"), Sprite("PorkBurnt") };

            GameObject pot = Obj("PotLapCook", new Vector2(11f, -4f), null, typeof(PotCookLab), typeof(SpriteRenderer), typeof(Animator));
            var potCook = pot.GetComponent<PotCookLab>();
            potCook.scalePlusFloat = 1.1f;
            // The pot's contents are in the order herbs at index 0 and pork at index 1. The
            // draggable laab is a third child.
            potCook.childInPotObj[0] = Obj("Herbs", pot.transform, typeof(SpriteRenderer));
            potCook.childInPotObj[1] = Obj("PorkIn", pot.transform, typeof(SpriteRenderer));
            potCook.LapDrag = Obj("Laab", pot.transform, typeof(LabScript), typeof(SpriteRenderer));
            potCook.Empty("bowlLap");
            // The stove holds the pot as a GameObject, linking the cooked pork to the pot.
            gasLogic.potCook = pot;

            // The herb box points at the pot. Its drag child starts inactive.
            GameObject herbs = Obj("PukLab", new Vector2(14f, -4f), null, typeof(PukLab), typeof(SpriteRenderer));
            herbs.GetComponent<PukLab>().PotObj = pot;
            Obj("Herb", herbs.transform, typeof(SpriteRenderer));
            GameObject herbDrag = Obj("PukDrag", herbs.transform, typeof(PukDrag), typeof(BoxCollider2D)).Inactive();
            herbDrag.GetComponent<PukDrag>().Empty("PotObj");

            // The laab bowl prefab mirrors the plate prefab: one script, one Laab sprite child and
            // the same scale factor.
            GameObject bowl = Prefab("BowlLaab", typeof(BowlLaab), typeof(SpriteRenderer)).Tagged("BowlLaab");
            bowl.GetComponent<BowlLaab>().scalePlusFloat = 1.1f;
            Child(bowl, "Laab", typeof(SpriteRenderer));
            bowl.GetComponent<BowlLaab>().Empty("buyer", "tray", "elementPlate");
            GameObject trays = Obj("LogicLabTray", new Vector2(6f, -8f), null, typeof(LogicLabTray), typeof(SpriteRenderer));
            trays.GetComponent<LogicLabTray>().prefebBowlLab = bowl;
            trays.GetComponent<LogicLabTray>().Empty("LapTrays");
            for (int i = 0; i < 3; i++)
            {
                // Laab tray x is 3 + 3·i under LogicLabTray: i 0 to 2 give 3, 6 and 9.
                GameObject tray = Obj("LabTray_" + (i + 1), new Vector2(3f + 3f * i, 0f), trays.transform, typeof(LabTray), typeof(SpriteRenderer));
                tray.GetComponent<LabTray>().scalePlusFloat = 1.1f;
                Obj("Lock", tray.transform, typeof(SpriteRenderer));
                tray.GetComponent<LabTray>().Empty("labInTray");
                // The pot's labTray array is not created here and must already hold at least three
                // places.
                potCook.labTray[i] = tray;
            }

            // The array order must match the indices described in the summary, since the core
            // reads the laab line by position.
            core.ObjLab = new[] { pork, gas, pot, herbs, trays };
        }

        /// <summary>The end panel with its buttons and the panels the end buttons may open first; the rewards.</summary>
        static void SomtumEndPanel(GameObject canvas, CoreGameManager core, LoadSceneScript load)
        {
            // This finds the EndGameButton only because SomtumStage put it on the same object as
            // the core.
            var end = core.GetComponent<EndGameButton>();
            GameObject panel = Obj("PanelEndGame", canvas.transform, typeof(Animator));
            core.PanelEndGame = panel;
            end.EndgameTxt = Label("Title", panel.transform);
            core.textMoneyEarning = Label("MoneyEarning", panel.transform);
            core.textMoneyBonus = Label("MoneyBonus", panel.transform);
            core.textGoldEarn = Label("GoldEarn", panel.transform);
            // These three panels hold their number in a child named Text, not on the panel itself.
            core.textMoneyInStage = Label("Text", Obj("MoneyInStage", panel.transform).transform);
            core.textEndMoneyTotal = Label("Text", Obj("MoneyTotal", panel.transform).transform);
            core.TextGold = Label("Text", Obj("GoldTotal", panel.transform).transform);
            // The end panel's title and the core's title are the same Text component, so writing
            // through either slot changes the one label.
            core.textTitleEndGame = end.EndgameTxt;
            // Each smile array holds a single image.
            core.SmileEnding_Image = new[] { Obj("Smile", panel.transform, typeof(Image)).GetComponent<Image>() };
            core.SmileEndRaining_Image = new[] { Obj("SmileRain", panel.transform, typeof(Image)).GetComponent<Image>() };
            end.NewButtonGroupGo = Obj("Buttons", panel.transform);
            // Kitchen, Shop and SelectLevel get no listener here. MainMenu is the only one wired
            // to a method of EndGameButton.
            end.KitchenUpgradeBtn = Button("Kitchen", end.NewButtonGroupGo.transform, null, null);
            end.ShopUpgradeBtn = Button("Shop", end.NewButtonGroupGo.transform, null, null);
            end.SelectLevelBtn = Button("SelectLevel", end.NewButtonGroupGo.transform, null, null);
            Button("MainMenu", end.NewButtonGroupGo.transform, end, "ClickMainSceneButton");
            end.ReplayOrNextBtn = Button("ReplayOrNext", panel.transform, null, null);
            // Three sprites for the replay-or-next button: replay, next and home.
            end.ReplayOrNextSprite = new[] { Sprite("Replay"), Sprite("Next"), Sprite("Home") };
            // Five scene names in a fixed order: kitchen upgrade, shop upgrade, level select, this
            // stage and the main scene.
            end.nameScene = new[] { "UpGradeSomtumKitchen", "UpGradeSomtumShop", "SelectSomtumLevel", "SomtumStage", "MainScene" };

            end.PanelRaisePrice = Obj("PanelRaisePrice", canvas.transform);
            // Both Upgrade buttons go through the scene loader. The raise-price panel leads to the
            // kitchen upgrade, and the need-customer panel leads to the shop upgrade.
            Button("Upgrade", end.PanelRaisePrice.transform, load, "PressLoadScene", "UpGradeSomtumKitchen");
            end.PanelNeedCustomer = Obj("PanelNeedCustomer", canvas.transform);
            Button("Upgrade", end.PanelNeedCustomer.transform, load, "PressLoadScene", "UpGradeSomtumShop");
            end.PanelRateUs = Obj("PanelRateUs", canvas.transform);
            Button("RateNow", end.PanelRateUs.transform, end, "ClickRateItNowButton");
            Button("NotNow", end.PanelRateUs.transform, end, "ClickNotNowButton");
            Button("NoThanks", end.PanelRateUs.transform, end, "ClickNoThankButton");
            // Of the end-side panels built here, only the one before ads starts inactive.
            end.PanelBeforeAds = Obj("PanelBeforeAds", canvas.transform).Inactive();

            // Next from level 10, 20 or 30 without the umbrella: play anyway or buy it in the shop.
            core.PanelSeason = Obj("PanelSeason", canvas.transform);
            Button("Play", core.PanelSeason.transform, end, "ClickNextLevelButton");
            // This button calls ClickUpgradeSeason on the loader, not PressLoadScene, and passes
            // the shop upgrade scene as its argument.
            Button("Upgrade", core.PanelSeason.transform, load, "ClickUpgradeSeason", "UpGradeSomtumShop");

            // panelRewardEnd[0] is the frame; the others are the rewards of levels 3 to 20.
            core.panelRewardEnd[0] = Obj("RewardFrame", canvas.transform).Inactive();
            // The frame's MaybeLater calls ClickMaybeLater on the core.
            Button("MaybeLater", core.panelRewardEnd[0].transform, core, "ClickMaybeLater");
            // rewards[i] pairs with somtumRewardLevels[i]. Both must have eight entries in the
            // same level order.
            string[] rewards = { "GetRewardLevel3", "GetRewardLevel5", "GetRewardLevel8", "GetRewardLevel10", "GetRewardLevel12", "GetRewardLevel14", "GetRewardLevel18", "GetRewardLevel20" };
            for (int i = 0; i < 8; i++)
            {
                // Rewards start at index 1 because index 0 is the frame. For example, i 0 fills
                // panelRewardEnd[1], whose Get button calls GetRewardLevel3. panelRewardEnd must
                // already hold at least nine places.
                core.panelRewardEnd[i + 1] = Obj("RewardEnd_Lv" + somtumRewardLevels[i], canvas.transform).Inactive();
                Button("Get", core.panelRewardEnd[i + 1].transform, core, rewards[i]);
            }
        }

        /// <summary>The tutorial panels of levels 1, 2, 6, 8, 15 and 20, and the skip button.</summary>
        static void SomtumTutorial(GameObject canvas, CoreTutorialSomtum tutorial)
        {
            // All tutorial objects share one Tutorial group on the canvas.
            GameObject group = Obj("Tutorial", canvas.transform);
            // The local helper captures group and makes count children named name_0 up to
            // name_(count-1).
            GameObject[] Panels(string name, int count)
            {
                var panels = new GameObject[count];
                for (int i = 0; i < count; i++) panels[i] = Obj(name + "_" + i, group.transform);
                return panels;
            }
            // Level 1's eight hints are named Hint_0 to Hint_7.
            tutorial.TutorialLv1_Panel = Panels("Hint", 8);
            tutorial.SomtumTutorial_Panel = Panels("SomtumTutorial", 17);
            tutorial.StickriceTutorial_Panel = Panels("StickriceTutorial", 2);
            tutorial.ChickenTutorial_Panel = Panels("ChickenTutorial", 5);
            tutorial.HomelessTutorial_Panel = Panels("HomelessTutorial", 3);
            // Water gets a single panel, not an array like the other tutorials.
            tutorial.WaterTutorial_Panel = Obj("WaterTutorial", group.transform);
            tutorial.LaabTutorial_Panel = Panels("LaabTutorial", 11);
            // The skip button calls SkipTutorial on the tutorial script. The slot stores its
            // GameObject.
            tutorial.buttonSkip = Button("Skip", group.transform, tutorial, "SkipTutorial").gameObject;
            tutorial.WaitingTimePound_Image = Obj("WaitingTimePound", group.transform, typeof(Image)).GetComponent<Image>();
        }
    }
}
