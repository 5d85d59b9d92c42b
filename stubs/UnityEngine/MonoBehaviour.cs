// Stand-in for UnityEngine.MonoBehaviour (the Unity engine is not rebuilt here). The host's frame
// loop in Engine calls Awake, Start and Update by name and fires the Invoke timers.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time);
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.IsScheduled(this, methodName);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(this, methodName);
        }
    }
}
