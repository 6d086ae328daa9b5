// Stand-in for the xLua runtime (XLua.Utils): the registration calls used by generated wraps.
using System;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        // Pushes the type's metatable, then a method, a getter and a setter table.
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            LuaAPI.lua_createtable(L, 0, meta_count + 4);
            LuaAPI.lua_createtable(L, 0, method_count);
            LuaAPI.lua_createtable(L, 0, getter_count);
            LuaAPI.lua_createtable(L, 0, setter_count);
        }

        // Stores func (through the trampoline and its Lua-side wrapper) under name in the table at idx.
        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            int table = LuaAPI.lua_absindex(L, idx);
            LuaAPI.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, func);
            LuaAPI.lua_rawset(L, table);
        }

        // __index: method, getter(obj), nearest wrapped base type, extension-method fallback. __newindex: setter(obj, v).
        // The indexer arguments are accepted for signature compatibility; arrays are handled by the fallback.
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer,
            lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            int top = LuaAPI.lua_gettop(L);
            int meta = top - 3;
            translator.PushBaseIndexers(L, type, base_type); // top+1: base __index, top+2: base __newindex

            translator.PushHelper(L, translator.indexRef);
            LuaAPI.lua_pushvalue(L, meta + 1);
            LuaAPI.lua_pushvalue(L, meta + 2);
            LuaAPI.lua_pushvalue(L, top + 1);
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, translator.fallbackIndexRef);
            translator.Call(L, 4, 1);
            SetField(L, meta, "__index");

            translator.PushHelper(L, translator.newindexRef);
            LuaAPI.lua_pushvalue(L, meta + 3);
            LuaAPI.lua_pushvalue(L, top + 2);
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, translator.fallbackNewIndexRef);
            translator.Call(L, 3, 1);
            SetField(L, meta, "__newindex");

            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, translator.gcRef);
            SetField(L, meta, "__gc");
            LuaAPI.lua_rawgeti(L, LuaAPI.LUA_REGISTRYINDEX, translator.tostringRef);
            SetField(L, meta, "__tostring");

            LuaAPI.lua_pushvalue(L, meta);
            translator.typeMetaRefs[type] = LuaAPI.luaL_ref(L, LuaAPI.LUA_REGISTRYINDEX);
            LuaAPI.lua_settop(L, top - 4);
        }

        // Pushes a class table; calling it runs creator with the class table at slot 1, then the arguments.
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            LuaAPI.lua_createtable(L, 0, class_field_count);
            if (creator == null) return;
            LuaAPI.lua_createtable(L, 0, 1);
            LuaAPI.lua_pushstring(L, "__call");
            ObjectTranslatorPool.Instance.Find(L).PushCSFunction(L, creator);
            LuaAPI.lua_rawset(L, -3);
            LuaAPI.lua_setmetatable(L, -2);
        }

        // Stores the class table at CS.<Namespace>.<Type> and pops it.
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            LuaAPI.lua_pushvalue(L, -1);
            translator.classRefs[type] = LuaAPI.luaL_ref(L, LuaAPI.LUA_REGISTRYINDEX);
            translator.PushHelper(L, translator.setclassRef);
            LuaAPI.lua_pushstring(L, type.FullName.Replace('+', '.'));
            LuaAPI.lua_pushvalue(L, -3);
            translator.Call(L, 2, 0);
            LuaAPI.lua_pop(L, 1);
        }

        // t[name] = value on top (popped); t is an absolute index.
        static void SetField(IntPtr L, int table, string name)
        {
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_rotate(L, -2, 1);
            LuaAPI.lua_rawset(L, table);
        }
    }
}
