/*
 * Declares variables at parse time, so commands parsed later in the script can name them, and when
 * run sets each listed variable back to Declared with no value. Parse reads a type keyword, then
 * comma-separated names up to the end, and refuses keywords, function names and names already in
 * use. TypeOfKeyword both recognises the statement and forbids the type keywords as names.
 */
using System;
using System.Collections.Generic;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Error;

namespace Mitenix.Commands
{
    /// <summary>
    /// Parses "type a, b, ...;" where type is image, string, integer or double, and at run time
    /// declares each variable again with no value.
    /// </summary>
    internal class CommandVarDeclare : CommandExpression
    {
        internal readonly List<string> VarNames;

        protected CommandVarDeclare(List<string> VarNames, Token StartToken, Token EndToken) 
            : base(VariableType.Void, TypeOfCommand.VarDeclare, StartToken.Text,
                   StartToken, EndToken)
        { 
            this.VarNames = VarNames;
        }

        /// <summary>
        /// The keyword of a type, or Void for any other text.
        /// </summary>
        private static VariableType TypeOfKeyword(string text)
        {
            // The match is exact and case-sensitive, so "Image" is not a keyword and gives Void.
            switch(text)
            {
                case "image": return VariableType.Image;
                case "string": return VariableType.String;
                case "integer": return VariableType.Integer;
                case "double": return VariableType.Double;
            }

            return VariableType.Void;
        }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            if(tokens.First.Type != TypeOfToken.Literal)
                return null;

            // A literal that is not a type keyword, such as a variable name, is not a declaration
            // and gives null.
            VariableType type = TypeOfKeyword(tokens.First.Text);

            if(type == VariableType.Void)
                return null;

            List<string> names = new List<string>();

            do
            {
                // The first NextToken moves from the keyword to the first name, each later one
                // from a comma to the next name.
                Token t = tokens.NextToken();

                if(t.Type != TypeOfToken.Literal)
                    throw new SyntaxErrorException(t.StartPos, 
                        TypeOfError.IdentifierExpected, t.Text);
                // "delete" and the four type keywords cannot be names.
                if(t.Text == "delete" || TypeOfKeyword(t.Text) != VariableType.Void)
                    throw new SyntaxErrorException(t.StartPos, 
                        TypeOfError.ForbiddenIdentifier, t.Text);
                if(context.Functions.IsDeclaredName(t.Text))
                    throw new SyntaxErrorException(t.StartPos, 
                        TypeOfError.VariableFunctionName, t.Text);

                // A deleted variable may be declared again, with the same type.
                if(!context.Variables.IsDeclared(t.Text))
                    context.Variables.DeclareVariable(type, t.Text);
                else if(context.Variables[t.Text].Status == VariableStatus.Deleted
                        && context.Variables[t.Text].Type == type)
                    context.Variables[t.Text].Status = VariableStatus.Declared;
                else
                    throw new SyntaxErrorException(t.StartPos, 
                        TypeOfError.VariableAlreadyDefined, t.Text);

                // The name is already declared at this point, so a name given twice in one
                // statement, as in "integer a, a;", fails on its second use.
                names.Add(t.Text);
            }
            while(tokens.NextToken().Type == TypeOfToken.Comma);

            // After the last name, anything but a comma or End, as in "integer a b", is an error
            // naming b.
            if(tokens.Current.Type != TypeOfToken.End)
                throw new SyntaxErrorException(tokens.Current.StartPos,
                    TypeOfError.ExpectedEndOfInstruction, tokens.Current.Text);

            return new CommandVarDeclare(names, tokens.First, tokens.Current);
        }

        internal override object Perform(ScriptContext context)
        {
            // Parse declared every name in the list, so each lookup finds a variable. Running the
            // statement again, after the variable was given a value, returns it to Declared, and
            // reading it before a new value raises VariableNotInitialized in CommandVariable.
            foreach(string varname in VarNames)
            {
                context.Variables[varname].Status = VariableStatus.Declared;
                context.Variables[varname].Value = null;
            }

            return null;
        }
    }
}
