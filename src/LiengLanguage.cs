/// <summary>
/// Lieng texts, looked up on every access.
/// </summary>
public class LiengLanguage : Language
{
    public static string CHECK
    {
        get { return Localization.Get("CHECK"); }
    }

    public static string RAISE
    {
        get { return Localization.Get("RAISE"); }
    }

    public static string CALL
    {
        get { return Localization.Get("CALL"); }
    }
}
