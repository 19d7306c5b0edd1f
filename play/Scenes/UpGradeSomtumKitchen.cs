// Scene stand-in: UpGradeSomtumKitchen, the somtum kitchen upgrades.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the somtum kitchen step by step instead of through Kitchen, since its core also
        /// takes a close image, a free-upgrade button, guide objects and the speed-mortar item.
        /// </summary>
        static void UpGradeSomtumKitchen()
        {
            // Every object made below hangs under this one canvas.
            Transform canvas = Obj("Canvas", null, typeof(Canvas)).transform;
            CoreUpGradeKitChenSomtum core = KitchenCore<CoreUpGradeKitChenSomtum>(canvas, "SelectSomtumLevel");
            // KitchenCore must already have given the core its panelShow, and that panel needs a
            // child named ClosePanel, or Find returns null and the GetComponent call throws.
            Transform panel = core.panelShow.transform;
            core.xButton = panel.Find("ClosePanel").GetComponent<Image>();
            core.UseFreeUpgradeButton = Button("UseFreeUpgradeButton", panel, core, "ClickUseFreeUpgrade").gameObject;
            // The first-time guide: the suggestion, the pointer at the pestle, the panel after it.
            core.PanelSuggest = Obj("PanelSuggest", canvas).Inactive();
            core.FirstAnimationObject = Obj("FirstAnimationObject", canvas);
            // Like PanelSuggest, this panel starts inactive, while FirstAnimationObject is left
            // active.
            core.PanelAfterUpgrade = Obj("PanelAfterUpgrade", canvas, typeof(Image)).Inactive();
            // Each tool is there from the stage level that brings it: sticky rice 2, chicken 6,
            // water 15, laab 20.
            var items = new (string, int, string[])[]
            {
                ("LevelNoMortar", 1, new[] { "NoMortar" }), ("LevelSpeedMortar", 1, null), ("LevelSomtumFood", 1, null),
                ("LevelSpeedPapaya", 1, null), ("LevelPapaya", 1, null), ("LevelTraySomtum", 1, new[] { "LockedTrays" }),
                ("LevelStickRiceFood", 2, null), ("LevelGrillSomtum", 6, null), ("LevelSpeedChickenSomtum", 6, null),
                ("LevelChickenFood", 6, new[] { "ChickenImage" }), ("LevelTrayChickenSomtum", 6, null),
                ("LevelSpeedGasInSomtum", 20, null), ("LevelGasInSomtum", 20, null), ("LevelSpeedPotInSomtum", 20, null),
                ("LevelLabFood", 20, null), ("LevelTrayLabInSomtum", 20, new[] { "LockedTrays" }), ("LevelWaterSomtum", 15, null),
            };
            // Each entry gives the item's name, the stage level that unlocks it, and an optional
            // list of extra names.
            foreach ((string name, int unlock, string[] levels) in items)
            {
                // A null list becomes an empty array, so KitchenItem never receives null.
                var item = KitchenItem<ControlUpGradeKitChenSomtum>(name, unlock, canvas, core, "TouchSelectUpGrade", levels ?? new string[0]);
                // Only the speed-mortar item is stored on the core.
                if (name == "LevelSpeedMortar") core.LevelSpeedMortarUpgrade = item;
            }
        }
    }
}
