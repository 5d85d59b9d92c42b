using Sfs2X.Entities;
using UnityEngine;

/// <summary>
/// One seat's avatar: the user's name and chips.
/// </summary>
public class BaseAvatarContainer : MonoBehaviour
{
    public GameObject UserName;
    public GameObject UserChip;
    public User _user;

    public virtual void UpdateUserName()
    {
        UserName.GetComponent<UILabel>().text = _user.Name;
    }

    public virtual void UpdateUserChip()
    {
        UserChip.GetComponent<UILabel>().text = "$" + Joker2XUtils.FormatChip(JokerUserUtils.GetChip(_user));
    }
}
