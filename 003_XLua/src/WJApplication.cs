/// <summary>
/// The application's events as scripts see them: more-game dialog, going to background and back.
/// </summary>
public class WJApplication
{
    /// <summary>What happened to the more-games dialog.</summary>
    public enum MoreGameEvent
    {
        Show,
        Hide
    }

    public delegate UnityEngine.Event OnMoreGameEventCallback(MoreGameEvent p0);
    public delegate UnityEngine.Event OnApplicationDidEnterBackground();
    public delegate UnityEngine.Event OnApplicationWillEnterForeground();
}
