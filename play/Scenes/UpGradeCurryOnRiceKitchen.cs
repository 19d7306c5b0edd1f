// Scene stand-in: UpGradeCurryOnRiceKitchen, the curry-on-rice kitchen upgrades.
namespace Play
{
    public static partial class Scenes
    {
        static void UpGradeCurryOnRiceKitchen()
        {
            // Each tool is there from the stage level that brings it: the curries at 3, 9, 16 and
            // 25, the eggs at 5 and the omelet at 10, water at 6, chilli sauce at 13, fish at 22.
            Kitchen<CoreUpGradeKitChenCurryRice, ControlUpGradeKitChenCurryRice>("SelectCurryOnRiceLevel", "TouchSelectUpgrade",
                ("LevelRiceCurryRice", 1), ("LevelTrayCurryRice", 1), ("LevelKraPaoCurryRice", 1), ("LevelPudPhukCurryRice", 1),
                ("LevelMooWanCurryRice", 3), ("LevelYumCurryRice", 9), ("LevelGaengKeowWanCurryRice", 16), ("LevelGangJudCurryRice", 25),
                ("LevelKaiDaowCurryRice", 5), ("LevelOmeletCurryRice", 10), ("LevelBowlOmeletCurryRice", 10), ("LevelGasTimesCurryRice", 5),
                ("LevelSpeedPanCurryRice", 5), ("LevelTrayEggNumberCurryRice", 5), ("LevelFishFriedCurryRice", 22),
                ("LevelTrayFishNumberCurryRice", 22), ("LevelGasFishCurryRice", 22), ("LevelSpeedFishCurryRice", 22),
                ("LevelChilliSauceCurryRice", 13), ("LevelWaterCurryRice", 6));
        }
    }
}
