// Stand-in for the xLua runtime (XLua.DelegateBridge): one Lua function held by registry ref, called from C# delegates.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class DelegateBridge
    {
        public static bool Gen_Flag = false;

        protected LuaEnv luaEnv;
        protected int luaReference;
        protected int errorFuncRef;

        public DelegateBridge(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
            errorFuncRef = luaenv.errorFuncRef;
        }

        // On a Lua error: reads the message, cuts the stack back below the handler and throws.
        public void PCall(IntPtr L, int nArgs, int nResults, int errFunc)
        {
            if (LuaAPI.lua_pcall(L, nArgs, nResults, errFunc) != 0)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                LuaAPI.lua_settop(L, errFunc - 1);
                throw new LuaException(message);
            }
        }

        public virtual Delegate GetDelegateByType(Type type)
        {
            return null;
        }
    }
}
