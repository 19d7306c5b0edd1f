// What the six upgrade scenes share: the three stalls' shop and kitchen cores hold the same slots
// under the same names, and so do their items.
using System;
using UnityEngine;
using UnityEngine.UI;
using Assets.SimpleAndroidNotifications;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// The scene's own object for each slot named, under a parent, named after the slot (an
        /// array slot gets one a place, as long as the array is, or the length given).
        /// </summary>
        static void Own(Component script, Transform parent, params string[] fields)
        {
            foreach (string field in fields)
            {
                Type type = script.GetType().GetField(field).FieldType;
                if (!type.IsArray)
                {
                    Set(script, field, Part(field, parent, type));
                    continue;
                }
                Array array = (Array)script.GetType().GetField(field).GetValue(script) ?? Array.CreateInstance(type.GetElementType(), 2);
                for (int i = 0; i < array.Length; i++) array.SetValue(Part(field + "_" + i, parent, type.GetElementType()), i);
                Set(script, field, array);
            }
        }

        static object Part(string name, Transform parent, Type type)
        {
            if (type == typeof(GameObject)) return Obj(name, parent);
            if (type == typeof(RectTransform)) return Obj(name, parent).transform;
            GameObject go = type == typeof(Button) ? Obj(name, parent, typeof(Image), typeof(Button)) : Obj(name, parent, type);
            return go.GetComponent(type);
        }

        /// <summary>A shop upgrade scene: the button back to the stall's level select, its core and its items, each with props pictures.</summary>
        static TCore Shop<TCore, TItem>(string levels, int props, params string[] items) where TCore : MonoBehaviour where TItem : MonoBehaviour
        {
            Transform canvas = Obj("Canvas", null, typeof(Canvas)).transform;
            Button("Back", canvas, canvas.gameObject.AddComponent<LoadSceneScript>(), "PressLoadScene", levels);
            TCore core = ShopCore<TCore>(canvas);
            foreach (string item in items) ShopItem<TItem>(item, canvas, core, props);
            return core;
        }

        /// <summary>
        /// A shop upgrade scene's core (CoreUpGradeShop*): the stall's bars; the info panel with the
        /// bars' preview, the pictures, prices, timer and the upgrade, reduce-time and close
        /// buttons; the not-enough, reduce-time and after-upgrade panels; the TimeClock prefab.
        /// </summary>
        static T ShopCore<T>(Transform canvas) where T : MonoBehaviour
        {
            T core = Obj("CoreUpGradeShop", canvas, typeof(T)).GetComponent<T>();
            Transform t = core.transform;
            Own(core, t, "customerWaittimesBarShow", "extraClientBarShow", "moneyBonusBarShow", "clock", "panelInfo", "panelNotEnoughMoney", "panelReduceTimeUpgrade", "panelAfterUpgrade");
            Transform info = Find(core, "panelInfo");
            Own(core, info, "customerWaittimesBar", "extraClientBar", "moneyBonusBar", "picShow", "picShow2", "picShow3", "arrowShow", "CashPanel", "GoldPanel", "FinishNowPanel", "timer", "buttonUpgrade");
            Own(core, Find(core, "CashPanel"), "cashShow");
            Own(core, Find(core, "GoldPanel"), "goldShow");
            Own(core, Find(core, "FinishNowPanel"), "finishnowShow");
            Set(core, "ReduceTimeButtonObj", Button("ReduceTimeButtonObj", info, core, "ClickReduceTime").gameObject);
            Obj("WarningSeason", info);
            Button("CloseInfo", info, core, "CloseInfo");
            Button("Close", Find(core, "panelNotEnoughMoney"), core, "ClosePanelNotEnoughMoney");
            Own(core, Find(core, "panelReduceTimeUpgrade"), "ReduceTimerButton", "ReduceTimerTxt");
            Set(core, "ReduceTimerSprite", Sprites("ReduceTimerSprite", 2));
            Own(core, Find(core, "panelAfterUpgrade"), "background_Rect", "blueshadow_Rect");
            Button("Continue", Find(core, "panelAfterUpgrade"), core, "ClickMovetoNextLevel");
            Find(core, "panelAfterUpgrade").gameObject.SetActive(false);
            Set(core, "timeClockPrefab", TimeClockPrefab());
            Obj("NotificationUpgrade", null, typeof(NotificationUpgrade));
            return core;
        }

        static Transform Find(Component script, string field)
        {
            return ((GameObject)script.GetType().GetField(field).GetValue(script)).transform;
        }

        /// <summary>
        /// A shop item (ControlUpGradeShop*), named as its code names it: its picture, its level
        /// board (a button, its stars the first child) and its timer board; props, the extra
        /// pictures some items show by level.
        /// </summary>
        static T ShopItem<T>(string name, Transform parent, Component core, int props = 0) where T : MonoBehaviour
        {
            T item = Obj(name, parent, typeof(Image), typeof(T)).GetComponent<T>();
            GameObject board = Obj("BoardLevel", item.transform, typeof(Image), typeof(Button));
            Obj("Star", board.transform, typeof(Image), typeof(Animator));
            Set(item, "boardLevel", board.GetComponent<Image>());
            GameObject time = Obj("BoardTime", item.transform);
            Set(item, "boardTime", time);
            Set(item, "timeText", Label("TimeText", time.transform));
            Set(item, "coreUpGradeShop", core);
            if (props > 0)
            {
                var images = new Image[props];
                for (int i = 0; i < props; i++) images[i] = Obj("Prop_" + i, item.transform, typeof(Image)).GetComponent<Image>();
                Set(item, "probpicShow", images);
            }
            return item;
        }

        /// <summary>A kitchen upgrade scene of items that show their level on trays: its core and its items.</summary>
        static void Kitchen<TCore, TItem>(string levels, string select, params (string, int)[] items) where TCore : MonoBehaviour where TItem : MonoBehaviour
        {
            Transform canvas = Obj("Canvas", null, typeof(Canvas)).transform;
            TCore core = KitchenCore<TCore>(canvas, levels);
            foreach ((string name, int unlockLevel) in items)
                KitchenItem<TItem>(name, unlockLevel, canvas, core, select, "Trays_Image");
        }

        /// <summary>
        /// A kitchen upgrade scene's core (CoreUpGradeKitChen*): the upgrade panel with the item's
        /// name, pictures (an in-bowl picture the first child of each), comparison, description,
        /// prices, XP, the full-upgrade badges and the upgrade and close buttons; the not-enough
        /// panel; the button back to the stall's level select.
        /// </summary>
        static T KitchenCore<T>(Transform canvas, string levels) where T : MonoBehaviour
        {
            Button("Back", canvas, canvas.gameObject.AddComponent<LoadSceneScript>(), "PressLoadScene", levels);
            T core = Obj("CoreUpGradeKitChen", canvas, typeof(T)).GetComponent<T>();
            Own(core, core.transform, "panelShow", "panelNotEnoughMoney");
            Transform panel = Find(core, "panelShow");
            panel.gameObject.AddComponent<Image>();
            Set(core, "panelShow_Sprite", Sprites("panelShow_Sprite", 2));
            Set(core, "fullyupgrade", new GameObject[5]);
            Own(core, panel, "nameItem", "nameFullUpgrade", "picShow", "picShow2", "picShow3", "arrow", "descriptionbox", "fullyupgrade", "xpPlus", "discripTionText", "min", "max", "priceObj");
            foreach (string pic in new[] { "picShow", "picShow2", "picShow3" })
                Obj("InBowl", ((Image)core.GetType().GetField(pic).GetValue(core)).transform, typeof(Image));
            var prices = (GameObject[])core.GetType().GetField("priceObj").GetValue(core);
            Set(core, "priceText", new[] { Label("priceText_0", prices[0].transform).gameObject, Label("priceText_1", prices[1].transform).gameObject });
            Set(core, "buttonUpGrade", Button("buttonUpGrade", panel, core, "TouchUpGrade").gameObject);
            Button("ClosePanel", panel, core, "ClosePanel");
            Button("Close", Find(core, "panelNotEnoughMoney"), core, "CloseNotEnoughMoney");
            Find(core, "panelNotEnoughMoney").gameObject.SetActive(false);
            return core;
        }

        /// <summary>
        /// A kitchen item (ControlUpGradeKitChen*), named after its level key: a button that selects
        /// it (select, the item's method), its stars the first child, its picture in the kitchen,
        /// and the pictures that show its level (the arrays named, three each).
        /// </summary>
        static T KitchenItem<T>(string name, int unlockLevel, Transform parent, Component core, string select, params string[] levels) where T : MonoBehaviour
        {
            T item = Obj(name, parent, typeof(Image), typeof(Button), typeof(ButtonScaleClick), typeof(T)).GetComponent<T>();
            item.GetComponent<Button>().onClick.AddPersistentListener(item, select);
            Obj("Star", item.transform, typeof(Image));
            Set(item, "pic", Obj("Pic", item.transform, typeof(Image)).GetComponent<Image>());
            Set(item, "core", core);
            Set(item, "unlockLevel", unlockLevel);
            Set(item, "spriteStar", Sprites("spriteStar", 5));
            Set(item, "spriteItem", Sprites("spriteItem", 4));
            Set(item, "UIkitchen_Sprite", Sprites("UIkitchen_Sprite", 4));
            foreach (string field in levels)
            {
                Type type = item.GetType().GetField(field).FieldType.GetElementType();
                Array array = Array.CreateInstance(type, 3);
                for (int i = 0; i < 3; i++)
                {
                    GameObject go = Obj(field + "_" + i, item.transform, typeof(Image));
                    array.SetValue(type == typeof(Image) ? (object)go.GetComponent<Image>() : go.transform, i);
                }
                Set(item, field, array);
            }
            return item;
        }
    }
}
