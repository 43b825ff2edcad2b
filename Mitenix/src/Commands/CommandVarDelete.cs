/*
 * Handles "delete name1, name2, ..." by checking each name at parse time and deleting the
 * variables at run time. Parse marks each named variable Deleted in the context's VariableSet
 * straight away, so the parse-time state of the variables already shows the deletion to commands
 * parsed later. Perform then calls Delete on each stored name in order.
 */
using System;
using System.Collections.Generic;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Functions;
using Mitenix.Error;

namespace Mitenix.Commands
{
    internal class CommandVarDelete : CommandExpression 
    {
        internal readonly List<string> VarNames;

        protected CommandVarDelete(List<string> VarNames,
                          string CmdName,
                          Token StartToken, Token EndToken) 
            : base(VariableType.Void, TypeOfCommand.VarDelete, CmdName, StartToken, EndToken)
        { 
            this.VarNames = VarNames;
        }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            if(tokens.First.Type != TypeOfToken.Literal)
                return null;
            // On entry Current equals First, so this tests the text of the leading literal.
            if(tokens.Current.Text!="delete")
                return null;
            
            List<string> names = new List<string>();

            // A series of names separated by commas
            do
            {
                string VarName;

                // Each pass first moves past "delete" or the preceding comma, so "delete" alone or
                // "delete a," fails here with IdentifierExpected.
                if(tokens.NextToken().Type!=TypeOfToken.Literal)
                {
                    throw new SyntaxErrorException(tokens.Current.StartPos, 
                        TypeOfError.IdentifierExpected, 
                        tokens.Current.Text);
                }

                VarName = tokens.Current.Text;

                if(!context.Variables.IsDeclared(VarName))
                    throw new SyntaxErrorException(tokens.First.StartPos,
                        TypeOfError.VariableNotDefined,
                        tokens.Current.Text);

                names.Add(VarName);
                // The status changes during parsing, before any command runs; Script.Parse later
                // resets every status to Undeclared.
                context.Variables[VarName].Status = VariableStatus.Deleted;
            }
            while(tokens.NextToken().Type == TypeOfToken.Comma);

            // Anything other than a comma after a name must be the end of the command, so "delete
            // a b" fails on b.
            if(tokens.Current.Type!=TypeOfToken.End)
                throw new SyntaxErrorException(tokens.First.StartPos,
                                               TypeOfError.ExpectedEndOfInstruction,
                                               tokens.Current.Text);

            return new CommandVarDelete(names, 
                                      "delete", 
                                      tokens.First, tokens.Current
                                      );
        }

        internal override object Perform(ScriptContext context)
        {
            // Names are deleted in the order written, and a repeated name as in "delete a, a"
            // appears twice in VarNames.
            foreach(string varname in VarNames)
            {
                if(context.Variables[varname].Status 
                    == VariableStatus.Undeclared)
                    throw new InternalException(
                    "Variable not declared, Line: {0}, Char: {1}", 
                    StartPos.LineNr,
                    StartPos.CharNr
                    );
                context.Variables[varname].Delete();
            }

            return null;
        }
    }
}
