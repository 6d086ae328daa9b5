namespace MoreGame
{
    /// <summary>
    /// Where a more-game widget sits; its name is what the show and click reports carry.
    /// </summary>
    public enum MoreGameType
    {
        moregame_butt_game_own,
    }
}
