/// <summary>
/// Game settings.
/// </summary>
public class VPConfigUtils
{
    /// <summary>
    /// 1 turns on the card suggestion when the first card of a selection is pressed.
    /// </summary>
    public static int TURN_ON_SUGGESTION = 0;
}
