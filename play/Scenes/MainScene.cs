// Scene stand-in: MainScene, the main menu hub: the stalls and their unlock panel, the daily
// reward, the free gift, the shop (in-app purchase), the achievements panel, the options and the
// social buttons.
using System;
using IndigoBunting.SocialSharing;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        static void MainScene()
        {
            // First, so that a language chosen shows on every text in the same frame.
            Obj("Localization", null, typeof(MyLocalize));
            GameObject canvas = Obj("Canvas", null, typeof(Canvas), typeof(ControlIAP));
            Obj("Money", canvas.transform, typeof(Text), typeof(MoneyUiCenter));
            Obj("Logo", canvas.transform, typeof(Image), typeof(ControlLangaugeSprite)).GetComponent<ControlLangaugeSprite>().This_Sprite = Sprites("Logo", 2);
            ControlIAP iap = canvas.GetComponent<ControlIAP>();
            iap.IAPprefep = IAPPrefab();
            Button("ShopButton", canvas.transform, iap, "OpenIAP");
            ControlPanelAchivments achivments = Achivments(canvas.transform);
            // The stall buttons come before their panel, so that their Start hides the free
            // tickets before the panel's Start checks them.
            UnLockLevelStage[] stalls =
            {
                Stall("Somtum", canvas.transform, ControlUnlockStage.stageEnum.Somtum),
                Stall("RadKhao", canvas.transform, ControlUnlockStage.stageEnum.RadKhao),
                Stall("Kanom", canvas.transform, ControlUnlockStage.stageEnum.Kanom),
                Stall("IcecreamStall", canvas.transform, ControlUnlockStage.stageEnum.Icecream),
            };
            UnlockPanel(canvas.transform, stalls, iap, achivments);
            DailyReward(canvas.transform);
            FreeGift(canvas.transform);
            Options(canvas.transform);
            Social(canvas.transform);
            MainSceneItems(canvas.transform);
        }

        /// <summary>A stall button: its sign (first child), its free ticket, ButtonGo on click.</summary>
        static UnLockLevelStage Stall(string name, Transform parent, ControlUnlockStage.stageEnum stage)
        {
            Button button = Button(name, parent, null, null);
            UnLockLevelStage stall = button.gameObject.AddComponent<UnLockLevelStage>();
            stall.thisStage = stage;
            stall.thisImage = Picture("Sign", button.transform);
            stall.freeTicketGameObj = Picture("FreeTicket", button.transform).gameObject;
            button.onClick.AddPersistentListener(stall, "ButtonGo");
            return stall;
        }

        /// <summary>
        /// The unlock panel (shown at its first position, hidden at its second), with the props of
        /// RadKhao and Kanom and, for a free trial, a button to each stall's level select.
        /// </summary>
        static void UnlockPanel(Transform parent, UnLockLevelStage[] stalls, ControlIAP iap, ControlPanelAchivments achivments)
        {
            ControlUnlockStage control = Obj("PanelUnlock", parent, typeof(Image), typeof(ControlUnlockStage)).GetComponent<ControlUnlockStage>();
            Transform panel = control.transform;
            control.unlockStage = stalls;
            control.vecPanelOption = new[] { Vector2.zero, new Vector2(0f, 2000f) };
            panel.localPosition = control.vecPanelOption[1];
            control.nameUnlock = Obj("Name", panel, typeof(Text), typeof(Outline)).GetComponent<Text>();
            control.description = Label("Description", panel);
            control.textPrice = new[] { Label("PriceCash", panel), Label("PriceGold", panel) };
            control.imagePrice = new[] { Picture("CashIcon", panel), Picture("GoldIcon", panel) };
            control.backgroundUnlockImage = Picture("Background", panel);
            control.backgroundUnlockSprite = Sprites("BackgroundUnlock", 2);
            control.boardUnlockImage = Picture("Board", panel);
            control.boardUnlockSprite = Sprites("BoardUnlock", 2);
            control.colorButton = new[] { Color.white, new Color(0.5f, 0.5f, 0.5f) };
            control.buttonUnlock = Button("ButtonUnlock", panel, null, null);
            control.buttonUnlock.gameObject.AddComponent<ButtonScaleClick>();
            Localized(Label("Text", control.buttonUnlock.transform), "Unlock");
            control.StageProb = new[]
            {
                Picture("PropRadKhao", panel).gameObject.Inactive(),
                Picture("PropKanom", panel).gameObject.Inactive(),
                FreeTrial("FreeTrialRadKhao", panel, control, "MovetoRadKhao"),
                FreeTrial("FreeTrialKanom", panel, control, "MovetoKanom"),
            };
            Button("CloseUnlock", panel, control, "ClosePanel");
            Button("StoryButton", parent, control, "ClickStoryButton");
            control.iapControl = iap;
            control.unlock2 = Array.Find(achivments.AchivmentsGeneralScript, t => t.tpyeAchivments == UiAchivmentsGeneral.achivments.open2Resturant);
            control.unlock3 = Array.Find(achivments.AchivmentsGeneralScript, t => t.tpyeAchivments == UiAchivmentsGeneral.achivments.open3Resturant);
            control.SomtumShop_Image = stalls[0].GetComponent<Image>();
        }

        static GameObject FreeTrial(string name, Transform panel, ControlUnlockStage control, string method)
        {
            Button button = Button(name, panel, control, method);
            Localized(Label("Text", button.transform), "FreeTrial");
            return button.gameObject.Inactive();
        }

        /// <summary>The daily reward: a coin card and a gold card, one of which Start shows.</summary>
        static void DailyReward(Transform parent)
        {
            ControlShowDailyLoging show = Obj("DailyReward", parent, typeof(ControlShowDailyLoging)).GetComponent<ControlShowDailyLoging>();
            show.prefabDailyLoging = new[] { DailyCard("DailyCoin", ControlDailyLoging.TypeLoging.lessThan7), DailyCard("DailyGold", ControlDailyLoging.TypeLoging.moreThan7) };
        }

        static GameObject DailyCard(string name, ControlDailyLoging.TypeLoging type)
        {
            GameObject card = Prefab(name, typeof(Image), typeof(ControlDailyLoging));
            ControlDailyLoging daily = card.GetComponent<ControlDailyLoging>();
            daily.typeLog = type;
            daily.dayText = Child(card, "Day", typeof(Text)).GetComponent<Text>();
            daily.rewardText = new[] { Child(card, "Coins", typeof(Text)).GetComponent<Text>(), Child(card, "Gold", typeof(Text)).GetComponent<Text>() };
            Localized(Child(card, "Title", typeof(Text)).GetComponent<Text>(), "DailyReward");
            Button collect = Button("Collect", card.transform, daily, "RewardDaily");
            Localized(Child(collect.gameObject, "Text", typeof(Text)).GetComponent<Text>(), "Collect");
            return card;
        }

        /// <summary>The free gift: an ad opens a gift box, whose gift the button collects.</summary>
        static void FreeGift(Transform parent)
        {
            GameObject gift = Obj("FreeGift", parent, typeof(Image), typeof(Animator), typeof(TestUnityAds));
            TestUnityAds ads = gift.GetComponent<TestUnityAds>();
            ads.test = gift.GetComponent<Image>();
            ads.GiftAnim = gift.GetComponent<Animator>();
            Button open = Button("OpenButton", gift.transform, ads, "ButtonOpen");
            ads.OpenbuttonImg = open.GetComponent<Image>();
            ads.textButtonTest = Label("Text", open.transform);
            ads.textReward = Label("Reward", gift.transform);
            ads.AdsStatus = Label("AdsStatus", gift.transform);
            ads.GetCoinAnim = Obj("GetCoin", gift.transform, typeof(Animator)).GetComponent<Animator>();
            ads.GetGoldAnim = Obj("GetGold", gift.transform, typeof(Animator)).GetComponent<Animator>();
            Button("XButton", gift.transform, ads, "ClickXButton");
        }

        /// <summary>
        /// The options: the settings button, and the panel (hidden at its second position) with
        /// the language Dropdown (0 English, 1 Thai) and the sound and music toggles.
        /// </summary>
        static void Options(Transform parent)
        {
            OptionControl control = Obj("Option", parent, typeof(OptionControl)).GetComponent<OptionControl>();
            control.vecPanelOption = new[] { Vector2.zero, new Vector2(0f, -2000f) };
            Button setting = Button("SettingButton", parent, control, "ShowOption", true);
            control.SettingButton_Image = setting.GetComponent<Image>();
            control.SettingButton_Sprite = Sprites("SettingButton", 2);
            control.panelOption = Picture("PanelOption", control.transform).gameObject;
            Transform panel = control.panelOption.transform;
            panel.localPosition = control.vecPanelOption[1];
            Label("Title", panel).gameObject.AddComponent<LocalizedText>().localizedKey = "Option";
            Localized(Label("LanguageLabel", panel), "Language");
            control.LanguageDropdown = Obj("LanguageDropdown", panel, typeof(Image), typeof(Dropdown)).GetComponent<Dropdown>();
            control.LanguageDropdown.onValueChanged.AddPersistentListener(control, "ChangeValueLanguage");
            Localized(Label("SoundLabel", panel), "Sound");
            OptionToggle("SoundToggle", panel, typeof(SoundOptionControl), "ClickToggleSoundFx");
            Localized(Label("MusicLabel", panel), "Music");
            OptionToggle("MusicToggle", panel, typeof(MusicOptionControl), "ClickToggleMusicFx");
            Button("CloseOption", panel, control, "ShowOption", false);
        }

        /// <summary>A toggle: its check mark (the Toggle's graphic), then its On/Off label.</summary>
        static void OptionToggle(string name, Transform parent, Type script, string method)
        {
            GameObject go = Obj(name, parent, typeof(Toggle), script);
            Toggle toggle = go.GetComponent<Toggle>();
            toggle.graphic = Picture("Checkmark", go.transform);
            Obj("Label", go.transform, typeof(Text), typeof(Outline));
            toggle.onValueChanged.AddPersistentListener(go.GetComponent(script), method);
        }

        /// <summary>
        /// Facebook (login, share, invite, with its status text), Twitter, rate us (its button
        /// opens the panel, not now closes it) and sharing a screenshot and a picture.
        /// </summary>
        static void Social(Transform parent)
        {
            FacebookManager facebook = Obj("Facebook", parent, typeof(FacebookManager)).GetComponent<FacebookManager>();
            facebook.txtStatus = Label("FacebookStatus", facebook.transform);
            Button("FacebookLogin", facebook.transform, facebook, "LoginWithFB");
            Button("FacebookShare", facebook.transform, facebook, "Share");
            Button("FacebookInvite", facebook.transform, facebook, "Invite");
            Button("TwitterButton", parent, Obj("Twitter", parent, typeof(TwitterManager)).GetComponent<TwitterManager>(), "PressedTwitterButton");
            RateUs rate = Obj("RateUs", parent, typeof(RateUs)).GetComponent<RateUs>();
            rate.RateusPanel = Picture("RateusPanel", rate.transform).gameObject.Inactive();
            Label("Text", rate.RateusPanel.transform).gameObject.AddComponent<LocalizedText>().localizedKey = "RateUsText";
            Localized(Label("Text", Button("RateItNow", rate.RateusPanel.transform, rate, "ClickRateItNowButton").transform), "RateItNow");
            Localized(Label("Text", Button("NotNow", rate.RateusPanel.transform, rate.RateusPanel, "SetActive", false).transform), "NotNow");
            Button("RateUsButton", parent, rate.RateusPanel, "SetActive", true);
            Example share = Obj("Share", parent, typeof(SocialSharing), typeof(Example)).GetComponent<Example>();
            Set(share, "text", "Come and cook street food with me!");
            Button("ShareButton", parent, share, "Click");
        }

        /// <summary>The purchase panel (tag "IAP"): a button a pack, the confirm panel, close.</summary>
        static GameObject IAPPrefab()
        {
            GameObject panel = Prefab("IAP", typeof(Image), typeof(BuyIAP)).Tagged("IAP");
            BuyIAP buy = panel.GetComponent<BuyIAP>();
            Localized(Child(panel, "Title", typeof(Text)).GetComponent<Text>(), "Shop");
            string[] packs = { "CoinTier1", "CoinTier2", "CoinTier3", "GoldTier1", "GoldTier2", "GoldTier3", "GoldTier4", "MixTier1" };
            for (int i = 0; i < packs.Length; i++) Button(packs[i], panel.transform, buy, "OpenConfirm", i);
            buy.confirmPanel = Child(panel, "ConfirmPanel", typeof(Image)).Inactive();
            Button("ConfirmBuy", buy.confirmPanel.transform, buy, "BuyCashGold");
            Button("CancelBuy", buy.confirmPanel.transform, buy, "CloseConfirmPanel");
            Button("CloseIAP", panel.transform, buy, "ClosePanel");
            return panel;
        }

        /// <summary>
        /// The achievements panel "PanelAchivments" (hidden at its second position): a tab and a
        /// page for each of General, Somtum, Radkhao and Kanom, a tile on the page for each
        /// achievement, and the menu button that opens it, whose Animator shines.
        /// </summary>
        static ControlPanelAchivments Achivments(Transform parent)
        {
            Button open = Button("AchivmentsButton", parent, null, null);
            ControlPanelAchivments control = Obj("PanelAchivments", parent, typeof(Image), typeof(ControlPanelAchivments)).GetComponent<ControlPanelAchivments>();
            Transform panel = control.transform;
            open.onClick.AddPersistentListener(control, "ShowOption", true);
            control.AchivmentsAnim = open.gameObject.AddComponent<Animator>();
            control.vecPanelOption = new[] { Vector2.zero, new Vector2(0f, 2000f) };
            panel.localPosition = control.vecPanelOption[1];
            Localized(Label("Title", panel), "Achivments");
            Button("CloseAchivments", panel, control, "ShowOption", false);
            string[] tabs = { "General", "Somtum", "Radkhao", "Kanom" };
            control.AchivmentsPanel = new GameObject[tabs.Length];
            control.AchivmentsButton_Img = new Image[tabs.Length];
            for (int i = 0; i < tabs.Length; i++)
            {
                Button tab = Button(tabs[i] + "Tab", panel, control, "SwitchTo" + tabs[i] + "Achivments");
                Localized(Label("Text", tab.transform), tabs[i] + "Achivments");
                control.AchivmentsButton_Img[i] = tab.GetComponent<Image>();
                control.AchivmentsPanel[i] = Obj(tabs[i] + "Achivments", panel);
            }
            control.AchivmentsGeneralScript = Tiles<UiAchivmentsGeneral>(control.AchivmentsPanel[0].transform);
            control.AchivmentsSomtumScript = Tiles<UiAchivmentsSomtum>(control.AchivmentsPanel[1].transform);
            control.AchivmentsRadkhaoScript = Tiles<UiAchivmentsRadKhao>(control.AchivmentsPanel[2].transform);
            control.AchivmentsIcepopScript = Tiles<UiAchivmentsIcePop>(control.AchivmentsPanel[3].transform);
            return control;
        }

        /// <summary>A tile for each achievement that the tile script's enum names, in its order.</summary>
        static T[] Tiles<T>(Transform page) where T : MonoBehaviour
        {
            Array kinds = Enum.GetValues(typeof(T).GetNestedType("achivments"));
            var tiles = new T[kinds.Length];
            for (int i = 0; i < kinds.Length; i++) tiles[i] = Tile<T>(page, kinds.GetValue(i));
            return tiles;
        }

        /// <summary>
        /// One tile: its parent button "Tile_&lt;achievement&gt;", the tile named after its
        /// achievement, its progress, money and gold texts, bar, reward pictures, collect button
        /// and description (the tile's own, else one the language files fill by its name).
        /// </summary>
        static T Tile<T>(Transform page, object kind) where T : MonoBehaviour
        {
            string name = kind.ToString();
            Button button = Button("Tile_" + name, page, null, null);
            button.gameObject.AddComponent<ButtonScaleClick>();
            T tile = Obj(name, button.transform, typeof(Image), typeof(T)).GetComponent<T>();
            Transform t = tile.transform;
            Set(tile, "tpyeAchivments", kind);
            Set(tile, "parent", button.gameObject);
            Set(tile, "UiAchivment_Sprite", Sprites("UiAchivment", 3));
            Set(tile, "textAchivments", new[] { Label("Progress", t), Label("MoneyReward", t), Label("GoldReward", t) });
            Set(tile, "AchivmentsBar_Img", Picture("Bar", t));
            Set(tile, "picReward", new[] { Picture("CoinIcon", t), Picture("GoldIcon", t) });
            Set(tile, "CollectButton_Img", Picture("CollectButton", t));
            Text description = Label("Description", t);
            if (typeof(T).GetField("description") != null) Set(tile, "description", description);
            else Localized(description, name);
            return tile;
        }

        // ---- small tools of the menu scenes ----

        static Image Picture(string name, Transform parent)
        {
            return Obj(name, parent, typeof(Image)).GetComponent<Image>();
        }

        /// <summary>A text that shows a key of the language files in the chosen language.</summary>
        static Text Localized(Text text, string key)
        {
            text.gameObject.AddComponent<ControlLangaugeText>().KeyValue = key;
            return text;
        }
    }
}
