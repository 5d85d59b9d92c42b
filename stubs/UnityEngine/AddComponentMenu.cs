// Stand-in for UnityEngine.AddComponentMenu (the Unity engine is not rebuilt here).
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
