using UnityEngine;

/// <summary>
/// A behaviour driven by a Lua script; promises hand it to Lua callbacks.
/// </summary>
public class LuaBehaviour : MonoBehaviour
{
}
