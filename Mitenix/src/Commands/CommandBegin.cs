using System;

using Mitenix.Variables;
using Mitenix.Tokens;

namespace Mitenix.Commands
{
    /// <summary>
    /// Heads every command list, so a script that has not started stands on it.
    /// </summary>
    internal class CommandBegin : Command
    {
        internal CommandBegin(Token token) 
            : base(VariableType.Void, TypeOfCommand.Begin, "", token, token)
        { }

        internal override object Perform(ScriptContext context)
        {
            return null;
        }
    }
}
