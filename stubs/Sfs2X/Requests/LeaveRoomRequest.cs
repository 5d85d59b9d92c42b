// Stand-in for the SmartFox client API (not the real library): leaves the last joined room.
namespace Sfs2X.Requests
{
    public class LeaveRoomRequest : IRequest
    {
        public override string ToString()
        {
            return "LeaveRoomRequest";
        }
    }
}
