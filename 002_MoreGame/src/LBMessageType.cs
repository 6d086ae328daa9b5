namespace MoreGame
{
    /// <summary>
    /// Message types the native layer sends through LBNative.Native_Callback for ad events.
    /// </summary>
    public enum LBMessageType
    {
        TYPE_BANNER_SHOW = 1,
        TYPE_BANNER_HIDE = 2,
        TYPE_INITERSTITIAL_SHOW = 3,
        TYPE_INITERSTITIAL_CLOSE = 4,
        TYPE_MOREGAME_SHOW = 5,
        TYPE_MOREGAME_HIDE = 6,
    }
}
