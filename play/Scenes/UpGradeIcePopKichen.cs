// Scene stand-in: UpGradeIcePopKichen (so spelled where the stage loads it), the ice-pop kitchen
// upgrades.
namespace Play
{
    public static partial class Scenes
    {
        static void UpGradeIcePopKichen()
        {
            // Each tool is there from the stage level that brings it: the toppings at 1, 3, 11 and
            // 19, the green water at 5, mango at 7, the water flask at 10, khanom krok at 16, the
            // waffles at 22, 25 and 27.
            Kitchen<CoreUpGradeKitChenIcePop, ControlUpGradeKitChenIcePop>("SelectIcePopLevel", "TouchSelectUpgrade",
                ("LevelTrayIcePop", 1), ("LevelWaterNutIcePop", 1), ("LevelBlackJellyIcePop", 1), ("LevelBlueJellyIcePop", 3),
                ("LevelCrispyWaterIcePop", 11), ("LevelCornIcePop", 19), ("LevelBowlIcePop", 1), ("LevelWaterRedIcePop", 1),
                ("LevelWaterGreenIcePop", 5), ("LevelTrayeMangoCocoNutMilkIcePop", 7), ("LevelSpeedMangoIcePop", 7),
                ("LevelNumberMangoIcePop", 7), ("LevelNumBerMangoInDishIcePop", 7), ("LevelMangoCocoNutMilkIcePop", 7),
                ("LevelWaterIcePop", 10), ("LevelSpeedStoveIcePop", 16), ("LevelTrayeKhaNomKrokIcePop", 16), ("LevelKhanomKrokIcePop", 16),
                ("LevelWaffleIcePop", 22), ("LevelWaffleCornIcePop", 25), ("LevelWaffleCurrantIcePop", 27), ("LevelStoveWaffleIcePop", 22),
                ("LevelTrayWaffleIcePop", 22));
        }
    }
}
