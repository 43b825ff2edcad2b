/*
 * Recognises a command with no tokens, meaning a range whose first token is already End, as a void
 * command that does nothing when performed; CommandAssign checks for this type to detect a missing
 * expression.
 */
using System;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Error;
using Mitenix.Functions;

namespace Mitenix.Commands
{
    internal class CommandEmpty : CommandExpression
    {
        protected CommandEmpty(Token token) 
            : base(VariableType.Void, TypeOfCommand.Empty, "", token, token)
        { }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            if(tokens.First.Type == TypeOfToken.End) 
                return new CommandEmpty(tokens.First);

            return null;
        }

		internal override object Perform(ScriptContext context)
		{
			// Nothing is needed
			return null;
		}
    }
}
