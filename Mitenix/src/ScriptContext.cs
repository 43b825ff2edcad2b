using System;

using Mitenix.Variables;
using Mitenix.Functions;

namespace Mitenix
{
    /// <summary>
    /// What one script parses and runs against: its own variables and the function set that
    /// BuildInFunctions fills for every script.
    /// </summary>
    internal class ScriptContext
    {
        internal readonly ScriptMode Mode;
        internal readonly VariableSet Variables = new VariableSet();

        internal FunctionSet Functions
        {
            get { return BuildInFunctions.Functions; }
        }

        internal ScriptContext(ScriptMode mode)
        {
            Mode = mode;
        }
    }
}
