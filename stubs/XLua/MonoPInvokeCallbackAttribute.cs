// Stand-in for the xLua runtime (XLua.MonoPInvokeCallbackAttribute): marks C# functions handed to Lua; no effect here.
using System;

namespace XLua
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}
