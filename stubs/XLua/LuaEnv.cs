// Stand-in for the xLua runtime (XLua.LuaEnv): one Lua 5.3 state with the CS table, print and the project's translator.
using System;
using System.Runtime.CompilerServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        public IntPtr rawL;
        public ObjectTranslator translator;
        internal int errorFuncRef;
        LuaTable global;

        public LuaEnv()
        {
            rawL = LuaAPI.luaL_newstate();
            if (rawL == IntPtr.Zero) throw new LuaException("cannot create a Lua state");
            LuaAPI.luaL_openlibs(rawL);
            translator = new ObjectTranslatorExtensions(this, rawL);
            ObjectTranslatorPool.Instance.Add(rawL, translator);
            translator.Init(rawL);
            errorFuncRef = translator.errorFuncRef;
            RuntimeHelpers.RunClassConstructor(typeof(InternalGlobalsExtensions).TypeHandle);
        }

        public LuaTable Global
        {
            get
            {
                if (global == null)
                {
                    LuaAPI.lua_rawgeti(rawL, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_GLOBALS);
                    global = new LuaTable(LuaAPI.luaL_ref(rawL, LuaAPI.LUA_REGISTRYINDEX), this);
                }
                return global;
            }
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            IntPtr L = rawL;
            if (L == IntPtr.Zero) throw new InvalidOperationException("the LuaEnv has been disposed");
            int top = LuaAPI.lua_gettop(L);
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, errorFuncRef);
            int errFunc = top + 1;
            if (LuaAPI.luaL_loadbuffer(L, chunk, chunkName) != 0) Fail(L, top);
            if (LuaAPI.lua_pcall(L, 0, LuaAPI.LUA_MULTRET, errFunc) != 0) Fail(L, top);
            // A chunk that returns nothing gives an empty array here, whereas xLua's DoString
            // returns null in that case.
            object[] results = new object[LuaAPI.lua_gettop(L) - errFunc];
            for (int i = 0; i < results.Length; i++)
                results[i] = translator.GetObject(L, errFunc + 1 + i, typeof(object));
            LuaAPI.lua_settop(L, top);
            return results;
        }

        static void Fail(IntPtr L, int top)
        {
            string message = LuaAPI.lua_tostring(L, -1);
            LuaAPI.lua_settop(L, top);
            throw new LuaException(message);
        }

        public void Dispose()
        {
            // This closes the state even while C# delegates still hold Lua functions, whereas
            // xLua's Dispose throws in that case.
            if (rawL == IntPtr.Zero) return;
            IntPtr L = rawL;
            LuaAPI.lua_close(L); // runs the userdata finalizers, which still need the pool entry
            ObjectTranslatorPool.Instance.Remove(L);
            LuaAPI.TakeError(L);
            rawL = IntPtr.Zero;
        }
    }
}
