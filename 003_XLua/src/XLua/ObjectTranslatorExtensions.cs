using RealStatePtr = System.IntPtr;

namespace XLua
{
    /// <summary>
    /// The translator each LuaEnv creates. It tells the translator which generated wrap builds the
    /// Lua side of each wrapped type; a wrap runs the first time its type is read as CS.X.Y or an
    /// object of that type is pushed. The value-type pushers come from ObjectTranslator (WrapPusher.cs).
    /// </summary>
    public class ObjectTranslatorExtensions : ObjectTranslator
    {
        public ObjectTranslatorExtensions(LuaEnv env, RealStatePtr L) : base(env, L)
        {
            DelayWrapLoader(typeof(TORVILOR.GameStateInfo), XLua.CSObjectWrap.TORVILORGameStateInfoWrap.__Register);
            DelayWrapLoader(typeof(TORVILOR.LBNative_IOS), XLua.CSObjectWrap.LIBIILBNative_IOSWrap.__Register);
            DelayWrapLoader(typeof(UnityEngine.EventSystems.EventTrigger), XLua.CSObjectWrap.UnityEngineEventSystemsEventTriggerWrap.__Register);
        }
    }
}
