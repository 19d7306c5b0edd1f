// Scene stand-in: SelectIcePopLevel, the ice-pop stall's level select: 35 level buttons, the
// warning, season and refill panels, and the topping bowls and syrup bottles whose saved portions
// the refill check reads.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// The same pattern as the curry select, but with ice-pop toppings and syrups in place of
        /// trays and pans. The select logic is placed under the canvas, and the warning panel gets
        /// a fixed "Locked" label instead of a localized key.
        /// </summary>
        static void SelectIcePopLevel()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            // The returned LoadSceneScript is the target of the season panel's Upgrade button
            // below.
            LoadSceneScript load = SelectButtons(canvas.transform, "UpGradeIcePopKichen", "UpGradeIcePopShop");
            Obj("LogicSelectLevel", canvas.transform, typeof(LogicSelectLevelIcePop));
            // The warning panel starts inactive. Its Close button calls SetActive(false) on it.
            GameObject warning = Obj("PanelWarning", canvas.transform).Inactive();
            Label("Text", warning.transform, "Locked");
            Button("Close", warning.transform, warning, "SetActive", false);
            GameObject season = Obj("PanelSeason", canvas.transform).Inactive();
            Button("Upgrade", season.transform, load, "ClickUpgradeSeason", "UpGradeIcePopShop");
            // The refill panel has no message. It holds only the Yes and No buttons, which get no
            // target.
            GameObject refill = Obj("PanelRefillGas", canvas.transform).Inactive();
            Button yes = Button("Yes", refill.transform, null, null);
            Button no = Button("No", refill.transform, null, null);
            // The kitchen is laid out from (0, -50). Its UI entries go under the canvas.
            IcePopKitchen kitchen = IcePopToppings(canvas.transform, new Vector2(0f, -50f));

            GameObject levels = Obj("Levels", canvas.transform);
            LogicLevelIcePop first = null;
            for (int n = 1; n <= 35; n++)
            {
                // These names have a space ("Level 1"), unlike the curry scene's "Level1".
                GameObject b = Obj("Level " + n, levels.transform, typeof(Image), typeof(Button), typeof(ButtonScaleClick), typeof(LogicLevelIcePop));
                Label("Text", b.transform);
                for (int s = 1; s <= 3; s++) Obj("Star_" + s, b.transform, typeof(Image));
                LogicLevelIcePop level = b.GetComponent<LogicLevelIcePop>();
                level.Level = n;
                // White, opaque grey, and half-alpha grey, the same three colors the curry levels
                // get.
                level.colorB = new[] { Color.white, new Color(0.5f, 0.5f, 0.5f, 1f), new Color(0.5f, 0.5f, 0.5f, 0.5f) };
                level.PanelWarning = warning;
                level.PanelSeason = season;
                level.PanelRefillGas = refill;
                level.RefillGasYesButton = yes;
                level.RefillGasNoButton = no;
                // Every level shares the kitchen's five bowls and two bottles, so the refill check
                // reads one set of saved portions.
                level.icepopbowlScript = kitchen.bowls;
                level.sodaScript = kitchen.sodas;
                first = first ?? level;
            }
            // Created after the loop because first is set only inside it; its target is level 1.
            Button("Play", season.transform, first, "PlayLevelSeason");
            Button("Close", season.transform, season, "SetActive", false);
        }

        /// <summary>The topping bowls and syrup bottles, with their usage bars and refill buttons.</summary>
        class IcePopKitchen
        {
            /// <summary>
            /// Sized 5 and 2 to match the loop counts in IcePopToppings. The bowl and UI arrays
            /// share indexes, and so do the soda and UI arrays.
            /// </summary>
            public LogicIcePopBowl[] bowls = new LogicIcePopBowl[5];
            public SodaWaterDrag[] sodas = new SodaWaterDrag[2];
            public GameObject[] bowlUi = new GameObject[5];
            public GameObject[] sodaUi = new GameObject[2];
        }

        /// <summary>
        /// Entry i is the saved-data name for bowl i + 1, so "WaterNut" belongs to IcePop_Bowl_1.
        /// </summary>
        static readonly string[] IcePopToppingNames = { "WaterNut", "BlackJelly", "BlueJelly", "CrispyWater", "Corn" };

        /// <summary>
        /// Bowls "IcePop_Bowl_1".."5" (toppings 1 to 5) in a row from origin, 3 apart, and the
        /// bottles "SodaRed" and "SodaGreen" (syrups 1 and 2) 2 lower, from 16 to the right.
        /// </summary>
        static IcePopKitchen IcePopToppings(Transform canvas, Vector2 origin)
        {
            // A new holder on each call, so two scenes never share bowls.
            var kitchen = new IcePopKitchen();
            for (int i = 0; i < 5; i++)
            {
                // Bowls are world objects (no parent), 3 apart. From origin (0, -50) they sit at x
                // = 0, 3, 6, 9, 12.
                GameObject bowl = Obj("IcePop_Bowl_" + (i + 1), origin + new Vector2(3f * i, 0f), null, typeof(SpriteRenderer), typeof(LogicIcePopBowl));
                LogicIcePopBowl logic = bowl.GetComponent<LogicIcePopBowl>();
                // Bowl i reads and saves its portion under IcePopToppingNames[i].
                logic.playerPrefNameIcePop = IcePopToppingNames[i];
                IcePopBowlDrag drag = Obj("Drag", bowl.transform, typeof(SpriteRenderer), typeof(IcePopBowlDrag)).GetComponent<IcePopBowlDrag>().Empty("bowl");
                // The topping type runs 1 to 5, one more than the array index.
                drag.tpyeIcePop = i + 1;
                // The drag child points back to its bowl's logic.
                drag.bowlOnDrag = logic;
                Obj("IcePop", bowl.transform, typeof(SpriteRenderer));

                GameObject ui = Obj("UiIcePop_" + (i + 1), canvas, typeof(Image), typeof(Button), typeof(UiIcePopState));
                UiIcePopState state = ui.GetComponent<UiIcePopState>();
                state.pic = Obj("Pic", ui.transform, typeof(Image)).GetComponent<Image>();
                state.barStateUse = Obj("Bar", ui.transform, typeof(Image));
                state.PanelRefill = Obj("PanelRefill", ui.transform);
                state.RefillCircleImage = Obj("Circle", state.PanelRefill.transform, typeof(Image)).GetComponent<Image>();
                // Two bar sprites for the usage bar.
                state.barSprite = Sprites("barState", 2);
                state.bowlIcePop = logic;
                // The bowl and its UI entry point at each other, so either side can reach the
                // other.
                logic.uiIcePopState = state;
                kitchen.bowls[i] = logic;
                kitchen.bowlUi[i] = ui;
            }
            // Parallel arrays: index j picks both the bottle name and its saved-data name.
            string[] sodaNames = { "SodaRed", "SodaGreen" }, syrupNames = { "WaterRed", "WaterGreen" };
            for (int j = 0; j < 2; j++)
            {
                // Bottles are 2 below the bowls and start 16 to the right. With origin (0, -50)
                // they sit at (16, -52) and (19, -52).
                GameObject soda = Obj(sodaNames[j], origin + new Vector2(16f + 3f * j, -2f), null, typeof(BoxCollider2D), typeof(SodaWaterDrag));
                // The clickable area is 1 wide and 3.2 tall.
                soda.GetComponent<BoxCollider2D>().size = new Vector2(1f, 3.2f);
                SodaWaterDrag drag = soda.GetComponent<SodaWaterDrag>().Empty("bowl");
                drag.playerPrefNameSodaWater = syrupNames[j];
                // The syrup type runs 1 to 2, one more than j.
                drag.tpyeSoda = j + 1;
                drag.bottle = Obj("Bottle", soda.transform, typeof(SpriteRenderer));
                // The fill image sits in a canvas under the bottle, so it moves with the bottle.
                drag.canVasSoda = Obj("Canvas", drag.bottle.transform, typeof(Canvas)).GetComponent<Canvas>();
                drag.sadaImage = Obj("Fill", drag.canVasSoda.transform, typeof(Image)).GetComponent<Image>();
                Obj("Shadow", soda.transform, typeof(SpriteRenderer));

                // Each syrup entry also carries a RefillFirst, which gets the icon and a
                // "RefillHint" prefab below.
                GameObject ui = Obj("UiSoda_" + (j + 1), canvas, typeof(Image), typeof(Button), typeof(UiIceSoda), typeof(RefillFirst));
                UiIceSoda state = ui.GetComponent<UiIceSoda>();
                GameObject icon = Obj("Icon", ui.transform, typeof(Image));
                state.barStateUse = Obj("Bar", ui.transform, typeof(Image));
                state.PanelRefill = Obj("PanelRefill", ui.transform);
                state.RefillCircleImage = Obj("Circle", state.PanelRefill.transform, typeof(Image)).GetComponent<Image>();
                state.soda = drag;
                state.refillFirst = ui.GetComponent<RefillFirst>();
                state.refillFirst.ii = icon;
                state.refillFirst.prefebUiShowRefill = Prefab("RefillHint", typeof(Image));
                // The bottle and its UI entry point at each other, as the bowls do.
                drag.uiSoda = state;
                kitchen.sodas[j] = drag;
                kitchen.sodaUi[j] = ui;
            }
            return kitchen;
        }
    }
}
