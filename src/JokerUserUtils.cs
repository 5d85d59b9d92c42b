using Sfs2X.Entities;

/// <summary>
/// Reads a user's display name, avatar and chips from the user variables.
/// </summary>
public class JokerUserUtils
{
    /// <summary>
    /// The display name, cut to maxLength characters with "..." added when it is longer; the login
    /// name when the user has no display name.
    /// </summary>
    public static string GetFormatDisplayName(User user, int maxLength)
    {
        string name = user.ContainsVariable("displayname") ? user.GetVariable("displayname").GetStringValue() : user.Name;
        if (name.Length > maxLength)
        {
            name = name.Substring(0, maxLength) + "...";
        }
        return name;
    }

    public static string GetAvatar(User user)
    {
        return user.ContainsVariable("avatar") ? user.GetVariable("avatar").GetStringValue() : string.Empty;
    }

    public static int GetChip(User user)
    {
        return user.ContainsVariable("chip") ? user.GetVariable("chip").GetIntValue() : 0;
    }
}
