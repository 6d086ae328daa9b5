namespace TORVILOR
{
    /// <summary>
    /// Where a promoted game stands on this device.
    /// </summary>
    public enum GameState
    {
        NotInstalled,
        Installed,
        NeedUpdate
    }
}
