/*
 * Turns one constant token into a command whose value is fixed when parsing. Parse picks the
 * script type from the token kind and takes the value the token carries, or its text for a string,
 * and it requires the constant to be the whole expression. Perform returns that same object on
 * every run.
 */
using System;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Error;

namespace Mitenix.Commands
{
    /// <summary>
    /// An integer, double or string constant. Integers are kept as long, the type script
    /// functions take.
    /// </summary>
    internal class CommandConstant : CommandExpression
    {
        internal readonly object Value;

        protected CommandConstant(VariableType ReturnType, object Value, Token token) 
            : base(ReturnType, TypeOfCommand.Constant, token.Text, token, token)
        { 
            this.Value = Value;
        }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            Token t = tokens.First;
            CommandConstant c;

            // Any other token kind returns null before any token is read past the first, so
            // nothing is consumed.
            if(t.Type == TypeOfToken.IntegerConstant)
                c = new CommandConstant(VariableType.Integer, ((TokenInteger)t).Value, t);
            else if(t.Type == TypeOfToken.DoubleConstant)
                c = new CommandConstant(VariableType.Double, ((TokenDouble)t).Value, t);
            else if(t.Type == TypeOfToken.StringConstant)
                c = new CommandConstant(VariableType.String, t.Text, t);
            else
                return null;

            // The constant must stand alone before End: for "5 x", NextToken gives x and the error
            // names it.
            if(tokens.NextToken().Type != TypeOfToken.End)
                throw new SyntaxErrorException(tokens.Current.StartPos,
                    TypeOfError.ExpectedEndOfInstruction, tokens.Current.Text);

            return c;
        }

        internal override object Perform(ScriptContext context)
        {
            return Value;
        }
    }
}
