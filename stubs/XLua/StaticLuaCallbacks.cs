// Stand-in for the xLua runtime (XLua.StaticLuaCallbacks): the one native trampoline and the runtime's own Lua callbacks.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class StaticLuaCallbacks
    {
        static readonly List<lua_CSFunction> functions = new List<lua_CSFunction>();
        static readonly Dictionary<lua_CSFunction, int> functionIds = new Dictionary<lua_CSFunction, int>();
        static readonly lua_CSFunction trampoline = Trampoline;
        static readonly IntPtr trampolinePtr = Marshal.GetFunctionPointerForDelegate(trampoline);

        // Pushes a C closure of the trampoline whose upvalue is the index of func.
        internal static void PushRaw(IntPtr L, lua_CSFunction func)
        {
            if (!functionIds.TryGetValue(func, out int id))
            {
                id = functions.Count;
                functions.Add(func);
                functionIds[func] = id;
            }
            LuaAPI.lua_pushinteger(L, id);
            LuaAPI.lua_pushcclosure(L, trampolinePtr, 1);
        }

        // Returns (true, results...) or (false, message); never raises a Lua error across C# frames.
        static int Trampoline(IntPtr L)
        {
            string outer = LuaAPI.TakeError(L);
            string error = null;
            int n = 0;
            try
            {
                lua_CSFunction func = functions[(int)LuaAPI.lua_tointegerx(L, LuaAPI.lua_upvalueindex(1), out int _)];
                n = func(L);
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                error = e is LuaException ? e.Message : "c# exception:" + e;
            }
            string recorded = LuaAPI.TakeError(L);
            if (error == null) error = recorded;
            if (outer != null) LuaAPI.luaL_error(L, outer);
            LuaAPI.lua_checkstack(L, 2);
            if (error != null)
            {
                LuaAPI.lua_pushboolean(L, false);
                LuaAPI.lua_pushstring(L, error);
                return 2;
            }
            n = Math.Max(0, Math.Min(n, LuaAPI.lua_gettop(L)));
            LuaAPI.lua_pushboolean(L, true);
            LuaAPI.lua_rotate(L, -(n + 1), 1);
            return n + 1;
        }

        internal static int Print(IntPtr L)
        {
            // This stub writes only the joined text to the console; xLua's print sends it to
            // Unity's Debug.Log with a "LUA: " prefix.
            Console.Out.WriteLine(LuaAPI.lua_tostring(L, 1));
            return 0;
        }

        // CS namespace lookup: a class table for a type name, true for a namespace, nothing otherwise.
        internal static int Resolve(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            string name = LuaAPI.lua_tostring(L, 1);
            Type type = translator.FindType(name);
            if (type != null)
            {
                translator.PushClassTable(L, type);
                return 1;
            }
            if (!translator.IsNamespace(name)) return 0;
            LuaAPI.lua_pushboolean(L, true);
            return 1;
        }

        internal static int Gc(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            if (translator != null) translator.Collect(L, 1);
            return 0;
        }

        internal static int ToString(IntPtr L)
        {
            object obj = ObjectTranslatorPool.Instance.Find(L).FastGetCSObj(L, 1);
            // This stub gives just obj.ToString(), or "null" when no object is found; xLua's
            // __tostring appends ": " and the object's hash code, and reports a missing object
            // with a different message.
            LuaAPI.lua_pushstring(L, obj == null ? "null" : obj.ToString());
            return 1;
        }

        // obj[key] when the metatable has no such member: array element, then extension method, else an error.
        internal static int IndexFallback(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object obj = translator.FastGetCSObj(L, 1);
            if (obj is Array array && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
            {
                int index = LuaAPI.xlua_tointeger(L, 2);
                InternalGlobals.TryArrayGet tryGet = InternalGlobals.genTryArrayGetPtr;
                if (tryGet != null && tryGet(array.GetType(), L, translator, array, index)) return 1;
                translator.PushAny(L, array.GetValue(index));
                return 1;
            }
            string key = LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : null;
            if (obj != null && key != null && translator.PushExtensionMethod(L, obj.GetType(), key)) return 1;
            return LuaAPI.luaL_error(L, NoMember(L, obj));
        }

        internal static int NewIndexFallback(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            object obj = translator.FastGetCSObj(L, 1);
            if (obj is Array array && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
            {
                int index = LuaAPI.xlua_tointeger(L, 2);
                InternalGlobals.TryArraySet trySet = InternalGlobals.genTryArraySetPtr;
                if (trySet != null && trySet(array.GetType(), L, translator, array, index, 3)) return 0;
                array.SetValue(translator.GetObject(L, 3, array.GetType().GetElementType()), index);
                return 0;
            }
            return LuaAPI.luaL_error(L, NoMember(L, obj));
        }

        static string NoMember(IntPtr L, object obj)
        {
            string key = LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING ? LuaAPI.lua_tostring(L, 2) : LuaAPI.lua_type(L, 2).ToString();
            return (obj == null ? "object" : obj.GetType().FullName) + " has no member '" + key + "'";
        }

        // Calls the first extension method whose parameter count (receiver at slot 1) and types fit the Lua arguments.
        internal static lua_CSFunction ExtensionCaller(MethodInfo[] methods, string name)
        {
            return L =>
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int n = LuaAPI.lua_gettop(L);
                foreach (MethodInfo method in methods)
                {
                    ParameterInfo[] ps = method.GetParameters();
                    if (ps.Length != n) continue;
                    bool fits = true;
                    for (int i = 0; i < n && fits; i++) fits = translator.IsAssignable(L, i + 1, ps[i].ParameterType);
                    if (!fits) continue;
                    object[] args = new object[n];
                    for (int i = 0; i < n; i++) args[i] = translator.GetObject(L, i + 1, ps[i].ParameterType);
                    object result = method.Invoke(null, args);
                    if (method.ReturnType == typeof(void)) return 0;
                    translator.PushAny(L, result);
                    return 1;
                }
                return LuaAPI.luaL_error(L, "invalid arguments to " + name + "!");
            };
        }
    }
}
