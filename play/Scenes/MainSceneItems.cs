// Scene stand-in: parts of MainScene, the main menu hub: the item records (InsertData,
// DataLoader), the upgrade cooldown timer (TestCoolDown) and the upgrade tips (UpgradeTips).
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>The start price and tip of each food that UpgradeTips draws from.</summary>
        static readonly string[,] TipFoods =
        {
            { "10", "A bigger mortar pounds more somtum at once." },
            { "5", "More sticky rice baskets keep the queue moving." },
            { "15", "A bigger grill keeps grilled chicken ready for every plate." },
            { "12", "A larger pot makes laab for more customers." },
            { "20", "Better kra pao sells every plate of rice for more." },
            { "20", "Sweeter moo wan brings the customers back." },
            { "5", "A bigger pan fries more eggs at a time." },
            { "15", "A hotter stove fries the fish before the customer leaves." },
            { "8", "More water nuts make every ice pop bowl worth more." },
            { "8", "Black jelly sells well on a hot day: upgrade it early." },
            { "10", "A bigger khanom krok stove bakes two trays at once." },
            { "12", "Corn and currants turn a waffle into a dearer treat." },
        };

        /// <summary>
        /// Builds the item records, the upgrade cooldown panel and the upgrade tips under the given
        /// canvas. Build looks up only parameterless methods, so it never finds this one; a caller
        /// must pass the canvas.
        /// </summary>
        static void MainSceneItems(Transform canvas)
        {
            // InsertData comes first, so the record that DataLoader reads is there.
            InsertData insert = Obj("InsertData", null, typeof(InsertData)).GetComponent<InsertData>();
            // Fills the record's name, type tag and a cost of 25 before DataLoader is created
            // below.
            insert.InsertItemName = "Coconut ice cream";
            insert.InsertItemType = "Icecream";
            insert.InsertItemCost = 25;
            // DataLoader is pointed at record ID 1.
            Obj("DataLoader", null, typeof(DataLoader)).GetComponent<DataLoader>().WhereID = 1;

            // The three labels and the button are children of the cooldown object, so they move
            // and hide with it.
            TestCoolDown cooldown = Obj("CoolDown", canvas, typeof(TestCoolDown)).GetComponent<TestCoolDown>();
            cooldown.textFinishedTime = Label("FinishedTime", cooldown.transform);
            cooldown.textRealTime = Label("RealTime", cooldown.transform);
            cooldown.textCoolDownTime = Label("CoolDownTime", cooldown.transform);
            // The button's target is the cooldown component and its method is UpGradeYeah.
            Button("UpGrade", cooldown.transform, cooldown, "UpGradeYeah");

            UpgradeTips tips = Obj("UpgradeTips", canvas, typeof(UpgradeTips)).GetComponent<UpgradeTips>();
            // Four images named Food1 to Food4 under the tips object, in the same order as the
            // four Food sprite arrays below.
            tips.Food_Img = Enumerable.Range(1, 4).Select(i => Obj("Food" + i, tips.transform, typeof(Image)).GetComponent<Image>()).ToArray();
            tips.StartPrice_Text = Label("StartPrice", tips.transform);
            tips.EndPrice_Img = Obj("EndPrice", tips.transform, typeof(Image)).GetComponent<Image>();
            tips.Tips_Text = Label("Tips", tips.transform);
            // TipFoods has 12 rows, so each sprite array below gets 12 entries. Index i in every
            // array then refers to the same food, the one in row i.
            int foods = TipFoods.GetLength(0);
            tips.Food01_Sprite = Sprites("Food01", foods);
            tips.Food02_Sprite = Sprites("Food02", foods);
            tips.Food03_Sprite = Sprites("Food03", foods);
            tips.Food04_Sprite = Sprites("Food04", foods);
            tips.EndPrice_Sprite = Sprites("EndPrice", foods);
            // Column 0 holds the start prices, so row 0 gives "10" and row 1 gives "5".
            tips.StartPrice_String = Enumerable.Range(0, foods).Select(i => TipFoods[i, 0]).ToArray();
            // Every position stays at Vector2.zero; only the array length of 12 is set here.
            tips.StartPrice_Pos = new Vector2[foods];
            // Column 1 holds the tip sentences, in the same row order as the prices.
            tips.Tips_String = Enumerable.Range(0, foods).Select(i => TipFoods[i, 1]).ToArray();
        }
    }
}
