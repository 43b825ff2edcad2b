/*
 * Resolves a name to a declared variable when parsing and gives the expression that variable's
 * type. Perform looks the variable up by name on every run, so it reads the value current at that
 * moment, checks the status first and marks the variable Used.
 */
using System;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Error;

namespace Mitenix.Commands
{
    /// <summary>
    /// Reads a declared variable. Whether it holds a value is known only at run time.
    /// </summary>
    internal class CommandVariable : CommandExpression
    {
        protected CommandVariable(VariableItem v, Token token) 
            : base(v.Type, TypeOfCommand.Variable, v.Name, token, token)
        { }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            Token t = tokens.First;

            // A literal that names no declared variable is not handled here and gives null.
            if(t.Type != TypeOfToken.Literal || !context.Variables.IsDeclared(t.Text))
                return null;

            if(tokens.NextToken().Type != TypeOfToken.End)
                throw new SyntaxErrorException(tokens.Current.StartPos,
                    TypeOfError.ExpectedEndOfInstruction, tokens.Current.Text);

            return new CommandVariable(context.Variables[t.Text], t);
        }

        internal override object Perform(ScriptContext context)
        {
            VariableItem v = context.Variables[Name];

            // Only Initialized and Used pass: Declared has had no value yet, and Deleted had its
            // value cleared.
            if(v.Status == VariableStatus.Declared)
                throw new ScriptException(StartPos, TypeOfError.VariableNotInitialized, Name);
            if(v.Status == VariableStatus.Deleted)
                throw new ScriptException(StartPos, TypeOfError.VariableDeleted, Name);
            // Parse accepted only a declared name, so this status is treated as an internal error,
            // not a script error.
            if(v.Status == VariableStatus.Undeclared)
                throw new InternalException(
                    "Variable not declared, Line: {0}, Char: {1}", 
                    StartPos.LineNr,
                    StartPos.CharNr
                    );

            v.Status = VariableStatus.Used;

            return v.Value;
        }
    }
}
