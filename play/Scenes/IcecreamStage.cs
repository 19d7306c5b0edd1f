// Scene stand-in: IcecreamStage, the kitchen that the Icecream stall button opens: the ice cream
// (cones, cups and bread filled by scoop or machine, with toppings), the roti and the kanom buang.
// The three kitchens stand apart, so that only the pieces of one kitchen meet.
using System.Reflection;
using UnityEngine;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// The three kitchens are stacked 10 units apart on y: ice cream at 10, roti at 0, kanom
        /// buang at -10.
        /// </summary>
        static void IcecreamStage()
        {
            IcecreamKitchen(Obj("PanelGame", new Vector2(0f, 10f)).transform);
            // The roti mix is placed at (1.8, -0.28) in the world, where the mix tray is.
            RotiKitchen(Obj("RotiKitchen", Vector2.zero).transform);
            KanomBuangKitchen(Obj("KanomBuangKitchen", new Vector2(0f, -10f)).transform);
        }

        /// <summary>
        /// All positions here are local to the panel at y 10.
        /// </summary>
        static void IcecreamKitchen(Transform panel)
        {
            // The machines' frame stands 6.36 left of the shelves': so each machine, at the place its
            // level gives it, stands over its shelf, which it moves along.
            Transform machines = Obj("IcecreamMachines", new Vector2(-6.36f, 0f), panel).transform;
            var machineIcecream = new MachineIcecream[3];
            // The flavour names are used only in the object names.
            string[] flavours = { "Vanilla", "Chocolate", "Mix" };
            for (int i = 0; i < 3; i++)
            {
                GameObject shelf = Obj("IcecreamMachine" + flavours[i] + "Shelf", new Vector2(-6.6f + 0.7f * i, -1.2f), panel, typeof(IcecreamShelf));
                // The machine is parented to the shifted frame, while its shelf is parented to the
                // panel.
                GameObject machine = Obj("IcecreamMachine" + flavours[i], new Vector2(-0.3f + 0.7f * i, 0.4f), machines, typeof(SpriteRenderer), typeof(MachineIcecream));
                Obj("Softcream", machine.transform, typeof(SpriteRenderer));
                MachineIcecream m = machine.GetComponent<MachineIcecream>().Empty("coneicecream");
                // The scoop types are 13, 15 and 17 for Vanilla, Chocolate and Mix.
                m.typeScoopIcecream = 13 + 2 * i;
                m.ShelfMachine = shelf;
                m.MachineSP = machine.GetComponent<SpriteRenderer>();
                m.SoftcreamSPRen = machine.transform.GetChild(0).GetComponent<SpriteRenderer>();
                // The sprite arrays are sized (3 machine, 6 soft cream) but left unfilled.
                m.MachineSprite = new Sprite[3];
                m.SoftcreamSprite = new Sprite[6];
                machineIcecream[i] = m;
            }
            // These three shelves stand at x -3, -1.5 and 0. Unlike the machine shelves, they
            // carry the "IcecreamShelf" tag.
            for (int i = 1; i <= 3; i++)
                Obj("IcecreamShelf" + i, new Vector2(-4.5f + 1.5f * i, -1.2f), panel, typeof(IcecreamShelf)).Tagged("IcecreamShelf");

            // The storages line up on y -3, 1.5 apart: cones at -4.5, cups at -3, breads at -1.5
            // and the scoop storage at 0.5.
            StorageConeIcecream cones = Obj("StorageConeIcecream", new Vector2(-4.5f, -3f), panel, typeof(StorageConeIcecream)).GetComponent<StorageConeIcecream>();
            cones.ConePrefab = IcecreamHolder<ConeIcecreamDrag>("ConeIcecream", "Icecream", "ConeTop", "Topping");
            cones.ParentPanelGame = panel;
            cones.StorageConeSP = new Sprite[4];
            // Only the cone storage is given the machines.
            cones.machineIcecream = machineIcecream;
            StorageCupIcecream cups = Obj("StorageCupIcecream", new Vector2(-3f, -3f), panel, typeof(StorageCupIcecream)).GetComponent<StorageCupIcecream>();
            cups.cupPrefab = IcecreamHolder<CupIcecreamDrag>("CupIcecream", "Icecream", "Topping");
            cups.ParentPanelGame = panel;
            cups.StorageCupSP = new Sprite[4];
            StorageBreadIcecream breads = Obj("StorageBreadIcecream", new Vector2(-1.5f, -3f), panel, typeof(StorageBreadIcecream)).GetComponent<StorageBreadIcecream>();
            breads.breadPrefab = IcecreamHolder<BreadIcecreamDrag>("BreadIcecream", "Icecream", "ChocolateTopping", "Topping");
            breads.ParentPanelGame = panel;
            breads.StorageBreadSP = new Sprite[4];

            GameObject storage = Obj("StorageIcecream", new Vector2(0.5f, -3f), panel, typeof(StorageIcecream));
            // The scoop sits 0.4 above its storage, and startVector records that same local
            // position.
            ScoopIcecream scoop = Obj("ScoopIcecream", new Vector2(0f, 0.4f), storage.transform, typeof(ScoopIcecream)).GetComponent<ScoopIcecream>()
                .Empty("coneIcecream", "cupIcecream", "breadIcecream");
            scoop.startVector = new Vector2(0f, 0.4f);
            // All three scoop types start at 1.
            scoop.typeScoopConeIcecream = scoop.typeScoopCupIcecream = scoop.typeScoopBreadIcecream = 1;
            scoop.icecreamStorage = storage.GetComponent<StorageIcecream>();
            // The storage and its scoop refer to each other.
            scoop.icecreamStorage.icecreamDrag = scoop.gameObject;

            string[] toppings = { "Rainbow", "Chocolate", "Wafer" };
            var prefabs = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                // The topping prefabs carry only the drag script, with no renderer or collider.
                prefabs[i] = Prefab("Topping" + toppings[i], typeof(ToppingIcecreamDrag));
                prefabs[i].GetComponent<ToppingIcecreamDrag>().Empty("coneIcecream", "cupIcecream", "breadIcecream");
            }
            for (int i = 0; i < 3; i++)
            {
                // The topping storages stand at x 2, 3.5 and 5. Each one holds all three prefabs,
                // and typeTopping (1 rainbow, 2 chocolate, 3 wafer) selects which one it uses.
                StorageToppingIcecream s = Obj("StorageTopping" + toppings[i], new Vector2(2f + 1.5f * i, -3f), panel, typeof(StorageToppingIcecream)).GetComponent<StorageToppingIcecream>();
                s.typeTopping = i + 1;
                s.rainbowPrefab = prefabs[0];
                s.chocolatePrefab = prefabs[1];
                s.waferPrefab = prefabs[2];
                s.ParentPanelGame = panel;
            }
        }

        /// <summary>
        /// A cone, cup or bread prefab (tag as its name) with the children its script reads by
        /// index, and a sprite for each ice cream type, level and topping it draws.
        /// </summary>
        static GameObject IcecreamHolder<T>(string name, params string[] children) where T : MonoBehaviour
        {
            // The holder's tag is the same string as its name, for example "ConeIcecream".
            GameObject holder = Prefab(name, typeof(SpriteRenderer), typeof(T)).Tagged(name);
            // The children are created in the order given, which sets their child indices.
            foreach (string child in children) Child(holder, child, typeof(SpriteRenderer));
            T script = holder.GetComponent<T>().Empty("CollisionObject");
            // Ice cream types run to 17, and the larger cones and breads draw the next ones.
            foreach (FieldInfo f in typeof(T).GetFields())
                if (f.FieldType == typeof(Sprite[])) f.SetValue(script, new Sprite[f.Name == "icecreamSprite" ? 20 : 4]);
            return holder;
        }

        static void RotiKitchen(Transform kitchen)
        {
            // The roti kitchen sits at the origin, so these local positions are also world
            // positions.
            RotiPan pan = Obj("RotiPan", new Vector2(-1.5f, -0.3f), kitchen, typeof(RotiPan)).GetComponent<RotiPan>();
            // The egg, banana and mix tray find the roti by this name.
            RotiDrag roti = Obj("RotiDrag", pan.transform, typeof(RotiDrag)).GetComponent<RotiDrag>();
            // The egg topping is created first, so it comes before the banana topping among the
            // roti's children.
            Obj("EggTopping", roti.transform, typeof(SpriteRenderer));
            Obj("BananaTopping", roti.transform, typeof(SpriteRenderer));
            roti.rotiDragSP = new Sprite[5];
            roti.toppingSP = new Sprite[5];
            // The pan and the roti refer to each other.
            pan.rotiDrag = roti;
            roti.rotiPan = pan;

            RotiMixTray tray = Obj("RotiMixTray", new Vector2(1.8f, -0.28f), kitchen, typeof(RotiMixTray)).GetComponent<RotiMixTray>().Empty("roti");
            // The mix prefab is tagged "RotiMixDrag". Its egg and banana sprite arrays hold six
            // slots each.
            tray.rotiPrefab = Prefab("RotiMixDrag", typeof(RotiMixDrag)).Tagged("RotiMixDrag");
            RotiMixDrag mix = tray.rotiPrefab.GetComponent<RotiMixDrag>().Empty("rotiMixTray");
            mix.RotiEggSprite = new Sprite[6];
            mix.RotiBananaSprite = new Sprite[6];
            // The roti holds the mix tray, which holds the mix prefab.
            roti.rotiMixTray = tray;

            StorageRoti dough = Obj("StorageRoti", new Vector2(-1.5f, -2.2f), kitchen, typeof(StorageRoti)).GetComponent<StorageRoti>();
            dough.RotiCircleTrans = Obj("RotiCircle", dough.transform).transform;
            // The dough circle starts at scale zero, so it is invisible until it is scaled up.
            dough.RotiCircleTrans.localScale = Vector3.zero;
            dough.panroti = pan;

            GameObject eggs = Obj("StorageRotiEgg", new Vector2(-3.5f, -0.3f), kitchen, typeof(StorageRotiEgg));
            // The egg sits just above its storage, at local (0, 0.05).
            RotiEgg egg = Obj("RotiEgg", new Vector2(0f, 0.05f), eggs.transform, typeof(RotiEgg)).GetComponent<RotiEgg>().Empty("roti");
            egg.eggDragSP = new Sprite[2];

            RotiBanana banana = Obj("RotiBanana", new Vector2(0.2f, -3f), kitchen, typeof(RotiBanana)).GetComponent<RotiBanana>().Empty("roti");
            Obj("BananaChop", banana.transform, typeof(SpriteRenderer));
            // The banana storage only receives the banana script. The banana itself stands apart,
            // at (0.2, -3).
            Obj("StorageRotiBanana", new Vector2(-3.5f, -2.5f), kitchen, typeof(StorageRotiBanana)).GetComponent<StorageRotiBanana>().rotiBananaScript = banana;

            Obj("RotiMilkCan", new Vector2(4.04f, -4.35f), kitchen, typeof(RotiMilkCan)).GetComponent<RotiMilkCan>().Empty("roti");
        }

        static void KanomBuangKitchen(Transform kitchen)
        {
            // The pan takes no position, so it stands at the kitchen's origin.
            KanomBuangPan pan = Obj("KanomBuangPan", kitchen, typeof(KanomBuangPan)).GetComponent<KanomBuangPan>();
            // The pan's three children mark its slots.
            for (int i = 0; i < 3; i++) Obj("Slot" + i, new Vector2(i - 1f, 0f), pan.transform);
            // The sweet's children are cream, foy thong and vegetable, in that order.
            GameObject sweet = Prefab("KanomBuang", typeof(SpriteRenderer), typeof(KanomBuangDrag)).Tagged("KanomBuang");
            foreach (string child in new[] { "Cream", "FoyThong", "Vegetable" }) Child(sweet, child, typeof(SpriteRenderer));
            KanomBuangDrag drag = sweet.GetComponent<KanomBuangDrag>().Empty("Tray", "pan");
            // The arrays hold four powder, five cream and four foy thong sprite slots, all
            // unfilled.
            drag.PowderSprite = new Sprite[4];
            drag.CreamSprite = new Sprite[5];
            drag.FoyThongSprite = new Sprite[4];
            pan.kanombuangPrefab = sweet;

            Obj("StoragePowderKanomBuang", new Vector2(-2f, -2f), kitchen, typeof(StoragePowderKanomBuang));
            Obj("StorageCreamKanomBuang", new Vector2(0f, -2f), kitchen, typeof(StorageCreamKanomBuang));
            Obj("StorageFoyThongSweet", new Vector2(2f, -2f), kitchen, typeof(StorageFoyThong));
            // Both foy thong storages use the same script. The salty one sets typeFoyThong to 1,
            // while the sweet one keeps whatever default the field has.
            Obj("StorageFoyThongSalty", new Vector2(3.5f, -2f), kitchen, typeof(StorageFoyThong)).GetComponent<StorageFoyThong>().typeFoyThong = 1;
            // The tray stands above the pan, at (0, 2.5).
            Obj("KanomBuangTray", new Vector2(0f, 2.5f), kitchen, typeof(KanomBuangTray));
        }
    }
}
