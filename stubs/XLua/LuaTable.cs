// Stand-in for the xLua runtime (XLua.LuaTable): a Lua table held by registry ref.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    /// <summary>
    /// This stub has no Dispose, so its registry reference is never released; xLua's LuaTable
    /// derives from LuaBase, which releases the reference on Dispose.
    /// </summary>
    public class LuaTable
    {
        internal int luaReference;
        internal readonly LuaEnv luaEnv;

        internal LuaTable(int reference, LuaEnv env)
        {
            luaReference = reference;
            luaEnv = env;
        }

        internal void Push(IntPtr L)
        {
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, luaReference);
        }

        // A Lua function comes back as a delegate of type T (through the delegate bridge); other values through GetObject.
        public T Get<T>(string key)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int top = LuaAPI.lua_gettop(L);
            try
            {
                translator.PushHelper(L, translator.getRef);
                Push(L);
                LuaAPI.lua_pushstring(L, key);
                translator.Call(L, 2, 1);
                object value = translator.GetObject(L, -1, typeof(T));
                return value == null ? default(T) : (T)value;
            }
            finally
            {
                LuaAPI.lua_settop(L, top);
            }
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int top = LuaAPI.lua_gettop(L);
            try
            {
                translator.PushHelper(L, translator.setRef);
                Push(L);
                translator.PushAny(L, key);
                translator.PushAny(L, value);
                translator.Call(L, 3, 0);
            }
            finally
            {
                LuaAPI.lua_settop(L, top);
            }
        }
    }
}
