// Scene stand-in: UpGradeIcePopShop, the ice-pop shop upgrades.
namespace Play
{
    public static partial class Scenes
    {
        static void UpGradeIcePopShop()
        {
            Shop<CoreUpGradeShopIcePop, ControlUpGradeShopIcePop>("SelectIcePopLevel", 3, "Cashier", "Statue", "Chair", "Flag", "Counter", "Icebox", "Sign", "Show", "Worker", "Backdrop");
        }
    }
}
