// Stand-in for the SmartFox client API (not the real library): names of the users' built-in
// properties that a match expression can test.
namespace Sfs2X.Entities.Match
{
    public class UserProperties
    {
        public const string IS_IN_ANY_ROOM = "${IS_IN_ANY_ROOM}";
    }
}
