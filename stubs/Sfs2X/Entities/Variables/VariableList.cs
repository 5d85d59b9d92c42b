// Stand-in for the SmartFox client API (not the real library): the variables that users and rooms
// hold.
using System.Collections.Generic;

namespace Sfs2X.Entities.Variables
{
    public class VariableList
    {
        private readonly Dictionary<string, Variable> _variables = new Dictionary<string, Variable>();

        public Variable GetVariable(string name)
        {
            Variable variable;
            return _variables.TryGetValue(name, out variable) ? variable : null;
        }

        public bool ContainsVariable(string name)
        {
            return _variables.ContainsKey(name);
        }

        public void SetVariable(Variable variable)
        {
            _variables[variable.Name] = variable;
        }
    }
}
