// Stand-in for the xLua runtime (XLua.ObjectTranslator): C# objects and values <-> Lua values for one Lua state.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        const int UserdataMagic = 0x58434F42; // userdata layout: [int magic][int object id]
        const int REG = LuaAPI.LUA_REGISTRYINDEX;

        // Runtime-side Lua helpers, loaded once per state.
        const string HelperChunk = @"
local write, resolve = ...
local error, select, setmetatable, rawget, rawset, tostring, type, concat = error, select, setmetatable, rawget, rawset, tostring, type, table.concat
local function check(ok, ...)
  if ok then return ... end
  error((...), 0)
end
local H = {}
function H.wrap(cf) return function(...) return check(cf(...)) end end
function H.index(methods, getters, base, fallback)
  return function(obj, k)
    local v = methods[k]
    if v ~= nil then return v end
    v = getters[k]
    if v ~= nil then return v(obj) end
    if base then return base(obj, k) end
    return fallback(obj, k)
  end
end
function H.newindex(setters, base, fallback)
  return function(obj, k, v)
    local s = setters[k]
    if s ~= nil then s(obj, v) return end
    if base then return base(obj, k, v) end
    return fallback(obj, k, v)
  end
end
write, resolve = H.wrap(write), H.wrap(resolve)
local function ns(prefix)
  return setmetatable({}, {__index = function(t, k)
    if type(k) ~= 'string' then return nil end
    local full = prefix and prefix .. '.' .. k or k
    local v = resolve(full)
    if v == true then v = ns(full) end
    if v ~= nil then rawset(t, k, v) end
    return v
  end})
end
CS = ns(nil)
function H.setclass(path, cls)
  local t, prefix = CS, nil
  for part, dot in path:gmatch('([^%.]+)(%.?)') do
    prefix = prefix and prefix .. '.' .. part or part
    if dot == '' then rawset(t, part, cls) return end
    local n = rawget(t, part)
    if n == nil then n = ns(prefix) rawset(t, part, n) end
    t = n
  end
end
function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end
function H.errhandler(m) return tostring(m) end
H.cache = setmetatable({}, {__mode = 'v'})
print = function(...)
  local n = select('#', ...)
  local t = {...}
  for i = 1, n do t[i] = tostring(t[i]) end
  write(concat(t, '\t', 1, n))
