// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Entities.Match
{
    public class StringMatch : IMatcher
    {
        public static readonly StringMatch CONTAINS = new StringMatch("contains");

        private StringMatch(string symbol)
        {
            Symbol = symbol;
        }

        public string Symbol { get; private set; }
    }
}
