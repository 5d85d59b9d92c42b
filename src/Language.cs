/// <summary>
/// Localized texts. Each is looked up on every access, so a language change takes effect at once.
/// </summary>
public class Language
{
    public static string BET
    {
        get { return Localization.Get("BET"); }
    }

    public static string CHIP
    {
        get { return Localization.Get("CHIP"); }
    }

    public static string ALL_IN
    {
        get { return Localization.Get("ALL_IN"); }
    }

    /// <summary>
    /// {0} is the amount of chips and {1} the name of the player who gets them.
    /// </summary>
    public static string PROFILE_NOTICE_TRANSFER
    {
        get { return Localization.Get("PROFILE_NOTICE_TRANSFER"); }
    }

    public static string GetGameName(int gameId)
    {
        return Localization.Get("GAME_NAME_" + gameId);
    }
}
