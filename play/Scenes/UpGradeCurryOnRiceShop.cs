// Scene stand-in: UpGradeCurryOnRiceShop, the curry-on-rice shop upgrades.
namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the curry-on-rice shop upgrade scene through the shared Shop helper, passing the
        /// core and item types and ten item names in order.
        /// </summary>
        static void UpGradeCurryOnRiceShop()
        {
            Shop<CoreUpGradeShopCurryRice, ControlUpGradeShopCurryRice>("SelectCurryOnRiceLevel", 3, "AirCon", "Decoration", "Table", "Entertainment", "Parking", "Fridge", "NameRes", "Garden", "Cleaner", "ShopDesign");
        }
    }
}
