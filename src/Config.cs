/// <summary>
/// Client settings.
/// </summary>
public class Config
{
    /// <summary>
    /// Whether the tables send their logs to the server.
    /// </summary>
    public static bool logToServer = false;
}
