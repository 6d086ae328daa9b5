// 003_XLua: a Lua script (lua_job.lua) calls C# through the three wraps and the extension-method map; C# calls Lua functions as delegates.
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening.Core;
using RSG;
using TORVILOR;
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;

namespace Example
{
    public static class LuaJob
    {
        /// <summary>
        /// Everything happens inside the using block, because Lua functions fetched as delegates
        /// and callbacks the script leaves behind need the LuaEnv, which is disposed when the block
        /// ends.
        /// </summary>
        public static void Run()
        {
            using (var env = new LuaEnv())
            {
                // Each Global.Set makes a C# object a Lua global under that name before the script
                // runs, so lua_job.lua can read it.
                env.Global.Set("hostNative", new LBNative_IOS { BannerRealSize = new Vector2(320, 50) });
                var trigger = new GameObject("PlayButton").AddComponent<EventTrigger>();
                env.Global.Set("trigger", trigger);
                env.Global.Set("icon", new IconInfo { url = "https://promo.example/farm.png" });
                env.Global.Set("pics", new List<AdPicInfo> { new AdPicInfo { url = "https://promo.example/farm_ad.png" } });
                var texture = new Texture2D(3, 1) { name = "drawing" };
                // The pixels are red, clear, clear; they are printed before and after the script
                // so any changes it makes to the texture show.
                texture.SetPixels(new[] { Color.red, Color.clear, Color.clear });
                env.Global.Set("texture", texture);
                var panel = new GameObject("Panel").AddComponent<CanvasGroup>();
                env.Global.Set("panel", panel);
                var promise = new PromiseUnity();
                env.Global.Set("texturePromise", promise);
                env.Global.Set("onTexture", (Action<Texture2D>)(t => Console.WriteLine("promise gave " + t.name + " " + t.width + "x" + t.height)));
                var points = new[] { Vector3.zero, new Vector3(1, 2, 3), Vector3.zero };
                env.Global.Set("points", points);
                Console.WriteLine("texture pixels: " + string.Join(" ", texture.GetPixels()));
                Console.WriteLine("> running lua_job.lua");
                // The second argument is the chunk name that Lua error messages and tracebacks
                // show.
                env.DoString(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "lua_job.lua")), "lua_job.lua");

                Console.WriteLine("> C# fires the trigger: pointer up, then a move");
                // Firing the trigger from C# runs whatever PointerUp and Move entries are
                // registered on it at this point.
                trigger.OnPointerUp(new PointerEventData());
                trigger.OnMove(new AxisEventData());

                Console.WriteLine("> C# takes Lua functions as delegates and calls them");
                env.Global.Get<Action<int, string>>("onAnswer")(7, "from C#");
                var isReady = env.Global.Get<Func<bool>>("isReady");
                // The two calls run left to right, so differing results show the Lua function
                // keeping state between calls.
                Console.WriteLine("isReady() returned " + isReady() + ", then " + isReady());
                env.Global.Get<DOSetter<Vector3>>("setPosition")(new Vector3(1, 2.5f, -3));
                // The same global is read as another delegate type; the line prints whether a
                // delegate came back.
                var unlisted = env.Global.Get<Func<int, int>>("isReady");
                Console.WriteLine("as Func<int,int> (no bridge for that type): " + (unlisted == null ? "null" : "a delegate"));

                Console.WriteLine("> after the script: texture pixels " + string.Join(" ", texture.GetPixels()) + ", points[2] = " + points[2]);
                // Engine.Step advances frames; the panel alpha is read after 30 and after 60 of
                // them.
                Engine.Step(30);
                Console.WriteLine("panel alpha after 30 frames: " + panel.alpha.ToString("0.00"));
                Engine.Step(30);
                Console.WriteLine("panel alpha after 60 frames: " + panel.alpha.ToString("0.00"));
                Console.WriteLine("> C# resolves the promise");
                // Resolving inside the using block keeps the LuaEnv alive for any Lua callbacks
                // attached to the promise.
                promise.Resolve(texture);
            }
        }
    }
}
