/*
 * Exercises the promotion widgets driven by the engine loop: embedded icons that cycle through
 * promoted entries, the ad corner mark, tap handling with drag suppression and a parental gate,
 * visibility queries, the icon cycler, ad event listeners and interstitial panels. Each test
 * starts from a reset engine with parental control switched off and console output captured in a
 * buffer. Assertions count exact lines of that output to check what reached the native layer.
 * Helpers build an icon under a canvas and step frames before returning it, build scaled widgets
 * at given x positions, and feed native callbacks as strings joined by #$#.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ContainerCoreMain;
using Example;
using MoreGame;
using TORVILOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    /// <summary>
    /// Implements IDisposable so xUnit calls Dispose after each test and the console writer is put
    /// back.
    /// </summary>
    public class MoreGameTests : IDisposable
    {
        /// <summary>
        /// Everything written to Console during a test lands here; Count reads it.
        /// </summary>
        private readonly StringWriter log = new StringWriter();
        /// <summary>
        /// The writer that was in place before the constructor redirected output, kept so Dispose
        /// can restore it.
        /// </summary>
        private readonly TextWriter console = Console.Out;

        public MoreGameTests()
        {
            // Reset runs first so each test sees fresh engine state. Parental control is off so a
            // tap goes straight on, unless a test switches the gate on.
            Engine.Reset();
            SettingReader.ScriptableObject.IsParentControlEnable = false;
            Console.SetOut(log);
        }

        public void Dispose() { Console.SetOut(console); }

        /// <summary>
        /// Trailing whitespace, such as a \r from Windows line endings, is stripped before
        /// comparing. A line only counts when it equals the text exactly, so a line that merely
        /// contains it does not count.
        /// </summary>
        private int Count(string line) { return log.ToString().Split('\n').Count(l => l.TrimEnd() == line); }
        /// <summary>
        /// A tap is simulated by sending a pointer-up alone through the object's
        /// EventTriggerListener.
        /// </summary>
        private static void Tap(GameObject go) { EventTriggerListener.Get(go).OnPointerUp(new PointerEventData()); }

        /// <summary>
        /// Builds a 200x200 icon under a canvas with the corner mark enabled. Two frames are
        /// stepped before returning so the script has run before the test inspects it.
        /// </summary>
        private static GameObject Icon()
        {
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            var icon = new GameObject("Icon", typeof(RectTransform));
            icon.transform.SetParent(canvas.transform, false);
            ((RectTransform)icon.transform).sizeDelta = new Vector2(200, 200);
            icon.AddComponent<EmbededMoreGameScript>().IsShowAdCornerMark = true;
            Engine.Step(2);
            return icon;
        }

        /// <summary>
        /// Scale 0.01 and the x position decide whether the widget lies inside the main camera's
        /// view in the visibility tests.
        /// </summary>
        private static T Widget<T>(float x) where T : Component
        {
            var go = new GameObject("w" + x, typeof(RectTransform));
            go.transform.localScale = Vector3.one * 0.01f;
            go.transform.localPosition = new Vector3(x, 0, 0);
            return go.AddComponent<T>();
        }

        /// <summary>Listens on GOOGLE_PLAY and clears the ad flags an earlier test left behind.</summary>
        private void StartAdListeners()
        {
            PromoteUIManager.InitCallback();
            foreach (var t in new[] { LBMessageType.TYPE_BANNER_HIDE, LBMessageType.TYPE_INITERSTITIAL_CLOSE, LBMessageType.TYPE_MOREGAME_HIDE })
                Native(t);
            // Clearing the builder discards the output of the reset messages, so counts start from
            // zero.
            log.GetStringBuilder().Clear();
        }

        /// <summary>
        /// The numeric message type goes last, after the fields joined by #$#.
        /// </summary>
        private static void Native(LBMessageType type) { LBNative.Instance.Native_Callback("0#$#test#$#" + (int)type); }

        [Fact]
        public void EmbeddedIconShowsIconsDownloadsByUrlMarksAndReports()
        {
            // The server hands out a 64x32 PNG for the one icon URL the test redirects to it.
            using (var server = new FileServer())
            {
                server.Files["/p.png"] = new Texture2D(64, 32).EncodeToPNG();
                var icons = PromoteManager.Instance.icons;
                // Removing entry 1 shifts the next entry into index 1, and that entry's URL is
                // pointed at the server.
                icons.RemoveAt(1);
                icons[1].iconUrl = server.Url + "p.png";
                var web = Icon().GetComponent<WebImage>();
                // Polls for up to 400 frames, sleeping 5 ms each so the download can finish, until
                // the web image has any texture.
                for (int i = 0; i < 400 && !web.texture; i++) { Engine.Step(); Thread.Sleep(5); }
                var first = web.texture;
                // Steps up to frame 600, where the test expects the icon to switch entries, then
                // polls until the texture differs from the first one.
                Engine.Step(600 - Time.frameCount);
                for (int i = 0; i < 400 && web.texture == first; i++) { Engine.Step(); Thread.Sleep(5); }

                // The downloaded 64-pixel-wide PNG has replaced the entry's icon.
                Assert.Equal(64, icons[1].icon.width);
                Assert.NotEqual(first, web.texture);
                Assert.Contains(web.texture, icons.Select(m => m.icon));
                var mark = web.transform.Find("AdCornerMark").GetComponent<RawImage>();
                Assert.Equal("(60.0, 30.0)", mark.rectTransform.sizeDelta.ToString());
                // Only one show report is logged, even though two entries were displayed.
                Assert.Equal(1, Count("[native] ReportMoreGameShow moregame_butt_game_own"));
            }
        }

        [Fact]
        public void TheAdMarkShowsOnlyOnAdIcons()
        {
            // Entry 2 is dropped, so the icon cycles through the remaining entries.
            PromoteManager.Instance.icons.RemoveAt(2);
            var web = Icon().GetComponent<WebImage>();
            for (int i = 0; i < 3; i++)
            {
                var mark = web.transform.Find("AdCornerMark");
                // For whichever entry is showing, the mark must exist and be active exactly when
                // that entry's markType is "ad".
                Assert.Equal(PromoteManager.Instance.icons.First(m => m.icon == web.texture).markType == "ad", mark != null && mark.gameObject.activeSelf);
                // Advances to the next multiple of 600 frames; for example, from frame 2 it steps
                // 598 frames to 600.
                Engine.Step(600 - Time.frameCount % 600);
            }
        }

        [Fact]
        public void DragIsSwallowedAndTapsComeBackOnTheNext60thFrame()
        {
            var icon = Icon();
            // Begin-drag makes the next tap get swallowed, so no dialog opens.
            EventTriggerListener.Get(icon).OnBeginDrag(new PointerEventData());
            Tap(icon);
            Assert.Equal(0, Count("[native] ShowMoreGameDialog"));
            // These two taps give only one click report, so the second tap lands inside the same
            // wait.
            Tap(icon);
            Tap(icon);
            Assert.Equal(1, Count("[native] ReportMoreGameClick moregame_butt_game_own"));
            // Once frame 60 is reached, taps work again, and this tap brings the dialog count to
            // two.
            Engine.Step(60 - Time.frameCount);
            Tap(icon);
            Assert.Equal(2, Count("[native] ShowMoreGameDialog"));
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void ParentalGateOpensTheDialogOnlyOnTheRightAnswer(bool right, int dialogs)
        {
            // With the gate on, a tap opens a parental question instead of the dialog.
            SettingReader.ScriptableObject.IsParentControlEnable = true;
            Tap(Icon());
            var gate = Object.FindObjectOfType<ParentControlManager>();
            // The question is split on spaces, and words 0 and 2 are multiplied; for example, "6 x
            // 7" gives "42".
            var q = gate.question.text.Split(' ');
            var answer = (int.Parse(q[0]) * int.Parse(q[2])).ToString();
            // Picks the first answer whose label equals the product when right is true, or the
            // first whose label differs when it is false.
            Tap(gate.answers.Cast<Transform>().First(t => (t.GetComponentInChildren<Text>().text == answer) == right).gameObject);
            // Either answer removes the gate; a destroyed Unity object converts to false.
            Assert.False((bool)gate);
            Assert.Equal(dialogs, Count("[native] ShowMoreGameDialog"));
        }

        [Fact]
        public void VisibleQueriesKeepOnScreenWidgetsOnly()
        {
            // The on-screen check needs a camera tagged MainCamera.
            new GameObject("cam") { tag = "MainCamera" }.AddComponent<Camera>();
            var on = Widget<EmbededMoreGameScript>(0);
            Widget<EmbededMoreGameScript>(20);
            // Embedded scripts are excluded even when on screen. Of the rest, widgets at x 0 and
            // -2 are kept and those at 20 and -20 are dropped.
            Widget<EmbededMoreGameScript>(1).isEmbedded = true;
            var big = Widget<MoreGameBigButton>(-2);
            Widget<MoreGameBigButton>(-20);
            Assert.Equal(new[] { on }, EmbededMoreGameScript.GetAllVisibleScripts());
            Assert.Equal(new[] { big }, EmbededMoreGameScript.GetAllVisibleBigMoreGame());
        }

        [Fact]
        public void IconScriptCyclesEntriesBlendsAndShowsTheNewBadge()
        {
            var go = new GameObject("cycler");
            var raw = go.AddComponent<RawImage>();
            var cycler = go.AddComponent<IconScript>();
            cycler.newIcon = new GameObject("new").AddComponent<Image>();
            var models = Enumerable.Range(0, 3).Select(i => new DisplayModel { icon = new Texture2D(8, 8) { name = "t" + i }, isNew = i == 1 }).ToArray();
            int n = 0;
            // The supplier returns models 0, 1, 2, 0, … in turn; the default texture is passed
            // alongside.
            cycler.SetAction(() => models[n++ % 3], new Texture2D(8, 8) { name = "default" });
            var seen = new System.Collections.Generic.List<string>();
            for (int i = 0; i < 5; i++)
            {
                // Samples after 1 frame, then after every 181 frames. The expected list shows each
                // 181-frame step moving the cycler on by exactly one entry.
                Engine.Step(i == 0 ? 1 : 181);
                // Reads the blend material's target texture and whether the new badge is active;
                // only model 1 has isNew set.
                seen.Add(raw.material.GetTexture("_ToTex").name + (cycler.newIcon.gameObject.activeSelf ? "+new" : ""));
            }
            Assert.Equal(new[] { "t0", "t1+new", "t2", "t0", "t1+new" }, seen);
            // Ninety frames into the next period, the blend progress must be near 1.5.
            Engine.Step(90);
            Assert.InRange(raw.material.GetFloat("_Progress"), 1.4f, 1.6f);
        }

        [Fact]
        public void AdEventsHideVisibleBigButtonsAndRestoreThemWhenAllStop()
        {
            StartAdListeners();
            new GameObject("cam") { tag = "MainCamera" }.AddComponent<Camera>();
            var big = Widget<MoreGameBigButton>(0);
            var away = Widget<MoreGameBigButton>(20);
            Assert.True(PromoteUIManager.isMoreGameCanShow);
            // Banner and interstitial both show, then only the banner hides. The interstitial
            // alone still keeps the on-screen big button hidden and showing blocked.
            Native(LBMessageType.TYPE_BANNER_SHOW);
            Native(LBMessageType.TYPE_INITERSTITIAL_SHOW);
            Native(LBMessageType.TYPE_BANNER_HIDE);
            Assert.False(big.gameObject.activeSelf);
            // The button at x 20 lies off screen and is left untouched.
            Assert.True(away.gameObject.activeSelf);
            Assert.False(PromoteUIManager.isMoreGameCanShow);
            // Closing the last active ad restores the hidden button and the show flag.
            Native(LBMessageType.TYPE_INITERSTITIAL_CLOSE);
            Assert.True(big.gameObject.activeSelf);
            Assert.True(PromoteUIManager.isMoreGameCanShow);
        }

        [Fact]
        public void OtherChannelsIgnoreAdEventsAndTheShowCount()
        {
            StartAdListeners();
            Native(LBMessageType.TYPE_BANNER_SHOW);
            Assert.False(PromoteUIManager.isMoreGameCanShow);
            // Reset and the channel switch come before InitCallback, so the listeners are set up
            // for TOUTIAO and the hide event is not handled.
            Engine.Reset();
            LBNative.Instance.ChannelName = "TOUTIAO";
            PromoteUIManager.InitCallback();
            Native(LBMessageType.TYPE_BANNER_HIDE);
            // The flag reads true after Reset even though the hide went unhandled.
            Assert.Equal(0, Count("PROMOTE: OnBannerHide"));
            Assert.True(PromoteUIManager.isMoreGameCanShow);
        }

        [Theory]
        [InlineData(false, 1024, 768, "InterstitialPanelPic_L")]
        [InlineData(true, 768, 1024, "InterstitialPanelVid_P")]
        public void InterstitialPrefabFollowsTypeAndOrientation(bool video, int w, int h, string prefab)
        {
            // Width against height picks the _L or _P prefab, and isVideo picks the picture or the
            // video panel.
            Screen.SetResolution(w, h, true);
            var model = new DisplayModel { icon = new Texture2D(4, 4), isVideo = video };
            PromoteManager.Instance.currentInterstitial = model;
            Assert.True(PromoteUIManager.ShowInterstitial());
            var image = video ? Object.FindObjectOfType<InterstitialVideoPanel>().picture : Object.FindObjectOfType<InterstitialPicPanel>().picture;
            Assert.Equal(prefab + "(Clone)", image.transform.parent.gameObject.name);
            Assert.Same(model.icon, image.texture);
            // Showing consumes the current interstitial.
            Assert.Null(PromoteManager.Instance.currentInterstitial);
        }

        [Fact]
        public void OneInterstitialAtATimeTheNativeLayerHearsStartAndStop()
        {
            StartAdListeners();
            // A second show is refused while the first panel is open.
            Assert.True(PromoteUIManager.ShowInterstitial());
            Assert.False(PromoteUIManager.ShowInterstitial());
            var panel = Object.FindObjectOfType<InterstitialPicPanel>();
            // Tapping the picture opens the store link once; the close button then destroys the
            // panel and logs the stop.
            Tap(panel.picture.gameObject);
            Tap(panel.closeBtn);
            Assert.False((bool)panel);
            Assert.Equal(1, Count("PROMOTE: OnInterstitialStart"));
            Assert.Equal(1, Count("PROMOTE: OnInterstitialStop"));
            Assert.Equal(1, Count("[native] OpenURL https://play.example/store/apps/details?id=com.example.starpainter"));
            // Once the panel is closed, a new show is allowed.
            Assert.True(PromoteUIManager.ShowInterstitial());
        }

        [Fact]
        public void ShowAdsFallsBackToChartboostWhenNoInterstitialIsReady()
        {
            // With no interstitials, each of the four ShowAds calls falls back to Chartboost. The
            // seeded random makes the run repeatable, and the failure line appears only once
            // across the four calls.
            PromoteManager.Instance.interstitials.Clear();
            UnityEngine.Random.InitState(2);
            for (int i = 0; i < 4; i++) PromoteUIManager.ShowAds(WJAdUtils.ChartboostLevel.Pause);
            Assert.Equal(4, Count("[native] ShowChartboost Pause"));
            Assert.Equal(1, Count("INTERSTITIAL: failed to show interstitial <--- Not data or cached ready"));
        }
    }
}
