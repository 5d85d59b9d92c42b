public class JokerEnum
{
    /// <summary>
    /// The room variable "gameState": 0 while the table waits for a game, 1 while one is played.
    /// </summary>
    public enum ClientGameState
    {
        GS_IN_GAME_WAITING = 0,
        GS_IN_GAME_PLAYING = 1,
    }
}
