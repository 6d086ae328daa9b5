// 001_part: open the settings panel and tap every button.
using System;
using System.Linq;
using ContainerCoreMain;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    public static class SettingsJob
    {
        /// <summary>
        /// The parent passed to every GameSettingManager.Show call; RedeemCodeManager is later
        /// searched for under it.
        /// </summary>
        private static Canvas canvas;

        public static void Run()
        {
            Application.systemLanguage = SystemLanguage.English;
            Screen.SetResolution(1920, 1080, true);
            canvas = new GameObject("Canvas").AddComponent<Canvas>();
            // Each mute change raised through WJSound2D.OnMute is printed, so the music taps show
            // whether the event fires.
            WJSound2D.OnMute += mute => Console.WriteLine("  WJSound2D.OnMute(" + mute + ")");
            Console.WriteLine("screen 1920x1080, English, canvas \"Canvas\"");

            // Opened as a store panel with no purchase: isStore is true and isPurchased is false.
            var panel = Open(true, false);
            // Only container children with at least two children are listed, and the Text on the
            // second child is taken as the label.
            Console.WriteLine("labels: " + string.Join(", ", Container(panel).Cast<Transform>()
                .Where(t => t.childCount > 1).Select(t => t.name + "=\"" + t.GetChild(1).GetComponent<Text>().text + "\"")));
            Console.WriteLine("store label \"" + Label(panel, "store") + "\", purchased badge shown: " + Container(panel).Find("store/purchased").gameObject.activeSelf);
            Console.WriteLine(Sprites(panel));
            Tap(panel, "home");
            Console.WriteLine("music before: AudioListener.volume=" + AudioListener.volume + " WJSound2D.Mute=" + WJSound2D.Mute + " icon=" + Icon(panel));
            // Music is tapped twice, with volume, Mute and the music icon printed around each tap,
            // so the second tap shows whether the first one is undone.
            Tap(panel, "music");
            Console.WriteLine("music after:  AudioListener.volume=" + AudioListener.volume + " WJSound2D.Mute=" + WJSound2D.Mute + " icon=" + Icon(panel));
            Tap(panel, "music");
            Console.WriteLine("music again:  AudioListener.volume=" + AudioListener.volume + " WJSound2D.Mute=" + WJSound2D.Mute + " icon=" + Icon(panel));
            foreach (var name in new[] { "follow", "contactus", "rateus", "forparents", "userterms", "privacy" })
                Tap(panel, name);
            // Unity's bool conversion on the panel turns false once it is destroyed, so this shows
            // whether any of the taps closed it.
            Console.WriteLine("panel still open: " + (bool)panel);

            // closeBtn acts on the panel already open, while store, show and redeemcode each get a
            // freshly opened panel first. The bool check after each tap shows whether that button
            // closed its panel.
            foreach (var name in new[] { "closeBtn", "store", "show", "redeemcode" })
            {
                if (name != "closeBtn")
                    panel = Open(true, false);
                Tap(panel, name);
                Console.WriteLine("panel open after " + name + ": " + (bool)panel);
            }

            // Searched for under the canvas after the redeemcode tap, which comes last in the loop
            // above.
            var redeem = canvas.GetComponentInChildren<RedeemCodeManager>();
            Console.WriteLine("redeem panel open: " + redeem.name + ", title \"" + redeem.title.text + "\"");
            // A blank code of two spaces is tried first, then a non-blank one, and the message
            // Text is read after each confirm.
            foreach (var code in new[] { "  ", "GIFT-2024" })
            {
                redeem.codeField.text = code;
                Console.WriteLine("confirm with code \"" + code + "\"");
                // This path already contains a slash, so Tap uses it as given, relative to the
                // redeem panel.
                Tap(redeem, "container/confirm");
                Console.WriteLine("  message: \"" + redeem.message.text + "\"");
            }
            Tap(redeem, "container/closeBtn");
            Console.WriteLine("redeem panel open after close: " + (bool)redeem);

            Console.WriteLine();
            // Second pass: Simplified Chinese on a portrait screen, with the game's
            // isChineseStoreEnable setting on. The panel is opened with isStore false and
            // isPurchased true.
            Application.systemLanguage = SystemLanguage.ChineseSimplified;
            Screen.SetResolution(1080, 1920, true);
            TORVILOR.SettingReader.ScriptableObject.isChineseStoreEnable = true;
            Console.WriteLine("screen 1080x1920, Chinese, the game's setting isChineseStoreEnable=true");
            panel = Open(false, true);
            foreach (var name in new[] { "home", "music", "redeemcode", "privacy" })
                Console.WriteLine("  " + name + " = \"" + Label(panel, name) + "\"");
            Console.WriteLine("store label \"" + Label(panel, "store") + "\", purchased badge shown: " + Container(panel).Find("store/purchased").gameObject.activeSelf);
            Console.WriteLine(Sprites(panel));

            Console.WriteLine();
            // Third pass: the setting is off and a store panel opens again, to probe the store
            // button's sprite and whether its icon is active.
            TORVILOR.SettingReader.ScriptableObject.isChineseStoreEnable = false;
            Console.WriteLine("Chinese, isChineseStoreEnable=false (in review)");
            panel = Open(true, false);
            Console.WriteLine("store button sprite " + SpriteName(panel, "store") + ", its icon shown: " + Container(panel).Find("store/icon").gameObject.activeSelf);
        }

        /// <summary>
        /// Opens the panel through GameSettingManager.Show with callbacks that print for store,
        /// home and redeem. It then steps 15 frames, so the container scale is read after those
        /// frames.
        /// </summary>
        private static GameSettingPanelScript Open(bool isStore, bool isPurchased)
        {
            var panel = GameSettingManager.Show(isStore, "https://studio.example/privacy", "https://studio.example/terms", "https://studio.example/parents",
                () => Console.WriteLine("  onClickStore called"), () => Console.WriteLine("  onClickHome called"),
                reward => Console.WriteLine("  onRedeemUsed(" + reward + ") called"), isPurchased, canvas,
                "1234567", "https://studio.example/rate", "https://studio.example/follow", "support@studio.example");
            // Assigned only after Show returns, so only button clicks from this point on are
            // printed.
            panel.OnClickedBtn = name => Console.WriteLine("  OnClickedBtn(\"" + name + "\")");
            Engine.Step(15);
            Console.WriteLine("opened " + panel.name + " under " + panel.transform.parent.name + ", container scale " + Container(panel).localScale.x);
            return panel;
        }

        /// <summary>
        /// Transform.Find returns null for a missing child, and the member access that follows then
        /// throws. Names such as "store/purchased" descend through the hierarchy.
        /// </summary>
        private static Transform Container(Component panel) { return panel.transform.Find("container"); }
        private static string Label(Component panel, string name) { return Container(panel).Find(name + "/label").GetComponent<Text>().text; }
        private static string Icon(Component panel) { return SpriteName(panel, "music/icon"); }
        /// <summary>
        /// Gives "none" when the Image has no sprite or its sprite has been destroyed.
        /// </summary>
        private static string SpriteName(Component panel, string path) { var s = Container(panel).Find(path).GetComponent<Image>().sprite; return s ? s.name : "none"; }

        private static string Sprites(Component panel)
        {
            return "sprites: store icon " + SpriteName(panel, "store/icon") + ", follow icon " + SpriteName(panel, "follow/icon")
                + ", purchased badge " + SpriteName(panel, "store/purchased");
        }

        /// <summary>
        /// A single name is taken as a button under the container; anything with a slash is a full
        /// path from the given component. OnPointerUp is called directly with a blank
        /// PointerEventData, so no pointer-down comes before it.
        /// </summary>
        private static void Tap(Component panel, string path)
        {
            if (!path.Contains("/"))
                path = "container/" + path;
            Console.WriteLine("tap " + path.Split('/').Last());
            EventTriggerListener.Get(panel.transform.Find(path).gameObject).OnPointerUp(new PointerEventData());
        }
    }
}
