using Sfs2X.Entities;
using UnityEngine;
using static Context;

/// <summary>
/// One seat's avatar: the user's name and chips, the thinking timer, a tooltip, the fold mark and
/// the rank image.
/// </summary>
public class BaseAvatarContainer : MonoBehaviour
{
    public GameObject UserName;
    public GameObject UserChip;
    public User _user;
    public UILabel thinkingLabel;
    public UILabel tooltipLabel;
    public GameObject foldSprite;
    public UITexture rankImage;

    private bool _isThinking;
    private float _thinkingEnd;
    private bool _showCountdown;
    private OnDeletegateObject _onTimeOut;
    private object _timeOutParam;

    public virtual void UpdateUserName()
    {
        UserName.GetComponent<UILabel>().text = _user.Name;
    }

    public virtual void UpdateUserChip()
    {
        UserChip.GetComponent<UILabel>().text = "$" + Joker2XUtils.FormatChip(JokerUserUtils.GetChip(_user));
    }

    /// <summary>
    /// Counts down from maxTime less elapsedTime (milliseconds); onTimeOut gets param when it ends.
    /// </summary>
    public void StartThinking(int elapsedTime, int maxTime, bool showCountdown, OnDeletegateObject onTimeOut, object param)
    {
        _isThinking = true;
        _thinkingEnd = Time.time + (maxTime - elapsedTime) / 1000f;
        _showCountdown = showCountdown;
        _onTimeOut = onTimeOut;
        _timeOutParam = param;
        thinkingLabel.gameObject.SetActive(true);
        Update();
    }

    public void StopThinking()
    {
        _isThinking = false;
        thinkingLabel.gameObject.SetActive(false);
    }

    void Update()
    {
        if (!_isThinking)
        {
            return;
        }
        float remain = _thinkingEnd - Time.time;
        thinkingLabel.text = _showCountdown ? ((int)System.Math.Ceiling(remain)).ToString() : string.Empty;
        if (remain <= 0)
        {
            StopThinking();
            if (_onTimeOut != null)
            {
                _onTimeOut(_timeOutParam);
            }
        }
    }

    /// <summary>
    /// Null hides the tooltip.
    /// </summary>
    public void ShowTooltip(string text)
    {
        tooltipLabel.text = text ?? string.Empty;
        tooltipLabel.gameObject.SetActive(text != null);
    }

    public void ShowFold(bool isFolded)
    {
        foldSprite.SetActive(isFolded);
    }

    /// <summary>
    /// Shows the image under Resources at path; null hides it.
    /// </summary>
    public void ShowImageRank(string path)
    {
        rankImage.mainTexture = path == null ? null : Resources.Load<Texture2D>(path);
        rankImage.gameObject.SetActive(path != null);
    }
}
