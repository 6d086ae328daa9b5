/*
 * Lets C# code call a Lua function, held by reference, through many different C# delegate types.
 * Every __Gen_Delegate_Imp method runs the same steps on the Lua state rawL. pcall_prepare places
 * the error handler and the referenced function on the stack, the arguments are pushed left to
 * right, and base.PCall runs the call with fixed argument and result counts. Results are then read
 * upward from errFunc + 1, and lua_settop(errFunc - 1) returns the stack to its height before the
 * call. GetDelegateByType maps an exact delegate type to a new delegate bound to the Imp method
 * with the matching signature, so several delegate types can share one method.
 */
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>
    /// Extends DelegateBridge with one adapter method per delegate signature. All of them read the
    /// inherited luaEnv, errorFuncRef and luaReference, so every delegate built from one instance
    /// reaches the same Lua function.
    /// </summary>
    public class DelegateBridgeExtensions : DelegateBridge
    {
        /// <summary>
        /// Hands the Lua reference and the environment to DelegateBridge. Nothing else is set up
        /// here, so the Imp methods rely entirely on the inherited state.
        /// </summary>
        public DelegateBridgeExtensions(int reference, LuaEnv luaenv) : base(reference, luaenv) { }
        /// <summary>
        /// Takes no arguments and returns nothing. GetDelegateByType binds four parameterless void
        /// delegate types to this method, among them System.Action and UnityAction.
        /// </summary>
        public void __Gen_Delegate_Imp0()
        {
            // The local takes its name from the type but holds the instance field luaEnv. Every
            // later LuaEnv.rawL or LuaEnv.translator in these methods reads that instance.
            var LuaEnv = luaEnv;
            // rawL is the Lua state that every LuaAPI call in this method acts on, so pushes, the
            // call and the cleanup all share one stack.
            var L = LuaEnv.rawL;
            // errFunc is the stack index of the error handler, and the Lua function sits just
            // above it at errFunc + 1. For example, with 4 values already on the stack, errFunc is
            // 5, the function is at 6 and the first argument would go to 7.
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            // Asks for zero arguments and zero results, so under Lua call rules any values the
            // function returns are dropped by the call itself.
            base.PCall(L, 0, 0, errFunc);
            // Cutting back to errFunc - 1 removes the error handler as well as any leftovers. In
            // the example above this is settop(4), the exact height before pcall_prepare.
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Pushes one string and reads one result back as UnityEngine.Event. It is bound to the
        /// OnGameStateChange delegate type.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp1(string p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushstring(L, p0);
            // One argument and one result. After the call, the single return value takes the slot
            // the function occupied, errFunc + 1.
            base.PCall(L, 1, 1, errFunc);
            // GetObject converts the Lua value at errFunc + 1 to the requested type. This read has
            // to happen before lua_settop, which pops that slot. A non-null result of another type
            // makes the cast throw InvalidCastException, while null passes through.
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Pushes an object and an int, then reads back an Event. It is bound to the
        /// DownloadAdPicCallback delegate type.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp2(TORVILOR.AdPicInfo p0, int p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            // When the translator is an ObjectTranslatorExtensions, the cast makes the compiler
            // pick the Push overload declared on that subclass for this parameter type. Any other
            // translator goes through its own Push in the else branch.
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            // p1 is pushed after p0, so Lua receives the arguments in declaration order as (p0,
            // p1).
            LuaAPI.xlua_pushinteger(L, p1);
            // Two arguments and one result. The result again lands at errFunc + 1, because the
            // function and both arguments are replaced by it.
            base.PCall(L, 2, 1, errFunc);
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Follows the same push, call and read pattern with a single object argument. It is bound
        /// to the DownloadIconCallback delegate type.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp3(TORVILOR.IconInfo p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Has the same shape as the icon variant, with one object in and an Event out. It is bound
        /// to the DownloadBannerCallback delegate type.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp4(TORVILOR.BannerInfo p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments and returns the truthiness of the single Lua result. It is bound to
        /// System.Func&lt;bool&gt;.
        /// </summary>
        public bool __Gen_Delegate_Imp5()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            // lua_toboolean follows Lua rules, where only nil and false are false. A returned 0 or
            // empty string therefore reads as true. A function that returns nothing has its
            // missing result padded with nil, which reads as false.
            bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Forwards two object arguments and asks for no result. It serves Spine's
        /// TrackEntryEventDelegate.
        /// </summary>
        public void __Gen_Delegate_Imp6(Spine.TrackEntry p0, Spine.Event p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            // Each argument gets its own subclass check. p0 is fully pushed before p1 begins, so
            // the order on the stack matches the parameter order.
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p1);
            }
            else
            {
                translator.Push(L, p1);
            }
            
            // Two arguments and no results, matching the two pushes above.
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a bool, then a string, with no result. It is bound to the
        /// ShareResultCallbackDelegate delegate type.
        /// </summary>
        public void __Gen_Delegate_Imp7(bool p0, string p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushboolean(L, p0);
            LuaAPI.lua_pushstring(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes one string with no result. It is the target for System.Action&lt;string&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp8(string p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushstring(L, p0);
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes one bool with no result. Action&lt;bool&gt;, UnityAction&lt;bool&gt; and
        /// OnMuteDelegate all resolve to this one method.
        /// </summary>
        public void __Gen_Delegate_Imp9(bool p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushboolean(L, p0);
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes two floats. lua_pushnumber widens each to a Lua number, so 0.5f arrives as 0.5
        /// and 0.1f arrives as its nearest double value rather than exactly 0.1.
        /// </summary>
        public void __Gen_Delegate_Imp10(float p0, float p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            LuaAPI.lua_pushnumber(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a LuaTable followed by a bool. The table takes the same translator Push path as
        /// any other reference argument.
        /// </summary>
        public void __Gen_Delegate_Imp11(LuaTable p0, bool p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            LuaAPI.lua_pushboolean(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes two ints and a bool as three separate arguments, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp12(int p0, int p1, bool p2)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            LuaAPI.lua_pushboolean(L, p2);
            
            // The argument count of 3 has to equal the number of values pushed since
            // pcall_prepare. Otherwise a different slot would be taken as the function.
            base.PCall(L, 3, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes an int, then a string, in that order, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp13(int p0, string p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            LuaAPI.lua_pushstring(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a single float. Action&lt;float&gt;, UnityAction&lt;float&gt; and
        /// DOSetter&lt;float&gt; all map here, so each invocation hands Lua one number.
        /// </summary>
        public void __Gen_Delegate_Imp14(float p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes two ints, pushed in parameter order, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp15(int p0, int p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes one Vector3, using PushUnityEngineVector3 from ObjectTranslatorExtensions. That
        /// method exists only on the subclass, so the push happens inside the subclass check alone.
        /// </summary>
        public void __Gen_Delegate_Imp16(UnityEngine.Vector3 p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).PushUnityEngineVector3(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes one int. ED_Void_I, Action&lt;int&gt; and DOSetter&lt;int&gt; share this method.
        /// </summary>
        public void __Gen_Delegate_Imp17(int p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.xlua_pushinteger(L, p0);
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a float and expects the Lua function to return something the translator can turn
        /// into an RSG.IPromise.
        /// </summary>
        public RSG.IPromise __Gen_Delegate_Imp18(float p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushnumber(L, p0);
            base.PCall(L, 1, 1, errFunc);
            // The cast to IPromise works on whatever GetObject produced from the Lua value. Null
            // passes through, and an unrelated non-null object throws.
            RSG.IPromise __gen_ret = (RSG.IPromise)translator.GetObject(L, errFunc + 1, typeof(RSG.IPromise));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes a Color through the subclass-only PushUnityEngineColor and reads back an
        /// IPromise.
        /// </summary>
        public RSG.IPromise __Gen_Delegate_Imp19(UnityEngine.Color p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).PushUnityEngineColor(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            RSG.IPromise __gen_ret = (RSG.IPromise)translator.GetObject(L, errFunc + 1, typeof(RSG.IPromise));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes a Texture2D through the typed or the base Push and reads back an IPromise.
        /// </summary>
        public RSG.IPromise __Gen_Delegate_Imp20(UnityEngine.Texture2D p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            RSG.IPromise __gen_ret = (RSG.IPromise)translator.GetObject(L, errFunc + 1, typeof(RSG.IPromise));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes an AssetBundle and reads back an IPromise, using the same pattern as the
        /// Texture2D variant.
        /// </summary>
        public RSG.IPromise __Gen_Delegate_Imp21(UnityEngine.AssetBundle p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            RSG.IPromise __gen_ret = (RSG.IPromise)translator.GetObject(L, errFunc + 1, typeof(RSG.IPromise));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes an AudioClip and reads back an IPromise.
        /// </summary>
        public RSG.IPromise __Gen_Delegate_Imp22(UnityEngine.AudioClip p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            RSG.IPromise __gen_ret = (RSG.IPromise)translator.GetObject(L, errFunc + 1, typeof(RSG.IPromise));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes a GameObject and reads back an IPromise, which completes the Func&lt;T,
        /// IPromise&gt; family mapped in GetDelegateByType.
        /// </summary>
        public RSG.IPromise __Gen_Delegate_Imp23(UnityEngine.GameObject p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            RSG.IPromise __gen_ret = (RSG.IPromise)translator.GetObject(L, errFunc + 1, typeof(RSG.IPromise));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes a UnityEngine.WWW with no result. It is bound to Action&lt;WWW&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp24(UnityEngine.WWW p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a Vector2 through the subclass-only PushUnityEngineVector2.
        /// UnityAction&lt;Vector2&gt; and DOSetter&lt;Vector2&gt; map here.
        /// </summary>
        public void __Gen_Delegate_Imp25(UnityEngine.Vector2 p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).PushUnityEngineVector2(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Takes no arguments and returns a float. This is the DOGetter&lt;float&gt; target.
        /// </summary>
        public float __Gen_Delegate_Imp26()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            // lua_tonumber gives a double, which is narrowed to float. A result that is not
            // numeric becomes 0 under Lua's conversion rules, so a returned "abc" reads as 0f,
            // while "3" reads as 3f.
            float __gen_ret = (float)LuaAPI.lua_tonumber(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments and returns an int. This is the DOGetter&lt;int&gt; target.
        /// </summary>
        public int __Gen_Delegate_Imp27()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            // The result is read before the settop that follows, which would discard it.
            int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments and returns a Color for DOGetter&lt;Color&gt;.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp28()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            // ret_op is the same translator object under another name. Its Get overload with an
            // out Color fills the struct from the Lua value.
            var ret_op = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            // __gen_ret is declared without a value. Passing it as an out argument guarantees Get
            // assigns it before the return.
            UnityEngine.Color __gen_ret;
            ret_op.Get( L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments and returns a Vector2 for DOGetter&lt;Vector2&gt;, filled through the
        /// same out-parameter Get.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp29()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var ret_op = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            UnityEngine.Vector2 __gen_ret;
            ret_op.Get( L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments and returns a Vector3 for DOGetter&lt;Vector3&gt;, filled through the
        /// out-parameter Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp30()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var ret_op = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            UnityEngine.Vector3 __gen_ret;
            ret_op.Get( L, errFunc + 1, out __gen_ret);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes a Color with no result. It is the DOSetter&lt;Color&gt; target, and its push uses
        /// the subclass-only PushUnityEngineColor.
        /// </summary>
        public void __Gen_Delegate_Imp31(UnityEngine.Color p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).PushUnityEngineColor(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a Texture2D with no result. It is bound to
        /// LBCaptureHelper.EventAppendWatermarkOver.
        /// </summary>
        public void __Gen_Delegate_Imp32(UnityEngine.Texture2D p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a string, then an int, with no result. It is bound to the
        /// RewardVideoCallbackDelegate delegate type.
        /// </summary>
        public void __Gen_Delegate_Imp33(string p0, int p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushstring(L, p0);
            LuaAPI.xlua_pushinteger(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a single LuaTable with no result. It is the target for Action&lt;LuaTable&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp34(LuaTable p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a LuaTable first and a Collider2D second, each through its own translator check.
        /// It is bound to Action&lt;LuaTable, Collider2D&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp35(LuaTable p0, UnityEngine.Collider2D p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p1);
            }
            else
            {
                translator.Push(L, p1);
            }
            
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Has the same shape with a 3D Collider as the second argument.
        /// </summary>
        public void __Gen_Delegate_Imp36(LuaTable p0, UnityEngine.Collider p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p1);
            }
            else
            {
                translator.Push(L, p1);
            }
            
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a LuaTable and a Collision2D, which Lua receives as (table, collision).
        /// </summary>
        public void __Gen_Delegate_Imp37(LuaTable p0, UnityEngine.Collision2D p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p1);
            }
            else
            {
                translator.Push(L, p1);
            }
            
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a LuaTable and a 3D Collision. It is the last of the four table-plus-physics
        /// adapters.
        /// </summary>
        public void __Gen_Delegate_Imp38(LuaTable p0, UnityEngine.Collision p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p1);
            }
            else
            {
                translator.Push(L, p1);
            }
            
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a GameDownloader with no result. It is bound to Action&lt;GameDownloader&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp39(AssetBundleBrowser.AssetBundlePacker.GameDownloader p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a MoreGameEvent and reads back a UnityEngine.Event. It is bound to the
        /// OnMoreGameEventCallback delegate type.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp40(global::WJApplication.MoreGameEvent p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            if (translator is ObjectTranslatorExtensions)
            {
                (translator as ObjectTranslatorExtensions).Push(L, p0);
            }
            else
            {
                translator.Push(L, p0);
            }
            
            base.PCall(L, 1, 1, errFunc);
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Takes no arguments and reads one Event result. Two application lifecycle delegate types
        /// share this method.
        /// </summary>
        public UnityEngine.Event __Gen_Delegate_Imp41()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            UnityEngine.Event __gen_ret = (UnityEngine.Event)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Event));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Both parameters are typed object, so no typed Push overload can be chosen at compile
        /// time. PushAny handles each value instead, p0 before p1.
        /// </summary>
        public void __Gen_Delegate_Imp42(object p0, object p1)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            base.PCall(L, 2, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Passes a single object through PushAny with no result.
        /// </summary>
        public void __Gen_Delegate_Imp43(object p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            translator.PushAny(L, p0);
            base.PCall(L, 1, 0, errFunc);
            LuaAPI.lua_settop(L, errFunc - 1);
        }

        /// <summary>
        /// Takes no arguments and returns the Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp44()
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            base.PCall(L, 0, 1, errFunc);
            // The string is read from errFunc + 1 before settop pops that slot.
            string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes an object and converts the Lua result to System.Collections.IEnumerator through
        /// GetObject and a cast.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp45(object p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            translator.PushAny(L, p0);
            base.PCall(L, 1, 1, errFunc);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Passes an object and returns the Lua result as an LuaEnv.CustomLoader delegate.
        /// LuaEnv.CustomLoader still names the nested type here, even though a local called LuaEnv
        /// exists, because that local's type is LuaEnv and C# resolves such same-name cases to
        /// either meaning.
        /// </summary>
        public LuaEnv.CustomLoader __Gen_Delegate_Imp46(object p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var translator = LuaEnv.translator;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            translator.PushAny(L, p0);
            base.PCall(L, 1, 1, errFunc);
            // GetDelegate converts the Lua value at errFunc + 1 into a CustomLoader, so a Lua
            // function can be returned as a callable C# delegate.
            LuaEnv.CustomLoader __gen_ret = translator.GetDelegate<LuaEnv.CustomLoader>(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Maps a ref string parameter onto Lua's multiple results. The input string is the one
        /// argument, the first result becomes the byte[] return value, and the second result is
        /// written back into p0.
        /// </summary>
        public byte[] __Gen_Delegate_Imp47(ref string p0)
        {
            var LuaEnv = luaEnv;
            var L = LuaEnv.rawL;
            var errFunc = LuaAPI.pcall_prepare(L, errorFuncRef, luaReference);
            LuaAPI.lua_pushstring(L, p0);
            // Asks for two results. If the Lua function returns only one, Lua pads errFunc + 2
            // with nil.
            base.PCall(L, 1, 2, errFunc);
            // With errFunc = 5, the bytes sit at 6 and the new string at 7. p0 is overwritten from
            // slot 7 whatever the Lua function returned there.
            p0 = LuaAPI.lua_tostring(L, errFunc + 2);
            // Reads the first result, the byte[] return value, from errFunc + 1.
            byte[] __gen_ret = LuaAPI.lua_tobytes(L, errFunc + 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is touched, and
        /// sets the inherited static Gen_Flag.
        /// </summary>
        static DelegateBridgeExtensions()
        {
            Gen_Flag = true;
        }

        /// <summary>
        /// Tests the requested type against each known delegate type by exact equality, so a
        /// compatible but different delegate type does not match. The first match returns a new
        /// delegate bound to this instance's Imp method, so every delegate it returns calls the
        /// same Lua function.
        /// </summary>
        public override System.Delegate GetDelegateByType(System.Type type)
        {
            // Four parameterless void delegate types map to Imp0. C# cannot convert one delegate
            // type to another even when the signatures match, so each type needs its own
            // constructor call.
            if (type == typeof(global::GameManager.OnStartGameCallback)) {
                return new global::GameManager.OnStartGameCallback(__Gen_Delegate_Imp0);
            }
            if (type == typeof(System.Action)) {
                return new System.Action(__Gen_Delegate_Imp0);
            }
            if (type == typeof(UnityEngine.Events.UnityAction)) {
                return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
            }
            if (type == typeof(TORVILOR.LBNative.MoreGameButtonClickedCallbackDelegate)) {
                return new TORVILOR.LBNative.MoreGameButtonClickedCallbackDelegate(__Gen_Delegate_Imp0);
            }
            // From here several custom callback types each map to a single Imp method chosen by
            // parameter and return types alone.
            if (type == typeof(TORVILOR.GameStateInfo.OnGameStateChange)) {
                return new TORVILOR.GameStateInfo.OnGameStateChange(__Gen_Delegate_Imp1);
            }
            if (type == typeof(TORVILOR.GameStateInfo.DownloadAdPicCallback)) {
                return new TORVILOR.GameStateInfo.DownloadAdPicCallback(__Gen_Delegate_Imp2);
            }
            if (type == typeof(TORVILOR.GameStateInfo.DownloadIconCallback)) {
                return new TORVILOR.GameStateInfo.DownloadIconCallback(__Gen_Delegate_Imp3);
            }
            if (type == typeof(TORVILOR.LocalGameStateInfo.DownloadBannerCallback)) {
                return new TORVILOR.LocalGameStateInfo.DownloadBannerCallback(__Gen_Delegate_Imp4);
            }
            // Func<bool> uses Imp5, the only adapter that returns the Lua result as a bool.
            if (type == typeof(System.Func<bool>)) {
                return new System.Func<bool>(__Gen_Delegate_Imp5);
            }
            if (type == typeof(Spine.AnimationState.TrackEntryEventDelegate)) {
                return new Spine.AnimationState.TrackEntryEventDelegate(__Gen_Delegate_Imp6);
            }
            if (type == typeof(TORVILOR.LBNative.ShareResultCallbackDelegate)) {
                return new TORVILOR.LBNative.ShareResultCallbackDelegate(__Gen_Delegate_Imp7);
            }
            if (type == typeof(System.Action<string>)) {
                return new System.Action<string>(__Gen_Delegate_Imp8);
            }
            if (type == typeof(System.Action<bool>)) {
                return new System.Action<bool>(__Gen_Delegate_Imp9);
            }
            // UnityAction<bool> and OnMuteDelegate reuse Imp9, the same target as Action<bool>
            // just above.
            if (type == typeof(UnityEngine.Events.UnityAction<bool>)) {
                return new UnityEngine.Events.UnityAction<bool>(__Gen_Delegate_Imp9);
            }
            if (type == typeof(global::WJSound2D.OnMuteDelegate)) {
                return new global::WJSound2D.OnMuteDelegate(__Gen_Delegate_Imp9);
            }
            if (type == typeof(System.Action<float, float>)) {
                return new System.Action<float, float>(__Gen_Delegate_Imp10);
            }
            if (type == typeof(System.Action<LuaTable, bool>)) {
                return new System.Action<LuaTable, bool>(__Gen_Delegate_Imp11);
            }
            if (type == typeof(System.Action<int, int, bool>)) {
                return new System.Action<int, int, bool>(__Gen_Delegate_Imp12);
            }
            if (type == typeof(System.Action<int, string>)) {
                return new System.Action<int, string>(__Gen_Delegate_Imp13);
            }
            if (type == typeof(UnityEngine.Events.UnityAction<float>)) {
                return new UnityEngine.Events.UnityAction<float>(__Gen_Delegate_Imp14);
            }
            if (type == typeof(System.Action<float>)) {
                return new System.Action<float>(__Gen_Delegate_Imp14);
            }
            // DOSetter<float> shares Imp14 with the float Action and UnityAction types.
            if (type == typeof(DG.Tweening.Core.DOSetter<float>)) {
                return new DG.Tweening.Core.DOSetter<float>(__Gen_Delegate_Imp14);
            }
            if (type == typeof(System.Action<int, int>)) {
                return new System.Action<int, int>(__Gen_Delegate_Imp15);
            }
            // Generic types match per type argument. ED_1Param<Vector3> is caught here, while an
            // ED_1Param of any type not listed falls through to null.
            if (type == typeof(global::ED_1Param<UnityEngine.Vector3>)) {
                return new global::ED_1Param<UnityEngine.Vector3>(__Gen_Delegate_Imp16);
            }
            if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)) {
                return new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(__Gen_Delegate_Imp16);
            }
            if (type == typeof(global::ED_Void_I)) {
                return new global::ED_Void_I(__Gen_Delegate_Imp17);
            }
            if (type == typeof(System.Action<int>)) {
                return new System.Action<int>(__Gen_Delegate_Imp17);
            }
            if (type == typeof(DG.Tweening.Core.DOSetter<int>)) {
                return new DG.Tweening.Core.DOSetter<int>(__Gen_Delegate_Imp17);
            }
            // Each Func<T, IPromise> entry picks the adapter whose single parameter has type T.
            if (type == typeof(System.Func<float, RSG.IPromise>)) {
                return new System.Func<float, RSG.IPromise>(__Gen_Delegate_Imp18);
            }
            if (type == typeof(System.Func<UnityEngine.Color, RSG.IPromise>)) {
                return new System.Func<UnityEngine.Color, RSG.IPromise>(__Gen_Delegate_Imp19);
            }
            if (type == typeof(System.Func<UnityEngine.Texture2D, RSG.IPromise>)) {
                return new System.Func<UnityEngine.Texture2D, RSG.IPromise>(__Gen_Delegate_Imp20);
            }
            if (type == typeof(System.Func<UnityEngine.AssetBundle, RSG.IPromise>)) {
                return new System.Func<UnityEngine.AssetBundle, RSG.IPromise>(__Gen_Delegate_Imp21);
            }
            if (type == typeof(System.Func<UnityEngine.AudioClip, RSG.IPromise>)) {
                return new System.Func<UnityEngine.AudioClip, RSG.IPromise>(__Gen_Delegate_Imp22);
            }
            if (type == typeof(System.Func<UnityEngine.GameObject, RSG.IPromise>)) {
                return new System.Func<UnityEngine.GameObject, RSG.IPromise>(__Gen_Delegate_Imp23);
            }
            if (type == typeof(System.Action<UnityEngine.WWW>)) {
                return new System.Action<UnityEngine.WWW>(__Gen_Delegate_Imp24);
            }
            if (type == typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>)) {
                return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(__Gen_Delegate_Imp25);
            }
            if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)) {
                return new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(__Gen_Delegate_Imp25);
            }
            // The DOGetter entries map to the zero-argument, one-result adapters, while the
            // DOSetter entries map to one-argument void adapters.
            if (type == typeof(DG.Tweening.Core.DOGetter<float>)) {
                return new DG.Tweening.Core.DOGetter<float>(__Gen_Delegate_Imp26);
            }
            if (type == typeof(DG.Tweening.Core.DOGetter<int>)) {
                return new DG.Tweening.Core.DOGetter<int>(__Gen_Delegate_Imp27);
            }
            if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>)) {
                return new DG.Tweening.Core.DOGetter<UnityEngine.Color>(__Gen_Delegate_Imp28);
            }
            if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)) {
                return new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(__Gen_Delegate_Imp29);
            }
            if (type == typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)) {
                return new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(__Gen_Delegate_Imp30);
            }
            if (type == typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>)) {
                return new DG.Tweening.Core.DOSetter<UnityEngine.Color>(__Gen_Delegate_Imp31);
            }
            // LBCaptureHelper.EventAppendWatermarkOver takes a Texture2D and returns nothing,
            // which is why it uses Imp32 rather than the IPromise-returning Imp20.
            if (type == typeof(global::LBCaptureHelper.EventAppendWatermarkOver)) {
                return new global::LBCaptureHelper.EventAppendWatermarkOver(__Gen_Delegate_Imp32);
            }
            if (type == typeof(TORVILOR.LBNative.RewardVideoCallbackDelegate)) {
                return new TORVILOR.LBNative.RewardVideoCallbackDelegate(__Gen_Delegate_Imp33);
            }
            // The LuaTable entries that follow map to Imp34 through Imp38, each taking the table
            // as the first Lua argument.
            if (type == typeof(System.Action<LuaTable>)) {
                return new System.Action<LuaTable>(__Gen_Delegate_Imp34);
            }
            if (type == typeof(System.Action<LuaTable, UnityEngine.Collider2D>)) {
                return new System.Action<LuaTable, UnityEngine.Collider2D>(__Gen_Delegate_Imp35);
            }
            if (type == typeof(System.Action<LuaTable, UnityEngine.Collider>)) {
                return new System.Action<LuaTable, UnityEngine.Collider>(__Gen_Delegate_Imp36);
            }
            if (type == typeof(System.Action<LuaTable, UnityEngine.Collision2D>)) {
                return new System.Action<LuaTable, UnityEngine.Collision2D>(__Gen_Delegate_Imp37);
            }
            if (type == typeof(System.Action<LuaTable, UnityEngine.Collision>)) {
                return new System.Action<LuaTable, UnityEngine.Collision>(__Gen_Delegate_Imp38);
            }
            if (type == typeof(System.Action<AssetBundleBrowser.AssetBundlePacker.GameDownloader>)) {
                return new System.Action<AssetBundleBrowser.AssetBundlePacker.GameDownloader>(__Gen_Delegate_Imp39);
            }
            if (type == typeof(global::WJApplication.OnMoreGameEventCallback)) {
                return new global::WJApplication.OnMoreGameEventCallback(__Gen_Delegate_Imp40);
            }
            // The background and foreground callback types share Imp41, since both take nothing
            // and return Event.
            if (type == typeof(global::WJApplication.OnApplicationDidEnterBackground)) {
                return new global::WJApplication.OnApplicationDidEnterBackground(__Gen_Delegate_Imp41);
            }
            if (type == typeof(global::WJApplication.OnApplicationWillEnterForeground)) {
                return new global::WJApplication.OnApplicationWillEnterForeground(__Gen_Delegate_Imp41);
            }
            
            // Any type not listed gets null instead of an exception.
            return null;
        }

    }
}
