/// <summary>
/// The game's manager; scripts use its start callback type.
/// </summary>
public class GameManager
{
    public delegate void OnStartGameCallback();
}
