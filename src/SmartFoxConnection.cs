using Sfs2X;
using UnityEngine;

/// <summary>
/// The one connection to the game server. Each frame hands the server's events to their listeners.
/// </summary>
public class SmartFoxConnection : MonoBehaviour
{
    public static SmartFox Connection { get; set; }

    void Update()
    {
        if (Connection != null)
        {
            Connection.ProcessEvents();
        }
    }
}
