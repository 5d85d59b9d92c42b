// Stand-in for the SmartFox client API (not the real library).
namespace Sfs2X.Entities.Match
{
    /// <summary>
    /// Unlike SmartFox's, this has no And or Or chaining.
    /// </summary>
    public class MatchExpression
    {
        public MatchExpression(string varName, IMatcher condition, object value)
        {
            VarName = varName;
            Condition = condition;
            Value = value;
        }

        public string VarName { get; private set; }

        public IMatcher Condition { get; private set; }

        public object Value { get; private set; }

        public override string ToString()
        {
            return "(" + VarName + " " + Condition.Symbol + " " + Value + ")";
        }
    }
}
