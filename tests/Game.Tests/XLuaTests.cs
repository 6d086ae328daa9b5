/*
 * Runs Lua scripts in a fresh XLua environment for each test and checks how TORVILOR and Unity
 * types appear to Lua. It covers construction, method calls and overload choice, field reads and
 * writes, extension methods, arrays of structs, event listeners, and Lua functions turned into C#
 * delegates. Run returns the script's return values, which arrive as double or long for Lua
 * numbers. Printed captures what a script writes to the console. xUnit calls Dispose after each
 * test, which releases that test's environment.
 */
using System;
using System.IO;
using DG.Tweening.Core;
using TORVILOR;
using UnityEngine;
using UnityEngine.EventSystems;
using XLua;
using Xunit;

namespace Game.Tests
{
    public class XLuaTests : IDisposable
    {
        private readonly LuaEnv env = new LuaEnv();

        public XLuaTests() { Engine.Reset(); }

        public void Dispose() { env.Dispose(); }

        private object[] Run(string script) { return env.DoString(script); }

        /// <summary>
        /// Console.Out is swapped for a StringWriter and restored in finally, even when the script
        /// throws. Carriage returns and trailing newlines are stripped, so expected text does not
        /// depend on the platform's line endings.
        /// </summary>
        private string Printed(string script)
        {
            var old = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { Run(script); }
            finally { Console.SetOut(old); }
            return writer.ToString().Replace("\r", "").TrimEnd('\n');
        }

