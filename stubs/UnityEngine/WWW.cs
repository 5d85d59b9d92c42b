// Stand-in for UnityEngine.WWW (the Unity engine is not rebuilt here): no network, the image at the
// url is a blank placeholder named by the url.
namespace UnityEngine
{
    public class WWW
    {
        public WWW(string url)
        {
            texture = new Texture2D { name = url };
        }

        public Texture2D texture { get; private set; }
    }
}
