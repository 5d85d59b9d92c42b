using UnityEngine;

/// <summary>
/// Plays the game's sounds through the scene's AudioSource.
/// </summary>
public class MusicManager : MonoBehaviour
{
    public static MusicManager instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Plays the clip under Resources at path.
    /// </summary>
    public void PlaySound(string path)
    {
        GetComponent<AudioSource>().PlayOneShot(Resources.Load<AudioClip>(path));
    }
}
