// Stand-in for the xLua runtime (XLua.InternalGlobals): extension methods callable as members, and array access hooks.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace XLua
{
    public class InternalGlobals
    {
        public delegate bool TryArrayGet(Type type, IntPtr L, ObjectTranslator translator, object obj, int index);
        public delegate bool TryArraySet(Type type, IntPtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx);

        public static Dictionary<Type, IEnumerable<MethodInfo>> extensionMethodMap = new Dictionary<Type, IEnumerable<MethodInfo>>();
        public static TryArrayGet genTryArrayGetPtr;
        public static TryArraySet genTryArraySetPtr;
    }
}
