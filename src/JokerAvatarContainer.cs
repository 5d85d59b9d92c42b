/*
 * Adjusts the base avatar container's labels: the name comes from a display-name formatter given
 * 15, and the chip text loses dollar signs.
 */
using System;
using UnityEngine;

public class JokerAvatarContainer : BaseAvatarContainer
{
    public override void UpdateUserName()
    {
        UserName.GetComponent<UILabel>().text = JokerUserUtils.GetFormatDisplayName(_user, 15);
    }

    public override void UpdateUserChip()
    {
        base.UpdateUserChip();
        UILabel chipLabel = UserChip.GetComponent<UILabel>();
        chipLabel.text = chipLabel.text.Replace("$", string.Empty);
    }
}
