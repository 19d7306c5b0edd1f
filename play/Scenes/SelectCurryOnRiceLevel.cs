// Scene stand-in: SelectCurryOnRiceLevel, the curry-on-rice level select: 35 level buttons, the
// locked-level, hot-season and refill-gas panels, and the kitchen's curry trays and pans, whose
// saved portions and gas the buttons from level 9 check before a stage starts.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Every one of the 35 level buttons gets the same three panels, the same Yes and No
        /// buttons, and the same kitchen objects. A change to a panel or pan therefore reaches all
        /// levels at once.
        /// </summary>
        static void SelectCurryOnRiceLevel()
        {
            // The select logic sits at the scene root, outside the canvas.
            Obj("LogicSelectLevel", null, typeof(LogicSelectLevelCurryRice));
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            // Takes the kitchen and shop upgrade scene names. The LoadSceneScript it returns is
            // the target of the season panel's Upgrade button.
            LoadSceneScript load = SelectButtons(canvas.transform, "UpGradeCurryOnRiceKitchen", "UpGradeCurryOnRiceShop");
            // Each panel starts closed, with its message looked up by the given key.
            GameObject warning = CurryPanel("PanelWarning", canvas.transform, "CurryRiceLevelLocked");
            // Close calls SetActive(false) on its own panel.
            Button("Close", warning.transform, warning, "SetActive", false);
            GameObject season = CurryPanel("PanelSeason", canvas.transform, "CurryRiceHotSeason");
            // Passes the shop upgrade scene name to ClickUpgradeSeason.
            Button("Upgrade", season.transform, load, "ClickUpgradeSeason", "UpGradeCurryOnRiceShop");
            Button("Close", season.transform, season, "SetActive", false);
            GameObject refill = CurryPanel("PanelRefillGas", canvas.transform, "CurryRiceRefillGas");
            // Yes and No get no target or method here. Both are handed to every level below.
            Button yes = Button("Yes", refill.transform, null, null);
            Button no = Button("No", refill.transform, null, null);

            var trays = new CurryRiceTray[6];
            // Six trays on y = -20 at x = -10, -8, ..., 0 (i = 5 gives -10 + 10 = 0). The egg pan
            // follows at x = 4 and the fish pan at x = 10.
            for (int i = 0; i < 6; i++) trays[i] = CurryStage.CurryTray(i, new Vector2(-10f + 2f * i, -20f));
            GasKaiDaow eggPan = CurryStage.EggPan(new Vector2(4f, -20f));
            GasFish fishPan = CurryStage.FishPan(new Vector2(10f, -20f));

            GameObject levels = Obj("Levels", canvas.transform);
            LogicLevelCurryRice first = null;
            // Button names run Level1 to Level35, with no space or underscore.
            for (int n = 1; n <= 35; n++)
            {
                GameObject button = Obj("Level" + n, levels.transform, typeof(Image), typeof(Button), typeof(ButtonScaleClick), typeof(LogicLevelCurryRice));
                Label("Text", button.transform);
                for (int s = 1; s <= 3; s++) Obj("Star_" + s, button.transform, typeof(Image));
                LogicLevelCurryRice level = button.GetComponent<LogicLevelCurryRice>();
                level.Level = n;
                // Three colors: white, opaque grey, and grey at half alpha.
                level.colorB = new[] { Color.white, new Color(0.5f, 0.5f, 0.5f, 1f), new Color(0.5f, 0.5f, 0.5f, 0.5f) };
                // Two star sprites for each level.
                level.UiStarSprite = Sprites("UiStarSprite", 2);
                level.PanelWarning = warning;
                level.PanelSeason = season;
                level.PanelRefillGas = refill;
                level.RefillGasYesButton = yes;
                level.RefillGasNoButton = no;
                // All levels share this one tray array and the same two pans.
                level.curryricetrayScript = trays;
                level.gaskaidaowScript = eggPan;
                level.gasfishScript = fishPan;
                // Keeps level 1, since later passes leave a non-null value as it is.
                first = first ?? level;
            }
            // The season panel plays the level kept when it opened (a static of the buttons).
            Button("Play", season.transform, first, "PlayLevelSeason");
        }

        /// <summary>A closed panel with its localized message.</summary>
        static GameObject CurryPanel(string name, Transform canvas, string key)
        {
            // Starts the panel inactive, so it shows only when something activates it.
            GameObject panel = Obj(name, canvas, typeof(Image)).Inactive();
            // The Message text gets its content from the localization key, not from a fixed
            // string.
            Obj("Message", panel.transform, typeof(Text), typeof(ControlLangaugeText)).GetComponent<ControlLangaugeText>().KeyValue = key;
            return panel;
        }
    }
}
