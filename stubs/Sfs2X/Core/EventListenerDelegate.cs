// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Core
{
    public delegate void EventListenerDelegate(BaseEvent evt);
}
