using System;

using Mitenix.Variables;
using Mitenix.Tokens;

namespace Mitenix.Commands
{
    /// <summary>
    /// The end of the script; Run and Step stop on it and never perform it.
    /// </summary>
    internal class CommandEnd : Command
    {
        protected CommandEnd(Token token) 
            : base(VariableType.Void, TypeOfCommand.End, "", token, token)
        { }

        internal static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            if(tokens.First.Type == TypeOfToken.End) 
                return new CommandEnd(tokens.First);

            return null;
        }

        internal override object Perform(ScriptContext context)
        {
            return null;
        }
    }
}
