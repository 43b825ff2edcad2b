/*
 * Selects and applies command parsers. ParserRules holds two fixed, ordered lists of parse
 * delegates: the script list splits the token stream into commands, and the expression list
 * recognises a single command inside one of those pieces. Parser.ParseCommand tries the delegates
 * in order and rolls the token cursor back after each miss. ParseSequence repeats this, placing a
 * Begin command first and stopping at the End command.
 */
using System;
using System.Collections.Generic;

using Mitenix.Tokens;
using Mitenix.Functions;
using Mitenix.Error;

namespace Mitenix.Commands
{
    internal class ParserRules
    {
        enum ParserType 
        { 
            Script, 
            Expression 
        };

        /// <summary>
        /// Both rule sets are built once, when the class is first used, and are then shared.
        /// </summary>
        internal static ParserRules ScriptRules 
            = new ParserRules(ParserType.Script);
        internal static ParserRules ExpressionRules 
            = new ParserRules(ParserType.Expression);

        internal LinkedList<ParseDelegate> Parsers;

        private ParserRules(ParserType type) 
        {
            Parsers = new LinkedList<ParseDelegate>();

            // List order is priority: the first delegate that returns non-null wins, so moving an
            // entry changes which command a token sequence becomes.
            switch(type)
            {
                case ParserType.Script: 
                    Parsers.AddLast(new ParseDelegate(CommandEnd.Parse));
                    Parsers.AddLast(new ParseDelegate(
                        CommandExpression.ParseToSemicolon
                        ));
                    break;

                case ParserType.Expression: 
                    Parsers.AddLast(new ParseDelegate(CommandEmpty.Parse));
                    Parsers.AddLast(new ParseDelegate(CommandAssign.Parse));
                    Parsers.AddLast(new ParseDelegate(CommandConstant.Parse));
                    Parsers.AddLast(new ParseDelegate(CommandVariable.Parse));
                    Parsers.AddLast(new ParseDelegate(CommandVarDeclare.Parse));
                    Parsers.AddLast(new ParseDelegate(CommandVarDelete.Parse));
                    Parsers.AddLast(new ParseDelegate(CommandFunctionCall.Parse));
                    break;
            }
        }
    }

    internal class Parser
    {
        private ListOfToken _tokens;
        private ScriptContext _context;

        internal Parser(ListOfToken tokens, ScriptContext context)
        {
            _tokens = tokens;
            _context = context;
        }

        internal static Command ParseCommand(ParserRules rules, ListOfToken tokens,
            ScriptContext context)
        {
            Command c = null;

            // Each miss rewinds Current to the command's first token, so the next delegate sees
            // the same input.
            foreach(ParseDelegate d in rules.Parsers) 
            {
                c = d(tokens, context);
                if(c!=null)
                    break;
                tokens.RollbackCommand();
            }

            // A match moves First and Current to the token after the one where the matched parser
            // stopped.
            if(c!=null) 
                tokens.NextCommand();
            else
                throw new SyntaxErrorException(tokens.First.StartPos,
                    TypeOfError.UnknownInstruction);

            return c;
        }

        internal static ListOfCommand ParseSequence(ParserRules rules,
            ListOfToken tokens, ScriptContext context)
        {
            ListOfCommand list = new ListOfCommand();
            Command c = null;

            // The Begin command is added first, so the returned list starts with it and ends with
            // the End command that ended the loop.
            list.Add(new CommandBegin(tokens.First));

            do
            {
                c = ParseCommand(rules, tokens, context);
                // Only an End command ends the loop; a parse failure leaves through the exception
                // thrown in ParseCommand.
                list.Add(c);
            } while(c.Type != TypeOfCommand.End) ;

            return list;
        }

        internal ListOfCommand ParseScript()
        {
            return ParseSequence(ParserRules.ScriptRules, _tokens, _context);
        }
    }
}
