// Stand-in for the SmartFox client API (not the real library): a user or room variable.
namespace Sfs2X.Entities.Variables
{
    public class Variable
    {
        public Variable(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }

        public int GetIntValue()
        {
            return (int)Value;
        }

        public string GetStringValue()
        {
            return Value.ToString();
        }
    }
}
