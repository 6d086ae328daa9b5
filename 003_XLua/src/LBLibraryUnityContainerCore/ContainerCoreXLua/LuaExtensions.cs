using System.Collections.Generic;
using UnityEngine;

namespace LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour
{
    /// <summary>
    /// Extension helpers offered to Lua scripts.
    /// </summary>
    public static class LuaExtensions
    {
        /// <summary>
        /// The textures among the loaded objects, in order.
        /// </summary>
        public static Texture2D[] ToTextureArray(this List<Object> objects)
        {
            return ContainerCoreMain.Extensions.ToTextureArray(objects);
        }
    }
}
