using UnityEngine;

/// <summary>
/// The open screen. It makes itself Context.currentMono, so a request that gets no answer reaches it.
/// </summary>
public class GameScene : MonoBehaviour
{
    void Awake()
    {
        Context.currentMono = this;
    }

    /// <summary>
    /// Tells the user that the server did not answer.
    /// </summary>
    public virtual void RequestTimeOut()
    {
        Debug.Log("RequestTimeOut");
        Messenger.AddYesNoMessage(Localization.Get("REQUEST_TIMEOUT"), null, null, null, null, "", "", "", true);
    }

    public virtual bool IsPlaying()
    {
        return false;
    }
}
