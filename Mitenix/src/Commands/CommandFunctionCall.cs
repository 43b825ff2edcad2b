/*
 * Parses a call to a registered function and runs it. Parse checks the name and "(", splits the
 * tokens inside the brackets at top-level commas, and parses each piece as its own expression
 * through CommandExpression.Parse. It then picks the overload from the context's function set by
 * the arguments' return types. Perform evaluates the arguments and hands their values to the
 * chosen function.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Mitenix.Variables;
using Mitenix.Tokens;
using Mitenix.Functions;
using Mitenix.Error;

namespace Mitenix.Commands
{
    /// <summary>
    /// Parses "name(expression, ...)". The overload is the one whose parameter types are exactly
    /// the types of the arguments.
    /// </summary>
    internal class CommandFunctionCall : CommandExpression
    {
        internal readonly FunctionItem Function;
        internal readonly List<CommandExpression> Arguments;

        protected CommandFunctionCall(FunctionItem Function, List<CommandExpression> Arguments,
                                      Token StartToken, Token EndToken) 
            : base(Function.ReturnType, TypeOfCommand.FunctionCall, Function.Name,
                   StartToken, EndToken)
        { 
            this.Function = Function;
            this.Arguments = Arguments;
        }

        internal new static Command Parse(ListOfToken tokens, ScriptContext context)
        {
            // Only a literal followed by "(" counts as a call; otherwise the result is null. A
            // name followed by "(" that no function has is an error here.
            Token name = tokens.First;

            if(name.Type != TypeOfToken.Literal)
                return null;
            if(tokens.NextToken().Type != TypeOfToken.BracketOpen)
                return null;
            if(!context.Functions.IsDeclaredName(name.Text))
                throw new SyntaxErrorException(name.StartPos, 
                    TypeOfError.UndeclaredFunction, name.Text);

            List<CommandExpression> args = new List<CommandExpression>();
            Token separator;

            tokens.NextToken();

            // Each "," or ")" outside inner brackets ends the argument that starts at the mark.
            do
            {
                // depth counts the brackets opened inside this argument. In "f(g(1, 2), 3)" the
                // comma after 1 is passed over at depth 1, the ")" after 2 brings depth back to 0,
                // and the next comma ends the first argument "g(1, 2)".
                int depth = 0;

                tokens.MarkStart();

                while(depth > 0 || (tokens.Current.Type != TypeOfToken.Comma
                                    && tokens.Current.Type != TypeOfToken.BracketClose))
                {
                    // Reaching End before the closing bracket is reported at the function name,
                    // not where the script ends.
                    if(tokens.Current.Type == TypeOfToken.End)
                        throw new SyntaxErrorException(name.StartPos, 
                            TypeOfError.CloseBracketNotFound);
                    if(tokens.Current.Type == TypeOfToken.BracketOpen)
                        depth++;
                    if(tokens.Current.Type == TypeOfToken.BracketClose)
                        depth--;
                    tokens.NextToken();
                }

                // The separator is kept before NextToken moves past it, because it decides whether
                // another argument follows.
                separator = tokens.Current;

                CommandExpression arg 
                    = (CommandExpression)CommandExpression.Parse(tokens.GetTokens(), context);

                // Steps past the separator; after the last ")" Current should be End.
                tokens.NextToken();

                if(arg.Type == TypeOfCommand.Empty)
                {
                    // "f()" has no arguments; any other empty argument is an error.
                    if(args.Count == 0 && separator.Type == TypeOfToken.BracketClose)
                        break;
                    throw new SyntaxErrorException(separator.StartPos, 
                        TypeOfError.EmptyParameter);
                }
                // An argument with no value, such as a call of a function that returns nothing,
                // cannot be passed on.
                if(arg.ReturnType == VariableType.Void)
                    throw new SyntaxErrorException(arg.StartPos, 
                        TypeOfError.InvalidExpressionParameter);

                args.Add(arg);
            }
            while(separator.Type == TypeOfToken.Comma);

            // Tokens left after ")", as in "f(1) 2", are an error naming the first of them.
            if(tokens.Current.Type != TypeOfToken.End)
                throw new SyntaxErrorException(tokens.Current.StartPos,
                    TypeOfError.ExpectedEndOfInstruction, tokens.Current.Text);

            // For f(1, 2.5) the list is Integer, Double. GetFunction looks up that exact list, and
            // the error text shows it as "integer, double".
            VariableType[] types = new VariableType[args.Count];

            for(int i = 0; i<args.Count; i++)
                types[i] = args[i].ReturnType;

            FunctionItem f = context.Functions.GetFunction(name.Text, types);

            if(f == null)
                throw new SyntaxErrorException(name.StartPos, 
                    TypeOfError.UndeclaredFunctionPrototype, name.Text,
                    String.Join(", ", types).ToLowerInvariant());

            return new CommandFunctionCall(f, args, name, tokens.Current);
        }

        /// <summary>
        /// An exception thrown by the function reaches the user as FunctionCallFailed with the
        /// function's own message.
        /// </summary>
        internal override object Perform(ScriptContext context)
        {
            // All arguments are evaluated first, in order, so one that fails, such as an
            // uninitialized variable, throws its own ScriptException before the function runs.
            object[] values = new object[Arguments.Count];

            for(int i = 0; i<values.Length; i++)
                values[i] = Arguments[i].Perform(context);

            try
            {
                return Function.Call(values);
            }
            catch(TargetInvocationException e)
            {
                // TargetInvocationException is how reflection wraps what the invoked method
                // throws, so the inner message is the function's own; other exception types pass
                // on unchanged.
                throw new ScriptException(StartPos, TypeOfError.FunctionCallFailed,
                    Name, (e.InnerException ?? e).Message);
            }
        }
    }
}
