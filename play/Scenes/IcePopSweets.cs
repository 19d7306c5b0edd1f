// Scene stand-in: the IcePopStage's sweets kitchen, right of the bowls: mango sticky rice (from
// level 7), khanom krok (from 16), waffles (from 22, toppings from 25 and 27) and the water flask.
// Plates, sweets and waffles leave their trays upwards to the customers on y = 8; the taps (mango,
// pots, shells) stand on y = -8, away from every tray.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the mango, khanom krok, waffle and water groups one after another, and stores
        /// each group's roots on core in mangoObj, kanomKrokObj, wafflekObj and waterIcePop.
        /// </summary>
        static void IcePopSweets(CoreGameManagerIcePop core)
        {
            // Mango sticky rice: plates on three trays at x 16, 20, 24.
            GameObject mango = Obj("Mango", new Vector2(14f, -8f), null, typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(MangoIcePop));
            Obj("MangoSprite", mango.transform, typeof(SpriteRenderer));
            // The refill panel holds its own Coin child and is handed to the mango script as
            // panelUi.
            GameObject refill = Obj("MangoRefill", mango.transform, typeof(SpriteRenderer));
            Obj("Coin", refill.transform, typeof(SpriteRenderer));
            MangoIcePop peel = mango.GetComponent<MangoIcePop>();
            peel.panelUi = refill;
            GameObject dish = Obj("MangoDish", new Vector2(18f, -8f), null, typeof(SpriteRenderer), typeof(DishMangoIcePop));
            DishMangoIcePop mangoes = dish.GetComponent<DishMangoIcePop>();
            // The dish's visible mangoes are a child SpriteRenderer, not the dish's own renderer.
            mangoes.mangoInDish = Obj("Mangoes", dish.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            // The mango links to the dish script, not to the dish object.
            peel.dishMango = mangoes;
            GameObject pot = Obj("CoconutMilkPot", new Vector2(22f, -8f), null, typeof(SpriteRenderer), typeof(CocoNutMilkPot));
            GameObject plates = Obj("TotalDishMango", new Vector2(12f, -3f), null, typeof(SpriteRenderer), typeof(LogicPlaceMangoCocoNutMilkIcePop));
            // Trays sit at local x 4, 8 and 12 under the plates root at x 12. That gives world x
            // 16, 20 and 24 and world y 0 (3 + -3). For example, t = 2 gives 4 + 8 = 12 locally
            // and 24 in the world.
            var plateTrays = new TrayMangoCocoNutMilkIcePop[3];
            for (int t = 0; t < 3; t++)
            {
                GameObject tray = Obj("MangoTray" + (t + 1), new Vector2(4f + 4f * t, 3f), plates.transform, typeof(SpriteRenderer), typeof(TrayMangoCocoNutMilkIcePop));
                Obj("Lock", tray.transform, typeof(SpriteRenderer));
                // Each tray gets a Lock child before the tray script is taken.
                plateTrays[t] = tray.GetComponent<TrayMangoCocoNutMilkIcePop>().Empty("dish");
            }
            // The dish and the coconut milk pot share this one array. A tray a plate fills is
            // therefore the same object for both.
            mangoes.trayBowl = plateTrays;
            pot.GetComponent<CocoNutMilkPot>().trayBowl = plateTrays;
            // The plate prefab carries the "DishMango" tag and a BoxCollider2D for dragging.
            GameObject plate = Prefab("DishMangoCocoNutMilk", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(DishMangoCocoNutMilk)).Tagged("DishMango");
            DishMangoCocoNutMilk layers = plate.GetComponent<DishMangoCocoNutMilk>().Empty("buyer", "tray");
            // The layers go in the order mango, sticky rice, coconut milk, so index 0 is the mango
            // layer.
            layers.childDish = new[] { Layer(plate, "Mango"), Layer(plate, "StickyRice"), Layer(plate, "CoconutMilk") };
            LogicPlaceMangoCocoNutMilkIcePop placer = plates.GetComponent<LogicPlaceMangoCocoNutMilkIcePop>();
            placer.prefebBowlIcePop = plate;
            // Trays is given a zero-length array rather than left null.
            placer.Trays = new GameObject[0];
            // Order: the mango tap, its dish, then the coconut milk pot.
            core.mangoObj = new[] { mango, dish, pot };
            core.totalDishMango = plates;

            // Khanom krok: the stove at x 30, its batter shell below, the tray of sweets at x 36.
            GameObject stoveBase = Obj("KhanomKrokStove", new Vector2(30f, 0f), null, typeof(SpriteRenderer));
            // The stove is a child of the stove base, so moving the base moves the stove and its
            // sweet coconut.
            GameObject stove = Obj("Stove", stoveBase.transform, typeof(SpriteRenderer), typeof(IcePopStove));
            Obj("SweatCoconut", stove.transform, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(SweetCoconutDrag)).GetComponent<SweetCoconutDrag>().Empty("buyer");
            GameObject shell = Obj("CoconutShell", new Vector2(30f, -8f), null, typeof(CircleCollider2D), typeof(Animator), typeof(IcePopCoconutShell));
            IcePopCoconutShell batter = shell.GetComponent<IcePopCoconutShell>();
            // The shell's sprite is a child, because the shell object itself has no
            // SpriteRenderer.
            batter.sp = Obj("ShellSprite", shell.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            // The batter shell drives the stove script, not the stove base.
            batter.stove = stove.GetComponent<IcePopStove>();
            GameObject krokTray = Obj("TrayKhanomKrok", new Vector2(36f, -2f), null, typeof(SpriteRenderer), typeof(TrayKhanomKrok));
            TrayKhanomKrok sweets = krokTray.GetComponent<TrayKhanomKrok>();
            // The tray's prefab field takes its own Slot child, not a separate prefab.
            sweets.prefab = Obj("Slot", krokTray.transform, typeof(SpriteRenderer));
            // Both arrays start empty, with zero length rather than null.
            sweets.khaNomKrok = new GameObject[0];
            sweets.positionKhaNomKrok = new Vector2[0];
            // The cooked sweet is a prefab tagged "KhanomKrok", with a collider for dragging.
            GameObject krok = Prefab("KraNomKrok", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(KraNomKrok)).Tagged("KhanomKrok");
            krok.GetComponent<KraNomKrok>().Empty("buyer");
            sweets.prefebKhaNomKrok = krok;
            stove.GetComponentInChildren<SweetCoconutDrag>().tray = sweets;
            // Order: the stove base, the batter shell, the stove, then the tray of sweets.
            core.kanomKrokObj = new[] { stoveBase, shell, stove, krokTray };

            // Waffles: the stoves spawned at x 40, the batter shell below, the tray at x 46 and
            // the two topping bowls at x 44 and 48.
            GameObject waffle = Prefab("IcepopWaffle", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(IcepopWaffle)).Tagged("Waffle");
            // The waffle's topping is drawn by its "Topping" child layer. waffleSP gets three
            // sprites and stoveSP four.
            IcepopWaffle cooked = waffle.GetComponent<IcepopWaffle>().Empty("buyer", "stoveScript");
            cooked.spElement = Layer(waffle, "Topping");
            cooked.waffleSP = Sprites("waffleSP", 3);
            // The waffle stove is a prefab, not a scene object. The spawner at x 40 holds it as
            // prefebStove.
            GameObject waffleStove = Prefab("StoveWaffle", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(StoveWaffle));
            StoveWaffle iron = waffleStove.GetComponent<StoveWaffle>().Empty("waffle", "trayWaffle");
            iron.PrefebWaffle = waffle;
            iron.stoveSP = Sprites("stoveSP", 4);
            // The stove's time bar is a UI Image child of the stove prefab.
            iron.barTimeUi = Child(waffleStove, "TimeBar", typeof(Image)).GetComponent<Image>();
            GameObject stoves = Obj("WaffleStoves", new Vector2(40f, 0f), null, typeof(LogicStoveWaffle));
            GameObject waffleShell = Obj("WaffleCoconutShell", new Vector2(40f, -8f), null, typeof(CircleCollider2D), typeof(Animator), typeof(WaffleCoconutShell));
            WaffleCoconutShell pour = waffleShell.GetComponent<WaffleCoconutShell>();
            pour.sp = Obj("ShellSprite", waffleShell.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            // The shell's stove list starts as a zero-length array.
            pour.stove = new StoveWaffle[0];
            GameObject waffleTray = Obj("TrayWaffle", new Vector2(46f, 0f), null, typeof(SpriteRenderer), typeof(TrayWaffle));
            TrayWaffle onTray = waffleTray.GetComponent<TrayWaffle>();
            onTray.prefeb = Obj("Slot", waffleTray.transform, typeof(SpriteRenderer));
            onTray.waffleInTray = new GameObject[0];
            onTray.positionWaffle = new Vector2[0];
            // The spawner gets the stove prefab, the tray and the batter shell, so that it can
            // wire the stoves it makes.
            LogicStoveWaffle spawner = stoves.GetComponent<LogicStoveWaffle>();
            spawner.prefebStove = waffleStove;
            spawner.trayWaffle = onTray;
            spawner.waffleCoconutShell = pour;
            // These level names are indexed by e, so bowl 1 goes with the corn level and bowl 2
            // with the currant level.
            string[] toppingLevels = { "LevelWaffleCornIcePop", "LevelWaffleCurrantIcePop" };
            var toppings = new GameObject[2];
            for (int e = 0; e < 2; e++)
            {
                // The bowls stand at x 44 (e = 0) and x 48 (e = 1), both on y = -8.
                toppings[e] = Obj("WaffleTopping" + (e + 1), new Vector2(44f + 4f * e, -8f), null, typeof(SpriteRenderer), typeof(LogicElementWaffle));
                LogicElementWaffle bowl = toppings[e].GetComponent<LogicElementWaffle>();
                // The bowl and its drag child get the same typeElement (1 or 2), so a dragged
                // topping matches its bowl.
                bowl.typeElement = e + 1;
                bowl.playerPef = toppingLevels[e];
                bowl.elementWaffleDrag = Obj("Drag", toppings[e].transform, typeof(SpriteRenderer), typeof(ElementWaffleDrag)).GetComponent<ElementWaffleDrag>().Empty("waffle");
                bowl.elementWaffleDrag.typeElement = e + 1;
                // The visible topping is a separate child from the drag child.
                bowl.childSp = Obj("Topping", toppings[e].transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
            }
            // The waffle machine stands above the stoves at (43, 4).
            GameObject machine = Obj("WaffleMachine", new Vector2(43f, 4f), null, typeof(SpriteRenderer), typeof(WaffleMachine));
            // Six entries: the stoves root, the batter shell, the tray, both topping bowls and the
            // machine.
            core.wafflekObj = new[] { stoves, waffleShell, waffleTray, toppings[0], toppings[1], machine };

            // Water: a glass from the flask, left of the ice cup.
            GameObject flask = Obj("Flask", new Vector2(-18f, -9f), null, typeof(SpriteRenderer), typeof(FlaskWaterIcePop));
            // The glass prefab is tagged "GlassWater" and has a collider, so it can be dragged to
            // a customer.
            GameObject glass = Prefab("GlassWater", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(GlassWaterIcePop)).Tagged("GlassWater");
            glass.GetComponent<GlassWaterIcePop>().Empty("buyers");
            flask.GetComponent<FlaskWaterIcePop>().waterPrefeb = glass;
            core.waterIcePop = flask;
        }

        /// <summary>
        /// Returns the SpriteRenderer of a new named child of the prefab. It is used for the plate
        /// layers and the waffle topping.
        /// </summary>
        static SpriteRenderer Layer(GameObject prefab, string name)
        {
            return Child(prefab, name, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
        }
    }
}
