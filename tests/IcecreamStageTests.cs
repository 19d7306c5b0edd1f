/*
 * Drives the Icecream stall's kitchen through scripted presses, taps, drags and waits on a
 * GameRun, then checks the game objects' fields, sprites and positions. Kitchen starts a run,
 * opens the stage from the main menu and hands the run back to each test, which disposes it. All
 * and Local read tagged components and shelf positions for the assertions. Every test ends by
 * requiring Runtime.Errors to be empty, so an error logged by the game fails it even when every
 * state check passes. OfferedToTheTray builds one kanom buang from the taps given, checks that the
 * tray refused it, and returns it for its caller to inspect.
 */
using System.Linq;
using UnityEngine;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>The kitchen behind the Icecream stall: ice cream, roti and kanom buang.</summary>
    public class IcecreamStageTests
    {
        /// <summary>
        /// Every test begins here, and the caller owns the returned run. The assertions stop the
        /// test at the start if the stall button or the scene switch is missing, so a broken route
        /// shows up here rather than as a puzzling later failure.
        /// </summary>
        static GameRun Kitchen()
        {
            var run = new GameRun();
            run.StartToMain();
            // A stall button of the unlock panel, as the others are.
            Assert.NotNull(run.Get<UnLockLevelStage>("IcecreamStall").control);
            // The half-second wait lets the press load the stage before the active scene is read.
            run.Do("press IcecreamStall", "wait 0.5");
            Assert.Equal("IcecreamStage", Runtime.ActiveScene);
            return run;
        }

        /// <summary>
        /// Returns one entry per object carrying the tag. The tests then pick entries by state
        /// (OnShelf, OnMachine) or with Single, and never by array index.
        /// </summary>
        static T[] All<T>(string tag) where T : Component
        {
            return GameObject.FindGameObjectsWithTag(tag).Select(go => go.GetComponent<T>()).ToArray();
        }

        /// <summary>
        /// Shelf spots are compared with the items' localPosition, so both sides of those checks
        /// use local coordinates.
        /// </summary>
        static Vector3 Local(GameRun run, string path) { return run.Find(path).transform.localPosition; }

        [Fact]
        public void IceCreamIsScoopedIntoConeCupAndBreadAndTopped()
        {
            using (GameRun run = Kitchen())
            {
                // Puts a cone, a cup and a bread on the three shelves and scoops each from
                // storage, waiting 2.1 s after every tap before dragging. It then tops each one
                // differently and sets a fourth cone under the vanilla machine for soft serve. The
                // second scoop is dragged from ScoopIcecream rather than StorageIcecream, so both
                // drag sources are exercised.
                run.Do("drag StorageConeIcecream IcecreamShelf1", "drag StorageCupIcecream IcecreamShelf2", "drag StorageBreadIcecream IcecreamShelf3",
                    "tap StorageIcecream", "wait 2.1", "drag StorageIcecream ConeIcecream(Clone)",
                    "tap StorageIcecream", "wait 2.1", "drag ScoopIcecream CupIcecream(Clone)",
                    "tap StorageIcecream", "wait 2.1", "drag StorageIcecream BreadIcecream(Clone)",
                    "drag StorageToppingRainbow ConeIcecream(Clone)", "drag StorageToppingWafer CupIcecream(Clone)",
                    "drag StorageToppingChocolate BreadIcecream(Clone)",
                    "drag StorageConeIcecream IcecreamMachineVanillaShelf", "tap IcecreamMachineVanilla", "wait 2.1");
                ConeIcecreamDrag[] cones = All<ConeIcecreamDrag>("ConeIcecream");
                // Two cones exist at this point, the shelf one and the machine one, and Single
                // fails if either flag matches more than one cone.
                ConeIcecreamDrag cone = cones.Single(c => c.OnShelf), soft = cones.Single(c => c.OnMachine);
                CupIcecreamDrag cup = All<CupIcecreamDrag>("CupIcecream").Single();
                BreadIcecreamDrag bread = All<BreadIcecreamDrag>("BreadIcecream").Single();
                // Pairs are (typeIcecream, typeTopping). The scoop is type 1 in all three, and
                // rainbow, chocolate and wafer give toppings 1, 2 and 3, as the three assertions
                // pin them.
                Assert.Equal((1, 1), (cone.typeIcecream, cone.typeTopping));
                Assert.Equal((1, 3), (cup.typeIcecream, cup.typeTopping));
                Assert.Equal((1, 2), (bread.typeIcecream, bread.typeTopping));
                Assert.True(cone.hasIcecream && cup.hasIcecream && bread.hasIcecream && cone.hasTopping && cup.hasTopping && bread.hasTopping);
                // On the cone, child 0 shows the scoop and child 2 the topping, and their sprite
                // names carry the type numbers checked above.
                Assert.Equal("icecreamSprite_1", cone.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);
                Assert.Equal("ToppingSprite_1", cone.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite.name);
                // Each sits where its shelf puts it: cones on the spot, cups higher, bread to the right.
                Assert.Equal(Local(run, "IcecreamShelf1"), cone.transform.localPosition);
                Assert.Equal(Local(run, "IcecreamShelf2") + new Vector3(0f, 0.25f, 0f), cup.transform.localPosition);
                Assert.Equal(Local(run, "IcecreamShelf3") + new Vector3(0.05f, 0f, 0f), bread.transform.localPosition);
                // Vanilla from the machine gives type 13, the first value of the soft-serve range
                // the next test relies on.
                Assert.Equal((true, 13), (soft.hasIcecream, soft.typeIcecream));
                Assert.Equal(Local(run, "IcecreamMachineVanillaShelf"), soft.transform.localPosition);
                // Three taps made three scoops and all three were used, so the storage count is
                // back to zero.
                Assert.Equal(0, run.Get<StorageIcecream>("StorageIcecream").numberIcecream);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void IceCreamGoesOnlyWhereItFits()
        {
            using (GameRun run = Kitchen())
            {
                // Dropped off a shelf, a cone is thrown away; a taken shelf takes no second one.
                run.Do("drag StorageConeIcecream 6,16", "drag StorageConeIcecream IcecreamShelf1", "drag StorageConeIcecream IcecreamShelf1");
                Assert.Single(All<ConeIcecreamDrag>("ConeIcecream"));
                // A machine with no cone under it pours nothing; the chocolate machine is still locked.
                run.Do("tap IcecreamMachineVanilla", "wait 2.1");
                Assert.False(run.Get<MachineIcecream>("IcecreamMachineVanilla").isFillSoftcream);
                Assert.False(run.Get<BoxCollider2D>("IcecreamMachineChocolateShelf").enabled);
                // An empty cone takes no topping and cannot be dragged.
                run.Do("drag StorageToppingRainbow ConeIcecream(Clone)", "drag ConeIcecream(Clone) IcecreamShelf2");
                ConeIcecreamDrag cone = All<ConeIcecreamDrag>("ConeIcecream").Single();
                Assert.False(cone.hasTopping);
                // The cone is still on IcecreamShelf1, which shows that the drag towards
                // IcecreamShelf2 did not move it.
                Assert.Equal(Local(run, "IcecreamShelf1"), cone.transform.localPosition);
                // A full cone takes no second scoop: the storage keeps it.
                run.Do("tap StorageIcecream", "wait 2.1", "drag StorageIcecream ConeIcecream(Clone)",
                    "tap StorageIcecream", "wait 2.1", "drag StorageIcecream ConeIcecream(Clone)");
                // Two taps make two scoops. The cone takes the first, refuses the second, and one
                // scoop stays counted in storage.
                Assert.Equal(1, run.Get<StorageIcecream>("StorageIcecream").numberIcecream);
                // Soft serve (type 13 and up) takes no topping.
                run.Do("drag StorageConeIcecream IcecreamMachineVanillaShelf", "tap IcecreamMachineVanilla", "wait 2.1",
                    "drag StorageToppingRainbow IcecreamMachineVanillaShelf");
                Assert.False(All<ConeIcecreamDrag>("ConeIcecream").Single(c => c.OnMachine).hasTopping);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void RotiWithBananaAndEggGetsMilkAndIsWrapped()
        {
            using (GameRun run = Kitchen())
            {
                // StorageRoti is tapped twice, first with a 2.1 s wait and then at once. The
                // banana has to be tapped and waited on before it can be dragged. The closing 6 s
                // cooks the roti to state 3.
                run.Do("tap StorageRoti", "wait 2.1", "tap StorageRoti", "drag StorageRotiEgg RotiDrag",
                    "tap StorageRotiBanana", "wait 2.1", "drag RotiBanana RotiDrag", "wait 6");
                RotiDrag roti = run.Get<RotiDrag>("RotiDrag");
                // State 3 is the cooked roti the mix tray accepts, while the burnt test shows that
                // state 4 is refused.
                Assert.Equal((3, true, true), (roti.stateRoti, roti.hasEgg, roti.hasBanana));
                Assert.Equal(("toppingSP_2", "toppingSP_4"), (run.Get<SpriteRenderer>("EggTopping").sprite.name, run.Get<SpriteRenderer>("BananaTopping").sprite.name));
                run.Do("drag RotiDrag RotiMixTray");
                // The pan is ready for the next dough; the roti is on the mix tray.
                Assert.Equal((0, false, false), (roti.stateRoti, roti.hasEgg, roti.hasBanana));
                Assert.False(run.Get<RotiPan>("RotiPan").hasRotiInPan);
                // The milk goes on the clone that the tray created, and a tap followed by 0.7 s
                // brings the mix to state 2.
                run.Do("drag RotiMilkCan RotiMixDrag(Clone)", "tap RotiMixDrag(Clone)", "wait 0.7");
                RotiMixDrag mix = run.Get<RotiMixDrag>("RotiMixDrag(Clone)");
                Assert.Equal((2, true, true, true), (mix.stateRoti, mix.hasEgg, mix.hasBanana, mix.hasMilk));
                Assert.Equal("RotiBananaSprite_5", mix.GetComponent<SpriteRenderer>().sprite.name);
                Assert.Equal(Local(run, "RotiMixTray"), mix.transform.position);
                Assert.True(run.Get<RotiMixTray>("RotiMixTray").hasRoti);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void RotiTakesFillingsOnlyInThePanAndIsNotServedBurnt()
        {
            using (GameRun run = Kitchen())
            {
                // No dough in the pan yet: egg and banana stay out.
                run.Do("drag StorageRotiEgg RotiDrag", "tap StorageRotiBanana", "wait 2.1", "drag RotiBanana RotiDrag");
                RotiDrag roti = run.Get<RotiDrag>("RotiDrag");
                Assert.False(roti.hasEgg || roti.hasBanana);
                // The refused banana is still marked as held by RotiBanana, so a drop that fails
                // leaves the ingredient where it was.
                Assert.True(run.Get<RotiBanana>("RotiBanana").hasBanana);
                // Left 10 s past done, it burns, and the mix tray does not take it.
                run.Do("tap StorageRoti", "wait 2.1", "tap StorageRoti", "wait 18.5", "drag RotiDrag RotiMixTray");
                Assert.Equal(4, roti.stateRoti);
                // No mix clone was made, and the roti sits back at its local origin, so the
                // refused drag also returned it.
                Assert.Null(run.Find("RotiMixDrag(Clone)"));
                Assert.Equal(Vector3.zero, roti.transform.localPosition);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void KanomBuangWithCreamAndFoyThongGoesOnTheTray()
        {
            using (GameRun run = Kitchen())
            {
                // Powder, cream and sweet foy thong are tapped in turn. After 7.1 s the piece is
                // in state 1 with cream 3 and foy thong 1.
                run.Do("tap StoragePowderKanomBuang", "tap StorageCreamKanomBuang", "tap StorageFoyThongSweet", "wait 7.1");
                KanomBuangDrag sweet = run.Get<KanomBuangDrag>("KanomBuang(Clone)");
                Assert.Equal((1, 3, 1), (sweet.stateKanomBuang, sweet.typeCream, sweet.typeFoyThong));
                run.Do("drag KanomBuang(Clone) KanomBuangTray");
                Assert.True(sweet.OnTray);
                // The tray places the piece 0.2 above its own world position.
                Assert.Equal(run.Find("KanomBuangTray").transform.position + new Vector3(0f, 0.2f, 0f), sweet.transform.position);
                Assert.True(run.Get<KanomBuangTray>("KanomBuangTray").HaveKanomBuangOnTray);
                KanomBuangPan pan = run.Get<KanomBuangPan>("KanomBuangPan");
                // Moving the piece onto the tray frees the pan: its count drops to zero and its
                // object list is empty.
                Assert.Equal(0, pan.currentKanomBuang);
                Assert.Empty(pan.kanombuangObj);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void KanomBuangWithoutFoyThongOrBurntStaysOffTheTray()
        {
            // Cream alone browns it past what the tray takes.
            KanomBuangDrag sweet = OfferedToTheTray(7.1f, "tap StorageCreamKanomBuang");
            // Cream alone gives typeCream 2 with no foy thong (0), and the piece ends at state 2.
            Assert.Equal((2, 2, 0), (sweet.stateKanomBuang, sweet.typeCream, sweet.typeFoyThong));
            // With foy thong it is ready for 10 s, then burns.
            sweet = OfferedToTheTray(17.2f, "tap StorageCreamKanomBuang", "tap StorageFoyThongSalty");
            Assert.Equal((2, 4, 3), (sweet.stateKanomBuang, sweet.typeCream, sweet.typeFoyThong));
        }

        /// <summary>A kanom buang made with the taps given, cooked, then dragged to the tray, which must refuse it.</summary>
        static KanomBuangDrag OfferedToTheTray(float seconds, params string[] taps)
        {
            // Each call opens its own run, so the two cases of the test above share no state.
            using (GameRun run = Kitchen())
            {
                // The pan holds one at a time.
                run.Do("tap StoragePowderKanomBuang", "tap StoragePowderKanomBuang").Do(taps).Do("wait " + seconds, "drag KanomBuang(Clone) KanomBuangTray");
                KanomBuangDrag sweet = run.Get<KanomBuangDrag>("KanomBuang(Clone)");
                // One entry in kanombuangObj confirms that the second powder tap did not start a
                // second piece.
                Assert.Single(run.Get<KanomBuangPan>("KanomBuangPan").kanombuangObj);
                Assert.True(sweet.OnPan && !sweet.OnTray);
                // The refused piece stays at the pan's Slot1.
                Assert.Equal(run.Find("KanomBuangPan/Slot1").transform.position, sweet.transform.position);
                Assert.Empty(Runtime.Errors);
                // The component is returned after its run has been disposed, and the caller only
                // reads its int fields.
                return sweet;
            }
        }
    }
}
