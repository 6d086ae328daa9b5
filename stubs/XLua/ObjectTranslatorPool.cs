// Stand-in for the xLua runtime (XLua.ObjectTranslatorPool): finds the translator of a Lua state (or of one of its threads).
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static ObjectTranslatorPool Instance { get; } = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        public void Add(IntPtr L, ObjectTranslator translator) { translators[L] = translator; }
        public void Remove(IntPtr L) { translators.Remove(L); }

        public ObjectTranslator Find(IntPtr L)
        {
            if (translators.TryGetValue(L, out ObjectTranslator translator)) return translator;
            // A coroutine has its own lua_State; its main thread is in the registry.
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, LuaAPI.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaAPI.lua_tothread(L, -1);
            LuaAPI.lua_pop(L, 1);
            translators.TryGetValue(main, out translator);
            return translator;
        }
    }
}
