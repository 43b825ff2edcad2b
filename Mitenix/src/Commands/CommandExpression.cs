using System;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Error;

namespace Mitenix.Commands
{
    /// <summary>
    /// A command that gives a value of its ReturnType: the statement between two semicolons, or
    /// a part of one such as a function's argument.
    /// </summary>
    internal abstract class CommandExpression : Command
    {
        protected CommandExpression(VariableType ReturnType, TypeOfCommand Type, string Name,
                                    Token StartToken, Token EndToken)
            : base(ReturnType, Type, Name, StartToken, EndToken)
        { }

        /// <summary>
        /// Parses all the tokens of the list as one expression.
        /// </summary>
        internal static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            return Parser.ParseCommand(ParserRules.ExpressionRules, tokens, context);
        }

        /// <summary>
        /// Parses the tokens up to the next ";" as one expression and leaves Current on the ";",
        /// so that the caller's NextCommand steps past it.
        /// </summary>
        internal static Command ParseToSemicolon(ListOfToken tokens, ScriptContext context)
        {
            tokens.MarkStart();

            while(tokens.Current.Type != TypeOfToken.Semicolon)
            {
                if(tokens.Current.Type == TypeOfToken.End)
                    throw new SyntaxErrorException(tokens.Current.StartPos,
                        TypeOfError.UnexpectedEndOfFile);
                tokens.NextToken();
            }

            return Parse(tokens.GetTokens(), context);
        }
    }
}
