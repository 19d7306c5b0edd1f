// Scene stand-in: SelectSomtumLevel, the Somtum level select: 35 level buttons, the warning panel
// of a locked level and the season panel of the rain levels.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>The Somtum levels with a first-clear reward.</summary>
        static readonly int[] somtumRewardLevels = { 3, 5, 7, 10, 12, 14, 18, 20 };

        /// <summary>
        /// Unlike the curry and ice-pop scenes, each button here wires its own SelectLevel click.
        /// The stars and the level number are set on the level script, and levels in
        /// somtumRewardLevels also show a reward box and item.
        /// </summary>
        static void SelectSomtumLevel()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            GameObject logic = Obj("LogicSelectLevel", canvas.transform, typeof(LogicSelectLevelSomTum));
            // The achievement button list is set to an empty array.
            logic.GetComponent<LogicSelectLevelSomTum>().AchivmentButton = new UiAchivmentsSomtum[0];
            LoadSceneScript load = SelectButtons(canvas.transform, "UpGradeSomtumKitchen", "UpGradeSomtumShop");

            // Unlike the season panel, this one is not passed through Inactive. Its Close calls
            // SetActive(false).
            GameObject warning = Obj("PanelWarning", canvas.transform);
            Label("Text", warning.transform, "Pass the level before to unlock this one");
            Button("Close", warning.transform, warning, "SetActive", false);

            GameObject season = Obj("PanelSeason", canvas.transform).Inactive();
            Label("Text", season.transform, "Rain! Customers lose patience faster without an umbrella");
            // Upgrade passes the shop upgrade scene name to ClickUpgradeSeason on the
            // LoadSceneScript from SelectButtons.
            Button("Upgrade", season.transform, load, "ClickUpgradeSeason", "UpGradeSomtumShop");
            Button("Close", season.transform, season, "SetActive", false);

            LogicLevelSomtum seasonLevel = null;
            for (int level = 1; level <= 35; level++)
            {
                // The buttons sit directly under the canvas and are named Level_1 to Level_35.
                GameObject button = Obj("Level_" + level, canvas.transform, typeof(Image), typeof(Button), typeof(ButtonScaleClick), typeof(LogicLevelSomtum));
                var logicLevel = button.GetComponent<LogicLevelSomtum>();
                logicLevel.Level = level;
                logicLevel.numBerStage = Label("Text", button.transform);
                // Fills starLevel[0..2], so starLevel must already be at least 3 long; it is not
                // created here.
                for (int i = 0; i < 3; i++)
                    logicLevel.starLevel[i] = Obj("Star_" + (i + 1), button.transform, typeof(Image)).GetComponent<Image>();
                // Index 0 is the empty star sprite and index 1 is the full one.
                logicLevel.UiStarSprite = new[] { Sprite("StarEmpty"), Sprite("StarFull") };
                logicLevel.colorB = new[] { Color.white, new Color(0.5f, 0.5f, 0.5f, 1f) };
                // Only listed levels match; for example 10 is found and 11 is not.
                if (System.Array.IndexOf(somtumRewardLevels, level) >= 0)
                {
                    Obj("RewardBox", button.transform, typeof(Image)).GetComponent<Image>().sprite = Sprite("RewardBox");
                    Obj("RewardItem", button.transform, typeof(Image)).GetComponent<Image>().sprite = Sprite("RewardItem");
                }
                // A persistent click listener that calls SelectLevel on this level.
                button.GetComponent<Button>().onClick.AddPersistentListener(logicLevel, "SelectLevel");
                // Level 11 becomes the target of the season panel's Play button.
                if (level == 11) seasonLevel = logicLevel;
            }
            // The season panel plays the level its button chose (LogicLevelSomtum.SaveSeasonLevel).
            Button("Play", season.transform, seasonLevel, "PlayLevelSeason");
        }
    }
}
