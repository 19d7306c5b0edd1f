// Playing the Somtum stall through the start, as the tests of its jobs need it: a returning
// player's record, the way to a level, reading a customer's order board and cooking a somtum.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    static class SomtumPlay
    {
        /// <summary>A returning player's server record: Somtum levels open up to open, and the columns given ("Column=value").</summary>
        public static Dictionary<string, string> Record(int open, params string[] columns)
        {
            var record = new Dictionary<string, string> { ["Level"] = "1", ["UnlockSomtum"] = open.ToString() };
            foreach (string column in columns) record[column.Split('=')[0]] = column.Split('=')[1];
            return record;
        }

        /// <summary>Start-up, then the Somtum level select, as the main menu's Somtum stall opens it.</summary>
        public static GameRun ToSelect(this GameRun run)
        {
            run.StartToMain().Do("press Somtum", "wait 0.1", "press Next", "wait 0.6");
            Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);
            return run;
        }

        /// <summary>Chooses a level in the level select; the stage is loaded, its customers not come yet.</summary>
        public static GameRun Play(this GameRun run, int level)
        {
            run.ToSelect().Do("press Level_" + level, "wait 1");
            Assert.Equal("SomtumStage", Runtime.ActiveScene);
            Assert.Equal("Level : " + level, run.Get<Text>("PanelGameStart/Board/Level").text);
            return run;
        }

        /// <summary>What a seated customer's board shows it still wants, e.g. "SomtumChilli2", "StickyRice_0".</summary>
        public static string[] Order(this GameRun run, int buyer)
        {
            if (!run.Find("Buyer_" + buyer + "/Board").activeInHierarchy) return new string[0];
            return Enumerable.Range(0, 4).Select(i => run.Get<Image>("Buyer_" + buyer + "/Board/Food_" + i).sprite.name).Where(n => n != "Empty").ToArray();
        }

        /// <summary>
        /// The first seated customer whose order holds the dish (a part of its icon's name, e.g.
        /// "Chilli2", "StickyRice"), waiting for one up to the seconds given; 0 for none.
        /// </summary>
        public static int WaitingFor(this GameRun run, string dish, float seconds = 0f)
        {
            for (float t = 0f; ; t += 0.5f)
            {
                for (int buyer = 1; buyer <= 4; buyer++)
                    if (run.Order(buyer).Any(o => o.Contains(dish))) return buyer;
                if (t >= seconds) return 0;
                run.Do("wait 0.5");
            }
        }

        /// <summary>
        /// Cooks a somtum in the first mortar and plates it: papaya (grated when the bowl is empty),
        /// the chillies, garnish, pounding, a plate on the tray, the somtum onto it.
        /// </summary>
        public static void Somtum(this GameRun run, int chillies)
        {
            if (run.Get<LogicPapaya>("A bowl Papaya").numberPapaya == 0)
                run.Do("tap Papaya", "wait " + (run.Get<Papyasource>("Papaya").setUpdelayMade + 0.1f));
            run.Do("tap \"A bowl Papaya\"");
            Vector3 mortar = run.Find("LogicMotar/Mortar(Clone)").transform.position;
            for (int i = 0; i < chillies; i++) run.Do("drag LogicChilli " + mortar.x + "," + mortar.y);
            run.Do("tap LogicGarnish", "tap LogicMotar/Mortar(Clone)");
            run.Do("wait " + (run.Get<MortarSomtum>("LogicMotar/Mortar(Clone)").setUpDelayPound + 0.1f));
            run.Do("tap LogicSomtumTray", "tap Mortar(Clone)/Somtum");
        }

        /// <summary>Serves the customer a somtum with the chillies given; takes the coin once the order is done.</summary>
        public static void ServeSomtum(this GameRun run, int buyer, int chillies)
        {
            run.Somtum(chillies);
            run.Do("drag PlateSomtum(Clone) Buyer_" + buyer);
            if (run.Order(buyer).Length == 0) run.Do("tap Money_" + buyer);
        }

        /// <summary>
        /// Serves the seated customers, one dish at a time, until the stage money reaches the sum
        /// given: a somtum cooked to its chillies, sticky rice from the cup, a grilled chicken;
        /// every coin shown is taken. A plate whose customer has gone goes to another who wants
        /// it, else to the bin.
        /// </summary>
        public static void Earn(this GameRun run, int money, float seconds)
        {
            run.Until(() =>
            {
                for (int buyer = 1; buyer <= 4; buyer++)
                    if (System.Math.Abs(run.Find("Money_" + buyer).transform.position.y - 5.1f) < 0.01f) run.Do("tap Money_" + buyer);
                if (int.Parse(run.Get<Text>("Canvas/MoneyStage").text) >= money) return true;
                // The empty grill places keep grilling, as far as the grill size upgrade lets them.
                Chicken[] grill = Enumerable.Range(1, 4).Select(i => run.Get<Chicken>("Chicken_" + i)).ToArray();
                foreach (Chicken place in grill)
                    if (place.state == 0) run.Do("tap " + place.name);
                GameObject left = run.Find("PlateSomtum(Clone)");
                if (left != null)
                {
                    int to = run.WaitingFor("Chilli" + left.GetComponent<PlateSomtum>().chilli);
                    run.Do("drag PlateSomtum(Clone) " + (to == 0 ? "Bin" : "Buyer_" + to));
                    return false;
                }
                for (int buyer = 1; buyer <= 4; buyer++)
                {
                    string dish = run.Order(buyer).FirstOrDefault();
                    if (dish == null) continue;
                    if (dish.Contains("Chilli"))
                    {
                        run.Somtum(dish[dish.Length - 1] - '0');
                        if (run.Order(buyer).Contains(dish)) run.Do("drag PlateSomtum(Clone) Buyer_" + buyer);
                    }
                    else if (dish.StartsWith("StickyRice"))
                    {
                        run.Do("drag StickRiceCup Buyer_" + buyer);
                    }
                    else if (dish.StartsWith("Chicken"))
                    {
                        Chicken ready = grill.FirstOrDefault(c => c.state == 1);
                        if (ready == null) continue;
                        run.Do("drag " + ready.name + " Buyer_" + buyer);
                    }
                    return false;
                }
                return false;
            }, seconds);
        }

        /// <summary>Plays on until the stage ends and its end panel has counted the money.</summary>
        public static GameRun ToEnd(this GameRun run)
        {
            run.Until(() => run.Find("PanelEndGame").activeSelf, 400f);
            run.Do("wait 2");
            return run;
        }
    }
}
