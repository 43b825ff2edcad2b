/*
 * Parses and runs an assignment of the form name = expression, where name is an already declared
 * variable. Parse checks the target and cuts every token up to the end of the command's range into
 * a separate token list. It parses that list with CommandExpression.Parse and checks the result's
 * type. Perform evaluates the stored expression and writes the value into the variable held in the
 * shared ScriptContext. Returning null from Parse lets the parser roll back and try the next rule.
 */
using System;

using Mitenix.Variables;
using Mitenix.Error;
using Mitenix.Tokens;
using Mitenix.Functions;

namespace Mitenix.Commands
{
    internal class CommandAssign : CommandExpression
    {
        internal readonly string VarName;
        internal readonly CommandExpression Expression;

        /// <summary>
        /// The command takes the expression's return type, so an assignment itself yields the
        /// assigned value.
        /// </summary>
        protected CommandAssign(string VarName, CommandExpression Expression,
                          Token StartToken, Token EndToken) 
            : base(Expression.ReturnType, TypeOfCommand.Assign, "=", StartToken, EndToken)
        { 
            this.VarName = VarName;
            this.Expression = Expression;
        }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            // Null before anything is consumed means "not an assignment", and Parser.ParseCommand
            // then rolls the cursor back to the command's first token.
            if(tokens.First.Type!=TypeOfToken.Literal)
                return null;

            string varName = tokens.First.Text;

            // IsDeclared only tests that the name is present in the set, so a variable whose
            // status is Deleted or Undeclared still passes here.
            if(!context.Variables.IsDeclared(varName))
                return null;

            VariableItem v = context.Variables[varName];

            if(tokens.NextToken().Type!=TypeOfToken.Assign)
                return null;

            // Steps past '='. For "x = 5" the cursor is now on 5, and the mark set next makes 5
            // the first token of the expression range.
            tokens.NextToken();

            ListOfToken expr_toks;
            CommandExpression expression;

            tokens.MarkStart();

            while(tokens.Current.Type!=TypeOfToken.End) tokens.NextToken();

            // For "x = 5" the range is just 5; for "x =" it is empty and holds only the synthetic
            // End token.
            expr_toks = tokens.GetTokens();
            Position exprStart = expr_toks.First.StartPos;

            expression = (CommandExpression)
                CommandExpression.Parse(expr_toks, context);

            // A missing right-hand side is reported at the position where the expression would
            // have started.
            if(expression.Type == TypeOfCommand.Empty)
                throw new SyntaxErrorException(exprStart,
                    TypeOfError.ExpectedExpression);

            // Types must match exactly; no conversion is attempted between the expression's
            // ReturnType and the variable's declared type.
            if(expression.ReturnType != v.Type)
                throw new SyntaxErrorException(exprStart, 
                    TypeOfError.IncompatibleTypes, v.Type, expression.ReturnType);

            // The command spans from the variable name to the End token the cursor stopped on.
            return new CommandAssign(v.Name, 
                                     expression, 
                                      tokens.First, tokens.Current
                                      );
        }

        internal override object Perform(ScriptContext context)
        {
            VariableItem v = context.Variables[VarName];

            // The expression runs before the status check, so its effects on the context happen
            // even when the check below throws.
            v.Value = Expression.Perform(context);

            if(v.Status == VariableStatus.Undeclared)
                throw new InternalException(
                    "Variable already declared, Line: {0}, Char: {1}", 
                    StartPos.LineNr,
                    StartPos.CharNr
                    );

            // Marks the variable as holding a value, and that value becomes the command's result.
            v.Status = VariableStatus.Initialized;

            return v.Value;
        }
    }
}
