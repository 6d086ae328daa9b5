/*
 * Checks the settings panel opened by GameSettingManager.Show on a fresh canvas, starting in
 * English at 1920x1080: localized labels, routing of buttons to callbacks and to the native layer,
 * prefab choice by features and orientation, the store label and badge, the redeem button while in
 * review, the Chinese store switch and the redeem code panel. Every callback appends a word to
 * calls so tests can check order, and Output captures console writes during an action so
 * native-layer lines can be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ContainerCoreMain;
using TORVILOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class SettingsTests
    {
        private readonly Canvas canvas;
        private readonly List<string> calls = new List<string>();

        public SettingsTests()
        {
            Engine.Reset();
            Application.systemLanguage = SystemLanguage.English;
            Screen.SetResolution(1920, 1080, true);
            // Sound starts on, so the music button has something to turn off.
            AudioListener.volume = 1;
            WJSound2D.Mute = false;
            // Without a summary model the app is not in review unless a test sets one.
            SummaryModel.Instance = null;
            SettingReader.ScriptableObject.isChineseStoreEnable = false;
            canvas = new GameObject("Canvas").AddComponent<Canvas>();
        }

        /// <summary>
        /// all decides whether the show, rate and follow arguments are set; passing null or an
        /// empty string leaves them out. Twenty frames are stepped before the panel is returned.
        /// </summary>
        private GameSettingPanelScript Open(bool isStore = true, bool isPurchased = false, bool all = true)
        {
            var panel = GameSettingManager.Show(isStore, "p://privacy", "p://terms", "p://parents", () => calls.Add("store"), () => calls.Add("home"),
                r => calls.Add("redeem " + r), isPurchased, canvas, all ? "42" : null, all ? "p://rate" : "", all ? "p://follow" : null, "p://contact");
            // Set after Show, it records each tap as "clicked name" ahead of any matching
            // callback.
            panel.OnClickedBtn = n => calls.Add("clicked " + n);
            Engine.Step(20);
            return panel;
        }

        /// <summary>
        /// Paths are relative to the panel's container child.
        /// </summary>
        private static Transform Find(Component panel, string path) { return panel.transform.Find("container/" + path); }
        private static string Label(Component panel, string button) { return Find(panel, button + "/label").GetComponent<Text>().text; }
        private static void Tap(Component panel, string path) { EventTriggerListener.Get(Find(panel, path).gameObject).OnPointerUp(new PointerEventData()); }

        /// <summary>
        /// The previous writer is restored in finally even if the action throws.
        /// </summary>
        private static string Output(Action action)
        {
            var old = Console.Out;
            var w = new StringWriter();
            Console.SetOut(w);
            try { action(); } finally { Console.SetOut(old); }
            return w.ToString();
        }

        [Fact]
        public void ShowOpensTheLocalizedPanelOnTheCanvas()
        {
            var panel = Open();
            Assert.Same(canvas.transform, panel.transform.parent);
            Assert.Equal(Vector3.one, panel.transform.Find("container").localScale);
            Assert.Equal("Home", Label(panel, "home"));
            Assert.Equal("Privacy Policy", Label(panel, "privacy"));
            Assert.Equal("music_on", Find(panel, "music/icon").GetComponent<Image>().sprite.name);
        }

        [Fact]
        public void ButtonsReachCallbacksNativeLayerAndClose()
        {
            var panel = Open();
            Tap(panel, "home");
            // Music mutes both the audio listener and WJSound2D and switches the icon to
            // music_off.
            Tap(panel, "music");
            Assert.Equal(0, AudioListener.volume);
            Assert.True(WJSound2D.Mute);
            Assert.Equal("music_off", Find(panel, "music/icon").GetComponent<Image>().sprite.name);
            // Follow opens outside the app, privacy opens in app, and contact goes through
            // CallAction_Void with action 2.
            var native = Output(() => { Tap(panel, "follow"); Tap(panel, "privacy"); Tap(panel, "contactus"); });
            Assert.Contains("[native] OpenURL p://follow" + Environment.NewLine, native);
            Assert.Contains("[native] OpenURL p://privacy (in app)", native);
            Assert.Contains("[native] CallAction_Void 2 p://contact", native);
            Assert.True(panel);
            // Only the store tap closes the panel. Each tap is reported as clicked before its own
            // callback; music and the URL buttons have no callback of their own.
            Tap(panel, "store");
            Assert.False(panel);
            Assert.Equal(new[] { "clicked home", "home", "clicked music", "clicked follow", "clicked privacy", "clicked contactus", "clicked store", "store" }, calls);
        }

        [Theory]
        [InlineData(true, 1920, 1080, "settingpanel_home1_store1_show1_rate1_follow1_l")]
        [InlineData(true, 1080, 1920, "settingpanel_home1_store1_show1_rate1_follow1_p")]
        [InlineData(false, 1920, 1080, "settingpanel_home1_store1_show0_rate0_follow0_l")]
        public void PrefabFollowsFeaturesAndOrientation(bool all, int w, int h, string prefab)
        {
            // Landscape gives the _l prefab and portrait the _p prefab; with all off, the
            // show0_rate0_follow0 prefab has no show button.
            Screen.SetResolution(w, h, true);
            var panel = Open(all: all);
            Assert.Equal(prefab + "(Clone)", panel.name);
            Assert.Equal(all, Find(panel, "show") != null);
        }

        [Theory]
        [InlineData(true, true, "Store", true)]
        [InlineData(true, false, "Store", false)]
        [InlineData(false, true, "Subscribed", false)]
        [InlineData(false, false, "Subscribe", false)]
        public void StoreLabelAndPurchasedBadge(bool isStore, bool isPurchased, string label, bool badge)
        {
            // Without isStore the label reads Subscribe or Subscribed; the purchased badge shows
            // only for a purchased store.
            var panel = Open(isStore, isPurchased);
            Assert.Equal(label, Label(panel, "store"));
            Assert.Equal(badge, Find(panel, "store/purchased").gameObject.activeSelf);
        }

        [Theory]
        [InlineData(true, "redeemcode", false)]
        [InlineData(true, "rateus", true)]
        [InlineData(false, "redeemcode", true)]
        public void RedeemButtonIsHiddenWhenDisabledInReview(bool inReview, string disabled, bool shown)
        {
            // The button hides only when the app is in review and redeemcode is listed as disabled
            // in review.
            SummaryModel.Instance = new SummaryModel { isInReview = inReview, disabledInReview = { disabled } };
            Assert.Equal(shown, Find(Open(), "redeemcode").gameObject.activeSelf);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ChineseStoreSwitch(bool enabled)
        {
            // Labels switch to Chinese. With the Chinese store disabled, the store label is hidden
            // and a store tap leaves the panel open without calling store.
            Application.systemLanguage = SystemLanguage.ChineseSimplified;
            SettingReader.ScriptableObject.isChineseStoreEnable = enabled;
            var panel = Open();
            Assert.Equal("主页", Label(panel, "home"));
            Assert.Equal(enabled, Find(panel, "store/label").gameObject.activeSelf);
            Tap(panel, "store");
            Assert.Equal(!enabled, (bool)panel);
            Assert.Equal(enabled, calls.Contains("store"));
        }

        [Fact]
        public void RedeemPanelRefusesCodesAndCloses()
        {
            // The landscape redeem panel opens; a blank code gets a prompt, a refused code gets a
            // failure message, and neither one reaches the redeem callback.
            Tap(Open(), "redeemcode");
            var redeem = canvas.GetComponentInChildren<RedeemCodeManager>();
            Assert.Equal("redeempanel_l(Clone)", redeem.name);
            // A single space counts as no code.
            redeem.codeField.text = " ";
            EventTriggerListener.Get(redeem.confirmBtn.gameObject).OnPointerUp(new PointerEventData());
            Assert.Equal("Please enter a code.", redeem.message.text);
            redeem.codeField.text = "GIFT-1";
            var native = Output(() => EventTriggerListener.Get(redeem.confirmBtn.gameObject).OnPointerUp(new PointerEventData()));
            Assert.Contains("[native] UseRedeemCode GIFT-1 -> refused", native);
            Assert.Equal("This code cannot be redeemed.", redeem.message.text);
            Assert.DoesNotContain(calls, c => c.StartsWith("redeem"));
            // The close button destroys the redeem panel.
            EventTriggerListener.Get(redeem.transform.Find("container/closeBtn").gameObject).OnPointerUp(new PointerEventData());
            Assert.False(redeem);
        }
    }
}