end
return H";

        internal readonly LuaEnv luaEnv;
        internal readonly Dictionary<Type, int> typeMetaRefs = new Dictionary<Type, int>();
        internal readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        internal int errorFuncRef, wrapRef, indexRef, newindexRef, setclassRef, getRef, setRef;
        internal int fallbackIndexRef, fallbackNewIndexRef, gcRef, tostringRef;
        int helpersRef, cacheRef;

        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        int nextId = 1;
        readonly Dictionary<Type, Action<IntPtr>> wrapLoaders = new Dictionary<Type, Action<IntPtr>>();
        readonly HashSet<Type> loadedWraps = new HashSet<Type>();
        readonly Dictionary<IntPtr, DelegateBridge> bridges = new Dictionary<IntPtr, DelegateBridge>();
        readonly Dictionary<(Type, string), int> extensionRefs = new Dictionary<(Type, string), int>();
        HashSet<string> namespaces;

        /// <summary>
        /// The state argument is ignored here, and the helper chunk, object cache and callback
        /// references are all set up later by Init; xLua's constructor uses the state itself and
        /// creates the weak-valued object cache there.
        /// </summary>
        public ObjectTranslator(LuaEnv env, IntPtr L)
        {
            luaEnv = env;
        }

        // Registers the wrap loader (a wrap's __Register) run the first time the type is needed.
        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            wrapLoaders[type] = loader;
        }

        internal void Init(IntPtr L)
        {
            if (LuaAPI.luaL_loadbuffer(L, HelperChunk, "=xlua_runtime") != 0)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            StaticLuaCallbacks.PushRaw(L, StaticLuaCallbacks.Print);
            StaticLuaCallbacks.PushRaw(L, StaticLuaCallbacks.Resolve);
            Call(L, 2, 1);
            helpersRef = LuaAPI.luaL_ref(L, REG);
            wrapRef = HelperRef(L, "wrap");
            indexRef = HelperRef(L, "index");
            newindexRef = HelperRef(L, "newindex");
            setclassRef = HelperRef(L, "setclass");
            getRef = HelperRef(L, "get");
            setRef = HelperRef(L, "set");
            errorFuncRef = HelperRef(L, "errhandler");
            cacheRef = HelperRef(L, "cache");
            fallbackIndexRef = FunctionRef(L, StaticLuaCallbacks.IndexFallback);
            fallbackNewIndexRef = FunctionRef(L, StaticLuaCallbacks.NewIndexFallback);
            gcRef = FunctionRef(L, StaticLuaCallbacks.Gc);
            tostringRef = FunctionRef(L, StaticLuaCallbacks.ToString);
        }

        int HelperRef(IntPtr L, string name)
        {
            LuaAPI.lua_rawgeti(L, REG, helpersRef);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_rawget(L, -2);
            int reference = LuaAPI.luaL_ref(L, REG);
            LuaAPI.lua_pop(L, 1);
            return reference;
        }

        int FunctionRef(IntPtr L, lua_CSFunction func)
        {
            PushCSFunction(L, func);
            return LuaAPI.luaL_ref(L, REG);
        }

        internal void PushHelper(IntPtr L, int reference)
        {
            LuaAPI.lua_rawgeti(L, REG, reference);
        }

        // Protected call of a runtime helper; a failure becomes a LuaException.
        internal void Call(IntPtr L, int nArgs, int nResults)
        {
            if (LuaAPI.lua_pcall(L, nArgs, nResults, 0) != 0)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_pop(L, 1);
                throw new LuaException(message);
            }
        }

        // A C# function as a Lua function: the trampoline closure inside the Lua-side wrapper that raises its errors.
        internal void PushCSFunction(IntPtr L, lua_CSFunction func)
        {
            LuaAPI.lua_rawgeti(L, REG, wrapRef);
            StaticLuaCallbacks.PushRaw(L, func);
            Call(L, 1, 1);
        }

        internal void PushTypeMetatable(IntPtr L, Type type)
        {
            if (!typeMetaRefs.ContainsKey(type))
            {
                LoadWrap(L, type);
                if (!typeMetaRefs.ContainsKey(type))
                {
                    Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                    Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
                }
            }
            LuaAPI.lua_rawgeti(L, REG, typeMetaRefs[type]);
        }

        void LoadWrap(IntPtr L, Type type)
        {
            if (wrapLoaders.TryGetValue(type, out Action<IntPtr> loader) && loadedWraps.Add(type)) loader(L);
        }

        // Pushes __index and __newindex of the nearest base type that has a wrap (nil, nil when none).
        internal void PushBaseIndexers(IntPtr L, Type type, Type baseType)
        {
            for (Type b = baseType ?? type.BaseType; b != null; b = b.BaseType)
            {
                if (!typeMetaRefs.ContainsKey(b) && !wrapLoaders.ContainsKey(b)) continue;
                PushTypeMetatable(L, b);
                LuaAPI.lua_pushstring(L, "__index");
                LuaAPI.lua_rawget(L, -2);
                LuaAPI.lua_pushstring(L, "__newindex");
                LuaAPI.lua_rawget(L, -3);
                LuaAPI.lua_rotate(L, -3, -1);
                LuaAPI.lua_pop(L, 1);
                return;
            }
            LuaAPI.lua_pushnil(L);
            LuaAPI.lua_pushnil(L);
        }

        internal void PushClassTable(IntPtr L, Type type)
        {
            if (!classRefs.ContainsKey(type))
            {
                LoadWrap(L, type);
                if (!classRefs.ContainsKey(type))
                {
                    Utils.BeginClassRegister(type, L, null, 0, 0, 0);
                    Utils.EndClassRegister(type, L, this);
                }
            }
            LuaAPI.lua_rawgeti(L, REG, classRefs[type]);
        }

        internal Type FindType(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name, false);
                if (type != null) return type;
            }
            return null;
        }

        internal bool IsNamespace(string name)
        {
            if (namespaces == null)
            {
                namespaces = new HashSet<string>();
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type type in types)
                    {
                        string ns = type == null ? null : type.Namespace;
                        while (ns != null && namespaces.Add(ns))
                        {
                            int dot = ns.LastIndexOf('.');
                            ns = dot < 0 ? null : ns.Substring(0, dot);
                        }
                    }
                }
            }
            return namespaces.Contains(name);
        }

        // Extension methods named name for type, its base types and interfaces; pushes a Lua function calling them.
        internal bool PushExtensionMethod(IntPtr L, Type type, string name)
        {
            if (!extensionRefs.TryGetValue((type, name), out int reference))
            {
                List<MethodInfo> found = new List<MethodInfo>();
                Dictionary<Type, IEnumerable<MethodInfo>> map = InternalGlobals.extensionMethodMap;
                List<Type> keys = new List<Type>();
                for (Type t = type; t != null; t = t.BaseType) keys.Add(t);
                keys.AddRange(type.GetInterfaces());
                foreach (Type key in keys)
                {
                    if (map == null || !map.TryGetValue(key, out IEnumerable<MethodInfo> methods) || methods == null) continue;
                    foreach (MethodInfo method in methods)
                        if (method.Name == name && !found.Contains(method)) found.Add(method);
                }
                if (found.Count > 0)
                {
                    PushCSFunction(L, StaticLuaCallbacks.ExtensionCaller(found.ToArray(), name));
                    reference = LuaAPI.luaL_ref(L, REG);
                }
                extensionRefs[(type, name)] = reference;
            }
            if (reference == 0) return false;
            LuaAPI.lua_rawgeti(L, REG, reference);
            return true;
        }

        // null -> nil; strings, bools, numbers, enums -> Lua values; LuaTable -> its table; anything else -> userdata.
        public virtual void Push(IntPtr L, object o)
        {
            if (o == null) { LuaAPI.lua_pushnil(L); return; }
            switch (o)
            {
                case string s: LuaAPI.lua_pushstring(L, s); return;
                case bool b: LuaAPI.lua_pushboolean(L, b); return;
                case LuaTable table: table.Push(L); return;
                // Enums reach Lua here as plain integers, unlike xLua, which pushes an enum value
                // as userdata with the enum type's metatable.
                case Enum _: LuaAPI.lua_pushinteger(L, Convert.ToInt64(o)); return;
                case float _: case double _: case decimal _: LuaAPI.lua_pushnumber(L, Convert.ToDouble(o)); return;
                case IntPtr p: LuaAPI.lua_pushlightuserdata(L, p); return;
            }
            if (IsNumeric(o.GetType())) { LuaAPI.lua_pushinteger(L, Convert.ToInt64(o)); return; }
            PushObject(L, o);
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(L, o);
        }

        // A full userdata holding the object's id; reference types reuse their live userdata.
        void PushObject(IntPtr L, object o)
        {
            bool byReference = !o.GetType().IsValueType;
            if (byReference && objectIds.TryGetValue(o, out int id))
            {
                LuaAPI.lua_rawgeti(L, REG, cacheRef);
                if (LuaAPI.lua_rawgeti(L, -1, id) != (int)LuaTypes.LUA_TNIL)
                {
                    LuaAPI.lua_rotate(L, -2, 1);
                    LuaAPI.lua_pop(L, 1);
                    return;
                }
                LuaAPI.lua_pop(L, 2);
            }
            id = nextId++;
            objects[id] = o;
            if (byReference) objectIds[o] = id;
            IntPtr block = LuaAPI.lua_newuserdata(L, (UIntPtr)8);
            Marshal.WriteInt32(block, UserdataMagic);
            Marshal.WriteInt32(block, 4, id);
            PushTypeMetatable(L, o.GetType());
            LuaAPI.lua_setmetatable(L, -2);
            if (byReference)
            {
                LuaAPI.lua_rawgeti(L, REG, cacheRef);
                LuaAPI.lua_pushvalue(L, -2);
                LuaAPI.lua_rawseti(L, -2, id);
                LuaAPI.lua_pop(L, 1);
            }
        }

        int GetObjectId(IntPtr L, int index)
        {
            if (LuaAPI.lua_type(L, index) != LuaTypes.LUA_TUSERDATA || (ulong)LuaAPI.lua_rawlen(L, index) != 8) return 0;
            IntPtr block = LuaAPI.lua_touserdata(L, index);
            return Marshal.ReadInt32(block) == UserdataMagic ? Marshal.ReadInt32(block, 4) : 0;
        }

        internal void Collect(IntPtr L, int index)
        {
            int id = GetObjectId(L, index);
            if (!objects.TryGetValue(id, out object o)) return;
            objects.Remove(id);
            if (objectIds.TryGetValue(o, out int current) && current == id) objectIds.Remove(o);
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            objects.TryGetValue(GetObjectId(L, index), out object o);
            return o;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TNUMBER:
                    if (t.IsEnum) return Enum.ToObject(t, LuaAPI.lua_toint64(L, index));
                    if (t == typeof(string)) return LuaAPI.lua_tostring(L, index);
                    if (t == typeof(float) || t == typeof(double) || t == typeof(decimal))
                        return Convert.ChangeType(LuaAPI.lua_tonumber(L, index), t);
                    if (IsNumeric(t)) return Convert.ChangeType(LuaAPI.lua_toint64(L, index), t);
                    if (LuaAPI.lua_isinteger(L, index) != 0) return LuaAPI.lua_toint64(L, index);
                    return LuaAPI.lua_tonumber(L, index);
                case LuaTypes.LUA_TSTRING:
                    return t == typeof(byte[]) ? (object)LuaAPI.lua_tobytes(L, index) : LuaAPI.lua_tostring(L, index);
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaAPI.lua_toboolean(L, index);
                case LuaTypes.LUA_TUSERDATA:
                    return FastGetCSObj(L, index);
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return LuaAPI.lua_touserdata(L, index);
                case LuaTypes.LUA_TTABLE:
                    if (t.IsAssignableFrom(typeof(LuaTable)))
                    {
                        LuaAPI.lua_pushvalue(L, index);
                        return new LuaTable(LuaAPI.luaL_ref(L, REG), luaEnv);
                    }
                    if (IsStruct(t)) return TableToStruct(L, index, t);
                    // For a table, this stub gives null for every target type except LuaTable (or
                    // a base of it) and structs; xLua also converts tables to arrays, lists,
                    // dictionaries, classes and interfaces.
                    return null;
                case LuaTypes.LUA_TFUNCTION:
                    return typeof(Delegate).IsAssignableFrom(t) ? CreateDelegate(L, index, t) : null;
                default:
                    return null;
            }
        }

        // A Lua table whose string keys name public fields of the struct, e.g. {x=1,y=2}.
        object TableToStruct(IntPtr L, int index, Type type)
        {
            int table = LuaAPI.lua_absindex(L, index);
            object value = Activator.CreateInstance(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                LuaAPI.lua_pushstring(L, field.Name);
                if (LuaAPI.lua_rawget(L, table) != (int)LuaTypes.LUA_TNIL)
                    field.SetValue(value, GetObject(L, -1, field.FieldType));
                LuaAPI.lua_pop(L, 1);
            }
            return value;
        }

        public void Get<T>(IntPtr L, int index, out T v)
        {
            object o = GetObject(L, index, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            switch (LuaAPI.lua_type(L, index))
            {
                case LuaTypes.LUA_TFUNCTION: return CreateDelegate(L, index, typeof(T)) as T;
                case LuaTypes.LUA_TUSERDATA: return FastGetCSObj(L, index) as T;
                default: return null;
            }
        }

        // One DelegateBridgeExtensions per Lua function, so the same function gives equal delegates (for event -=).
        Delegate CreateDelegate(IntPtr L, int index, Type type)
        {
            IntPtr key = LuaAPI.lua_topointer(L, index);
            if (!bridges.TryGetValue(key, out DelegateBridge bridge))
            {
                LuaAPI.lua_pushvalue(L, index);
                bridge = new DelegateBridgeExtensions(LuaAPI.luaL_ref(L, REG), luaEnv);
                bridges[key] = bridge;
            }
            return bridge.GetDelegateByType(type);
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return IsAssignable(L, index, typeof(T));
        }

        internal bool IsAssignable(IntPtr L, int index, Type type)
        {
            LuaTypes luaType = LuaAPI.lua_type(L, index);
            Type underlying = Nullable.GetUnderlyingType(type);
            if (luaType == LuaTypes.LUA_TNIL || luaType == LuaTypes.LUA_TNONE) return !type.IsValueType || underlying != null;
            Type t = underlying ?? type;
            if (t == typeof(object)) return true;
            switch (luaType)
            {
                case LuaTypes.LUA_TNUMBER: return IsNumeric(t) || t.IsEnum;
                case LuaTypes.LUA_TSTRING: return t == typeof(string) || t == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool);
                case LuaTypes.LUA_TTABLE: return t.IsAssignableFrom(typeof(LuaTable)) || IsStruct(t);
                case LuaTypes.LUA_TFUNCTION: return typeof(Delegate).IsAssignableFrom(t);
                case LuaTypes.LUA_TUSERDATA: return t.IsInstanceOfType(FastGetCSObj(L, index));
                case LuaTypes.LUA_TLIGHTUSERDATA: return t == typeof(IntPtr);
                default: return false;
            }
        }

        static bool IsNumeric(Type t)
        {
            return (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr)) || t == typeof(decimal);
        }

        static bool IsStruct(Type t)
        {
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t != typeof(decimal);
        }
    }
}
