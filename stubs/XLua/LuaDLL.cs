// Stand-in for the xLua runtime (XLua.LuaDLL.Lua): xLua's API names over the real Lua 5.3 C API of Debian's liblua5.3.so.0.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua.LuaDLL
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        const string DLL = "liblua5.3.so.0";
        public const int LUA_REGISTRYINDEX = -1001000;
        public const int LUA_MULTRET = -1;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_RIDX_GLOBALS = 2;

        // Messages recorded by luaL_error, per state, until the trampoline picks them up.
        static readonly Dictionary<IntPtr, string> pendingErrors = new Dictionary<IntPtr, string>();

        [DllImport(DLL)] public static extern IntPtr luaL_newstate();
        [DllImport(DLL)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(DLL)] public static extern void lua_close(IntPtr L);
        [DllImport(DLL)] public static extern int lua_gettop(IntPtr L);
        [DllImport(DLL)] public static extern void lua_settop(IntPtr L, int newTop);
        [DllImport(DLL)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(DLL)] public static extern int lua_checkstack(IntPtr L, int n);
        [DllImport(DLL, EntryPoint = "lua_type")] static extern int lua_type_raw(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(DLL)] public static extern void lua_pushnumber(IntPtr L, double number);
        [DllImport(DLL)] public static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(DLL, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_raw(IntPtr L, int b);
        [DllImport(DLL)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(DLL)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(DLL)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(DLL)] public static extern double lua_tonumberx(IntPtr L, int idx, IntPtr isnum);
        [DllImport(DLL)] public static extern long lua_tointegerx(IntPtr L, int idx, out int isnum);
        [DllImport(DLL)] public static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(DLL, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_raw(IntPtr L, int idx);
        [DllImport(DLL)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(DLL)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(DLL)] public static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(DLL)] public static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(DLL)] public static extern UIntPtr lua_rawlen(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(DLL)] public static extern IntPtr lua_newuserdata(IntPtr L, UIntPtr size);
        [DllImport(DLL)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(DLL)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(DLL)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(DLL)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(DLL)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(DLL)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr size, string name, string mode);
        [DllImport(DLL)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);

        public static int lua_upvalueindex(int i) { return LUA_REGISTRYINDEX - i; }
        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return lua_pcallk(L, nArgs, nResults, errfunc, IntPtr.Zero, IntPtr.Zero);
        }

        public static int luaL_loadbuffer(IntPtr L, string chunk, string chunkName)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(chunk);
            return luaL_loadbufferx(L, bytes, (UIntPtr)bytes.Length, chunkName, null);
        }

        // Pushes the error handler, then the function, both from registry refs; returns the handler's slot.
        public static int pcall_prepare(IntPtr L, int error_func_ref, int func_ref)
        {
            if (L == IntPtr.Zero) throw new InvalidOperationException("the LuaEnv has been disposed");
            lua_rawgeti(L, LUA_REGISTRYINDEX, error_func_ref);
            int errFunc = lua_gettop(L);
            lua_rawgeti(L, LUA_REGISTRYINDEX, func_ref);
            return errFunc;
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) { lua_pushnil(L); return; }
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            lua_pushlstring(L, bytes, (UIntPtr)bytes.Length);
        }

        public static void xlua_pushinteger(IntPtr L, int value) { lua_pushinteger(L, value); }
        public static void lua_pushint64(IntPtr L, long n) { lua_pushinteger(L, n); }
        public static void lua_pushboolean(IntPtr L, bool value) { lua_pushboolean_raw(L, value ? 1 : 0); }
        public static bool lua_toboolean(IntPtr L, int index) { return lua_toboolean_raw(L, index) != 0; }
        public static double lua_tonumber(IntPtr L, int index) { return lua_tonumberx(L, index, IntPtr.Zero); }

        // Integers as they are; floats truncated toward zero (Lua 5.3 itself would give 0 for 10.5).
        public static long lua_toint64(IntPtr L, int index)
        {
            long v = lua_tointegerx(L, index, out int isnum);
            return isnum != 0 ? v : (long)lua_tonumber(L, index);
        }

        public static int xlua_tointeger(IntPtr L, int index) { return (int)lua_toint64(L, index); }

        public static string lua_tostring(IntPtr L, int index)
        {
            IntPtr p = lua_tolstring(L, index, out UIntPtr len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static byte[] lua_tobytes(IntPtr L, int index)
        {
            if (lua_type(L, index) != LuaTypes.LUA_TSTRING) return null;
            IntPtr p = lua_tolstring(L, index, out UIntPtr len);
            byte[] bytes = new byte[(int)len];
            Marshal.Copy(p, bytes, 0, bytes.Length);
            return bytes;
        }

        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)lua_type_raw(L, index); }
        public static bool lua_isnil(IntPtr L, int index) { return lua_type(L, index) == LuaTypes.LUA_TNIL; }

        public static bool xlua_is_eq_str(IntPtr L, int index, string str)
        {
            return lua_type(L, index) == LuaTypes.LUA_TSTRING && lua_tostring(L, index) == str;
        }

        // Never raises: records the message; the trampoline turns it into a Lua error after the C# function returns.
        public static int luaL_error(IntPtr L, string message)
        {
            pendingErrors[L] = message;
            return 0;
        }

        internal static string TakeError(IntPtr L)
        {
            if (!pendingErrors.TryGetValue(L, out string msg)) return null;
            pendingErrors.Remove(L);
            return msg;
        }
    }
}