        [Fact]
        public void LuaCallsTheNativeBridge()
        {
            // The global host has a preset banner size, which GetBannerRealSize is expected to
            // return for the argument 66.
            env.Global.Set("host", new LBNative_IOS { BannerRealSize = new Vector2(320, 50) });
            var r = Run(@"local n = CS.TORVILOR.LBNative_IOS()
                local answer
                n:InAppPurchase(1, 'unlock_all', function(code, text) answer = code .. ' ' .. text end)
                local size = host:GetBannerRealSize(66)
                return n:CheckAppSignature('AB'), size.x, size.y, answer");
            // The purchase callback must run before the script returns, because answer is read in
            // the same script; it gets code 0. Lua numbers come back as doubles.
            Assert.Equal(new object[] { false, 320.0, 50.0, "0 not purchased" }, r);
        }

        [Fact]
        public void LuaSetsAndReadsGameStateInfo()
        {
            var icon = new IconInfo();
            env.Global.Set("icon", icon);
            var r = Run(@"local g = CS.TORVILOR.GameStateInfo()
                g.gameName, g.gameState, g.isNewGame, g.showName, g.version, g.iconInfo = 'Farm', 2, true, 'Tiny Farm', 9000000000, icon
                info = g
                return g.gameName, g.gameState, g.isNewGame, g.showName, g.version, g.iconInfo == icon, g:GetGameState(), g.adPic");
            Assert.Equal(new object[] { "Farm", 2L, true, "Tiny Farm", 9000000000L, true, 2L, null }, r);
            var info = env.Global.Get<GameStateInfo>("info");
            Assert.Same(icon, info.iconInfo);
            // State 2, set from Lua, reads back in C# as GameState.NeedUpdate.
            Assert.Equal(GameState.NeedUpdate, info.GetGameState());
        }

        [Fact]
        public void LuaAddsATriggerCallbackThatCSharpFires()
        {
            var trigger = new GameObject("button").AddComponent<EventTrigger>();
            env.Global.Set("trigger", trigger);
            // One pointer-up fires from Lua with nil event data and one fires from C#. The count
            // of 2 shows that both calls reach the Lua callback.
            Run("ups = 0 trigger:AddOnPointerUp(function() ups = ups + 1 end) trigger:OnPointerUp(nil)");
            trigger.OnPointerUp(new PointerEventData());
            Assert.Equal(2, env.Global.Get<int>("ups"));
        }

        [Fact]
        public void LuaFunctionsBecomeDelegates()
        {
            Run(@"function answer(code, text) got = code .. text end
                function ready() return got ~= nil end
                function move(v) moved = v.x + v.y + v.z end");
            var ready = env.Global.Get<Func<bool>>("ready");
            // got stays nil until answer runs, so ready changes from false to true after that
            // call.
            Assert.False(ready());
            env.Global.Get<Action<int, string>>("answer")(3, "ok");
            Assert.True(ready());
            Assert.Equal("3ok", env.Global.Get<string>("got"));
            // DOSetter hands the vector to Lua, and 1 + 2.5 + 3 gives 6.5.
            env.Global.Get<DOSetter<Vector3>>("move")(new Vector3(1, 2.5f, 3));
            Assert.Equal(6.5, env.Global.Get<double>("moved"));
        }

        /// <summary>
        /// Missing trailing arguments print as empty text or False. In 'a  False', the nil second
        /// string leaves two spaces. In the callback case, the native line prints first, then Lua's
        /// print joins cb and 0 with a tab.
        /// </summary>
        [Theory]
        [InlineData("n:Start('a', 'b', true)", "[native] Start a b True")]
        [InlineData("n:Start('a', nil)", "[native] Start a  False")]
        [InlineData("n:CallAction_Void(3)", "[native] CallAction_Void 3 ")]
        [InlineData("n:CallAction_Void(3, 'x')", "[native] CallAction_Void 3 x")]
        [InlineData("n:CallAction_Void_Callback(1, 2, 'x', function(c, t) print('cb', c) end)", "[native] CallAction_Void_Callback 1 2 x -> 0 \ncb\t0")]
        public void OverloadIsChosenByArgumentCountAndType(string call, string printed)
        {
            Assert.Equal(printed, Printed("local n = CS.TORVILOR.LBNative_IOS() " + call));
        }

        [Theory]
        [InlineData("n:Start('a', 'b', 1)", "invalid arguments to TORVILOR.LBNative_IOS.Start!")]
        [InlineData("n:Start('a')", "invalid arguments to TORVILOR.LBNative_IOS.Start!")]
        [InlineData("n:CallAction_Void_Callback(1, 2, 'x', 5)", "invalid arguments to TORVILOR.LBNative_IOS.CallAction_Void_Callback!")]
        [InlineData("CS.TORVILOR.GameStateInfo(1)", "invalid arguments to TORVILOR.GameStateInfo constructor!")]
        [InlineData("CS.TORVILOR.GameStateInfo():OnGameStateChangeCallback('+', 1)", "#3 need TORVILOR.GameStateInfo.OnGameStateChange!")]
        public void InvalidArgumentsAndMissingMembersGiveALuaErrorThatPcallCatches(string call, string message)
        {
            var r = Run("local n = CS.TORVILOR.LBNative_IOS() return pcall(function() " + call + " end)");
            Assert.Equal(new object[] { false, message }, r);
        }

        [Fact]
        public void EventListenerRunsOnAChangeUntilRemoved()
        {
            // Setting state 1 twice adds one call, because the listener runs only on a change.
            // After removal, state 2 adds none. The listener gets the game name, which gives
            // Farm1.
            var r = Run(@"local g, calls = CS.TORVILOR.GameStateInfo(), {}
                g.gameName = 'Farm'
                local function f(name) calls[#calls + 1] = name .. g:GetGameState() end
                g:OnGameStateChangeCallback('+', f)
                g:SetGameState(1) g:SetGameState(1)
                g:OnGameStateChangeCallback('-', f)
                g:SetGameState(2)
                return #calls, calls[1]");
            Assert.Equal(new object[] { 1L, "Farm1" }, r);
        }

        [Fact]
        public void LuaCallsExtensionMethodsAsMembers()
        {
            var texture = new Texture2D(2, 1);
            texture.SetPixels(new[] { Color.green, Color.clear });
            env.Global.Set("texture", texture);
            // The extension method is called with member syntax and returns the same texture. The
            // clear pixel is expected to take green from its neighbour while its alpha stays 0.
            Assert.Equal(new object[] { true }, Run("return texture:FixTransparency() == texture"));
            Assert.Equal(new Color(0, 1, 0, 0), texture.GetPixel(1, 0));
        }

        [Fact]
        public void ArrayCallbacksReadAndWriteValueTypeElements()
        {
            var v2 = new[] { new Vector2(1, 2) };
            var v3 = new[] { Vector3.zero, new Vector3(3, 4, 5) };
            var colors = new[] { Color.red };
            env.Global.Set("v2", v2);
            env.Global.Set("v3", v3);
            env.Global.Set("colors", colors);
            // a, b and c are read before the elements are overwritten, and the test expects them
            // to keep the old values 2, 5, 1 and 1. The tables with matching fields are written
            // back into the C# arrays.
            var r = Run(@"local a, b, c = v2[0], v3[1], colors[0]
                v2[0], v3[0], colors[0] = {x = 6, y = 7}, {x = 8, y = 9, z = 10}, {r = 0, g = 0, b = 1, a = 0.5}
                return a.y, b.z, c.r, c.a");
            Assert.Equal(new object[] { 2.0, 5.0, 1.0, 1.0 }, r);
            Assert.Equal(new Vector2(6, 7), v2[0]);
            Assert.Equal(new Vector3(8, 9, 10), v3[0]);
            Assert.Equal(new Color(0, 0, 1, 0.5f), colors[0]);
        }
    }
}
