// Stand-in for the SmartFox client API (not the real library).
using Sfs2X.Entities.Match;

namespace Sfs2X.Requests
{
    public class FindUsersRequest : IRequest
    {
        public FindUsersRequest(MatchExpression expr)
        {
            Expression = expr;
        }

        public MatchExpression Expression { get; private set; }

        public override string ToString()
        {
            return "FindUsersRequest " + Expression;
        }
    }
}
