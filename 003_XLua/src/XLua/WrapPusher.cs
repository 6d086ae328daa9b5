using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    /// <summary>
    /// The value-type pushers the wraps and delegate bridges call. Each pushes one Lua table whose
    /// keys are the struct's public fields ({x=,y=}, {x=,y=,z=}, {r=,g=,b=,a=}), the form the
    /// translator reads back as the same struct.
    /// </summary>
    public partial class ObjectTranslator
    {
        public void PushUnityEngineVector2(RealStatePtr L, UnityEngine.Vector2 val)
        {
            LuaAPI.lua_createtable(L, 0, 2);
            __PushField(L, "x", val.x);
            __PushField(L, "y", val.y);
        }

        public void PushUnityEngineVector3(RealStatePtr L, UnityEngine.Vector3 val)
        {
            LuaAPI.lua_createtable(L, 0, 3);
            __PushField(L, "x", val.x);
            __PushField(L, "y", val.y);
            __PushField(L, "z", val.z);
        }

        public void PushUnityEngineColor(RealStatePtr L, UnityEngine.Color val)
        {
            LuaAPI.lua_createtable(L, 0, 4);
            __PushField(L, "r", val.r);
            __PushField(L, "g", val.g);
            __PushField(L, "b", val.b);
            __PushField(L, "a", val.a);
        }

        // t[name] = value for the table on top of the stack.
        static void __PushField(RealStatePtr L, string name, float value)
        {
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushnumber(L, value);
            LuaAPI.lua_rawset(L, -3);
        }
    }

    /// <summary>
    /// Element access for arrays of the pushed value types (arr[i] in Lua, i from 0): the element
    /// goes out as the same table form and comes back from a table; false lets the runtime handle
    /// other arrays.
    /// </summary>
    public partial class StaticLuaCallbacks
    {
        internal static bool __tryArrayGet(Type type, RealStatePtr L, ObjectTranslator translator, object obj, int index)
        {
            if (type == typeof(UnityEngine.Vector2[]))
            {
                UnityEngine.Vector2[] array = obj as UnityEngine.Vector2[];
                translator.PushUnityEngineVector2(L, array[index]);
                return true;
            }
            else if (type == typeof(UnityEngine.Vector3[]))
            {
                UnityEngine.Vector3[] array = obj as UnityEngine.Vector3[];
                translator.PushUnityEngineVector3(L, array[index]);
                return true;
            }
            else if (type == typeof(UnityEngine.Color[]))
            {
                UnityEngine.Color[] array = obj as UnityEngine.Color[];
                translator.PushUnityEngineColor(L, array[index]);
                return true;
            }
            return false;
        }

        internal static bool __tryArraySet(Type type, RealStatePtr L, ObjectTranslator translator, object obj, int array_idx, int obj_idx)
        {
            if (type == typeof(UnityEngine.Vector2[]))
            {
                UnityEngine.Vector2[] array = obj as UnityEngine.Vector2[];
                translator.Get(L, obj_idx, out array[array_idx]);
                return true;
            }
            else if (type == typeof(UnityEngine.Vector3[]))
            {
                UnityEngine.Vector3[] array = obj as UnityEngine.Vector3[];
                translator.Get(L, obj_idx, out array[array_idx]);
                return true;
            }
            else if (type == typeof(UnityEngine.Color[]))
            {
                UnityEngine.Color[] array = obj as UnityEngine.Color[];
                translator.Get(L, obj_idx, out array[array_idx]);
                return true;
            }
            return false;
        }
    }
}
