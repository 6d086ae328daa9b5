// 002_MoreGame: embedded more-game icon, visible widgets, icon cycler, ad coordination, showing ads.
using System;
using System.Linq;
using System.Threading;
using ContainerCoreMain;
using MoreGame;
using TORVILOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// The sections share state. The frame counter keeps rising across them, the PromoteManager
    /// entries are the same list throughout, and the big buttons made in VisibleWidgets stay alive
    /// for AdCoordination to report on.
    /// </summary>
    public static class MoreGameJob
    {
        public static void Run()
        {
            // A fixed seed makes any UnityEngine.Random draws in the code under test repeat, so
            // the printed output is the same on every run.
            UnityEngine.Random.InitState(3);
            Console.WriteLine("channel " + LBNative.Instance.GetChannelName() + ", screen " + Screen.width + "x" + Screen.height);
            using (var server = new FileServer())
            {
                // The promotion server is the local file server: the config's relative icon URL points there.
                server.Files["/pencil.png"] = new Texture2D(64, 64).EncodeToPNG();
                // First throws if every entry already holds a texture. The chosen entry is the one
                // to download, and prefixing the server URL turns its relative iconUrl into a
                // request the file server answers, provided the resulting path is a key in
                // server.Files.
                var pencil = PromoteManager.Instance.icons.First(m => !m.icon);
                pencil.iconUrl = server.Url + pencil.iconUrl;
                Console.WriteLine("promotion entries: " + string.Join(", ", PromoteManager.Instance.icons.Select(m => m.name + (m.icon ? " (texture)" : " (" + m.iconUrl + ")"))));
                // EmbeddedIcon runs inside the using block because its downloads need the server;
                // the listener is closed as soon as the block ends.
                EmbeddedIcon();
            }
            var big = VisibleWidgets();
            IconCycler();
            AdCoordination(big);
            ShowingAds();
        }

        private static void EmbeddedIcon()
        {
            Console.WriteLine("\n== 3. embedded more-game icon ==");
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
            var icon = new GameObject("MoreGameIcon");
            icon.AddComponent<RawImage>().rectTransform.sizeDelta = new Vector2(200, 200);
            icon.transform.SetParent(canvas.transform, false);
            var script = icon.AddComponent<EmbededMoreGameScript>();
            script.isEmbedded = true;
            script.IsShowAdCornerMark = true;
            // Two frames pass before the WebImage is looked up, giving the script frames to run
            // before its result is checked.
            Engine.Step(2);
            var web = icon.GetComponent<WebImage>();
            // GetComponent<RawImage> also returns a subclass, so this prints true when the
            // WebImage is the RawImage the lookup finds.
            Console.WriteLine("RawImage replaced by WebImage: " + (icon.GetComponent<RawImage>() == web));
            // web.texture converts to bool through Unity's object conversion, which is false while
            // the texture is null or destroyed.
            WaitFor(() => web.texture);
            ShowIcon(web);

            Console.WriteLine("tap (parental gate off), frame " + Time.frameCount + ":");
            Tap(icon);
            Console.WriteLine("second tap, frame " + Time.frameCount + ": (nothing)");
            Tap(icon);
            StepToMultipleOf60();
            Console.WriteLine("drag, then pointer-up, frame " + Time.frameCount + ": (nothing)");
            EventTriggerListener.Get(icon).OnBeginDrag(new PointerEventData());
            Tap(icon);

            // The gate setting lives on a shared settings object, so it is switched back off after
            // the right answer to leave later sections ungated.
            SettingReader.ScriptableObject.IsParentControlEnable = true;
            Console.WriteLine("parental gate on; tap, wrong answer, frame " + Time.frameCount + ": (nothing)");
            Tap(icon);
            Answer(false);
            StepToMultipleOf60();
            Console.WriteLine("tap, right answer, frame " + Time.frameCount + ":");
            Tap(icon);
            Answer(true);
            SettingReader.ScriptableObject.IsParentControlEnable = false;

            var before = web.texture;
            // Lands on frame 600 whatever frame the taps ended on; from frame 240, for example, it
            // steps 360 frames.
            Engine.Step(600 - Time.frameCount);
            WaitFor(() => web.texture != before);
            Console.WriteLine("frame 600: icon changed: " + (web.texture != before));
            ShowIcon(web);
            // Each pass steps 600 frames, so the icon is printed at frames 1200, 1800 and 2400.
            for (int frame = 1200; frame <= 2400; frame += 600)
            {
                Engine.Step(600);
                Console.WriteLine("frame " + frame + ":");
                ShowIcon(web);
            }
            Object.Destroy(canvas);
        }

        private static void ShowIcon(WebImage web)
        {
            var mark = web.transform.Find("AdCornerMark")?.GetComponent<RawImage>();
            // First throws when no promotion entry holds the shown texture, so this relies on
            // every texture the icon shows coming from an entry.
            var entry = PromoteManager.Instance.icons.First(m => m.icon == web.texture);
            Console.WriteLine("icon: " + web.texture.name + " " + web.texture.width + "x" + web.texture.height + " (entry " + entry.name + " holds it: " + (entry.icon == web.texture) + ")"
                + ", corner radius " + web.material.GetVector("_WidthHeightRadius").z
                + "; mark " + (mark != null && mark.gameObject.activeSelf ? mark.texture.name + " " + mark.rectTransform.sizeDelta + " at " + mark.rectTransform.localPosition + " on a 200x200 icon" : "hidden"));
        }

        private static void Answer(bool right)
        {
            var gate = Object.FindObjectOfType<ParentControlManager>();
            // The product of the first and third words is taken as the right answer; a question
            // whose first and third words are 3 and 4 gives 12, whatever the second word is.
            var q = gate.question.text.Split(' ');
            var result = (int.Parse(q[0]) * int.Parse(q[2])).ToString();
            var buttons = gate.answers.Cast<Transform>().Select(t => t.gameObject).ToArray();
            Console.WriteLine("  gate " + gate.name + " asks \"" + gate.question.text + "\" with " + string.Join(" / ", buttons.Select(b => b.GetComponentInChildren<Text>().text)));
            // With right set, the first button whose label equals the product is picked; otherwise
            // the first button whose label differs is picked. First throws if no button fits.
            var pick = buttons.First(b => (b.GetComponentInChildren<Text>().text == result) == right);
            Console.WriteLine("  answer " + pick.GetComponentInChildren<Text>().text);
            Tap(pick);
        }

        private static MoreGameBigButton[] VisibleWidgets()
        {
            Console.WriteLine("\n== 4. visible more-game widgets (camera at 0,0, half-height 5) ==");
            // The tag makes the object findable as Camera.main.
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            var on = Widget<EmbededMoreGameScript>("IconOnScreen", 0f);
            var off = Widget<EmbededMoreGameScript>("IconOffScreen", 20f);
            var embedded = Widget<EmbededMoreGameScript>("IconEmbeddedOnScreen", 2f);
            embedded.isEmbedded = true;
            var big = new[] { Widget<MoreGameBigButton>("BigButtonOnScreen", -2f), Widget<MoreGameBigButton>("BigButtonOffScreen", -20f) };
            Console.WriteLine("GetAllVisibleScripts -> " + Names(EmbededMoreGameScript.GetAllVisibleScripts()));
            Console.WriteLine("GetAllVisibleBigMoreGame -> " + Names(EmbededMoreGameScript.GetAllVisibleBigMoreGame()));
            // Only the icon widgets are destroyed; the big buttons stay for AdCoordination.
            foreach (var s in new[] { on, off, embedded }) Object.Destroy(s.gameObject);
            return big;
        }

        private static T Widget<T>(string name, float x) where T : Component
        {
            var go = new GameObject(name, typeof(RectTransform));
            // A new RectTransform is 100x100, so the 0.01 scale makes each widget 1x1 world units,
            // as the printed line says.
            go.transform.localScale = Vector3.one * 0.01f;
            go.transform.localPosition = new Vector3(x, 0, 0);
            Console.WriteLine("  " + name + ": 1x1 units at x=" + x);
            return go.AddComponent<T>();
        }

        private static void IconCycler()
        {
            Console.WriteLine("\n== 5. icon cycler ==");
            var go = new GameObject("IconCycler");
            var raw = go.AddComponent<RawImage>();
            var badge = new GameObject("NewBadge");
            badge.transform.SetParent(go.transform);
            var cycler = go.AddComponent<IconScript>();
            cycler.newIcon = badge.AddComponent<Image>();
            var icons = PromoteManager.Instance.icons;
            int n = 0;
            // n++ % icons.Count walks the entries in order and wraps; with three entries the
            // supplier gives 0, 1, 2, 0 and so on.
            cycler.SetAction(() => icons[n++ % icons.Count], Resources.Load<Texture2D>("promote/default"));
            for (int swap = 0; swap < 5; swap++)
            {
                var target = raw.material.GetTexture("_ToTex");
                var start = Time.frameCount;
                // Waits until _ToTex changes to a new texture, giving up after 400 frames so a
                // swap that never comes does not hang the loop.
                while (raw.material.GetTexture("_ToTex") == target && Time.frameCount - start < 400)
                {
                    Engine.Step();
                }
                Console.WriteLine("frame " + Time.frameCount + ": _MainTex " + Name(raw.material.GetTexture("_MainTex")) + " -> _ToTex " + Name(raw.material.GetTexture("_ToTex"))
                    + ", new badge " + (badge.activeSelf ? "on" : "off"));
                // _Progress is read 90 frames after the swap was seen.
                Engine.Step(90);
                Console.WriteLine("frame " + Time.frameCount + ": _Progress " + raw.material.GetFloat("_Progress").ToString("0.00"));
            }
            Object.Destroy(go);
        }

        private static void AdCoordination(MoreGameBigButton[] big)
        {
            Console.WriteLine("\n== 6. ad coordination ==");
            Console.WriteLine("isMoreGameCanShow before: " + PromoteUIManager.isMoreGameCanShow);
            // The callback is set up before the first message is sent; each Native call then
            // prints which big buttons are shown.
            PromoteUIManager.InitCallback();
            Native(LBMessageType.TYPE_BANNER_SHOW, big);
            Native(LBMessageType.TYPE_INITERSTITIAL_SHOW, big);
            Console.WriteLine("isMoreGameCanShow while ads show: " + PromoteUIManager.isMoreGameCanShow);
            Native(LBMessageType.TYPE_BANNER_HIDE, big);
            Native(LBMessageType.TYPE_INITERSTITIAL_CLOSE, big);
            Console.WriteLine("isMoreGameCanShow after: " + PromoteUIManager.isMoreGameCanShow);
        }

        private static void Native(LBMessageType type, MoreGameBigButton[] big)
        {
            // Fields are joined with #$#; the last is the LBMessageType as its integer value.
            LBNative.Instance.Native_Callback("0#$#admob#$#" + (int)type);
            Console.WriteLine("  -> " + string.Join(", ", big.Select(b => b.name + (b.gameObject.activeSelf ? " shown" : " hidden"))));
        }

        private static void ShowingAds()
        {
            Console.WriteLine("\n== 7. showing ads ==");
            foreach (var size in new[] { new Vector2(1024, 768), new Vector2(768, 1024) })
            {
                // The same steps run once in landscape and once in portrait.
                Screen.SetResolution((int)size.x, (int)size.y, true);
                Console.WriteLine("screen " + Screen.width + "x" + Screen.height + ": ShowInterstitial");
                Console.WriteLine("  -> " + PromoteUIManager.ShowInterstitial());
                var pic = Object.FindObjectOfType<InterstitialPicPanel>();
                var vid = Object.FindObjectOfType<InterstitialVideoPanel>();
                // Whichever interstitial panel was opened supplies the image; when no picture
                // panel exists, the video panel's picture is used.
                var image = pic ? pic.picture : vid.picture;
                var panel = image.transform.parent.gameObject;
                Console.WriteLine("  panel " + panel.name + " shows " + image.texture.name + " " + image.texture.width + "x" + image.texture.height);
                // Calling again while a panel is open shows what ShowInterstitial returns in that
                // state.
                Console.WriteLine("ShowInterstitial again while it is open -> " + PromoteUIManager.ShowInterstitial());
                Console.WriteLine("tap the " + image.name + ":");
                Tap(image.gameObject);
                Console.WriteLine("close:");
                Tap(panel.transform.Find("close").gameObject);
                // The cast uses Unity's object bool, which is false once the panel has been
                // destroyed.
                Console.WriteLine("  panel still there: " + (bool)panel);
            }
            Console.WriteLine("interstitial ready: " + PromoteManager.Instance.isInterstitialReady + "; ShowAds(LevelComplete) four times:");
            // ShowAds tries the in-house interstitial on one draw in four; with this seed the third call does.
            UnityEngine.Random.InitState(2);
            for (int i = 1; i <= 4; i++)
            {
                Console.WriteLine("call " + i + ":");
                PromoteUIManager.ShowAds(WJAdUtils.ChartboostLevel.LevelComplete);
            }
        }

        private static void Tap(GameObject go)
        {
            // A tap is a single PointerUp sent to the object's EventTriggerListener; no
            // PointerDown precedes it.
            EventTriggerListener.Get(go).OnPointerUp(new PointerEventData());
        }

        private static void StepToMultipleOf60()
        {
            // Moves to the next multiple of 60 and always steps at least once: at frame 125 it
            // steps 55 frames to 180, and at frame 120 it steps a full 60.
            Engine.Step(60 - Time.frameCount % 60);
        }

        /// <summary>Runs frames until the download has arrived (real time passes on the server thread).</summary>
        private static void WaitFor(Func<bool> done)
        {
            // Waits at most 500 frames with a 5 ms sleep each. On timeout it returns quietly, and
            // the caller's next print shows the result.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Engine.Step();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Unity's object bool makes a missing or destroyed texture print as none.
        /// </summary>
        private static string Name(Texture t) { return t ? t.name : "none"; }

        /// <summary>
        /// Joins the component names as [a, b] for the visible-widget lines.
        /// </summary>
        private static string Names(Component[] list) { return "[" + string.Join(", ", list.Select(c => c.name)) + "]"; }
    }
}
