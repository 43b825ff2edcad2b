/*
 * Public entry point that turns script text into a runnable command list and steps through it.
 * Parse tokenizes the whole text and parses it against a fresh ScriptContext. It then resets every
 * variable to Undeclared, because parsing declares variables in that same context to check names
 * and types. Run, Step and Restart move the ListOfCommand cursor from the Begin command towards
 * the End command, performing each command on the same context.
 */
using System;
using System.Collections.Generic;

using Mitenix.Tokens;
using Mitenix.Commands;
using Mitenix.Variables;

namespace Mitenix
{
    public class Script
    {
        private ScriptContext _context;
        private ListOfCommand _commands;

        private Script(ScriptContext Context, ListOfCommand Commands)
        {
            _context = Context;
            _commands = Commands;
        }

        public static Script Parse(string text, ScriptMode mode)
        {
            Tokenizer tokenizer = new Tokenizer(text);
            ListOfToken tokens = tokenizer.Tokenize();
            ScriptContext context = new ScriptContext(mode);
            Parser parser = new Parser(tokens, context);
            ListOfCommand commands = parser.ParseScript();

            // Without this reset, variables would start the run with their parse-time statuses,
            // such as Deleted after a delete command.
            context.Variables.UndeclareAll();

            return new Script(context, commands);
        }

        /// <summary>
        /// The script window parses this way.
        /// </summary>
        public static Script Parse(string text)
        {
            return Parse(text, ScriptMode.Interactive);
        }

        public void Run()
        {
            while(_commands.Current.Type != TypeOfCommand.End)
            {
                _commands.Current.Perform(_context);
                _commands.NextCommand();
            }
        }

        public bool Step()
        {
            if(_commands.Current.Type == TypeOfCommand.End)
                return false;

            _commands.Current.Perform(_context);

            // Returns true exactly when this step reached the End command; false means there is
            // more to run or the script had already finished.
            return _commands.NextCommand().Type == TypeOfCommand.End;
        }

        public void Restart()
        {
            _context.Variables.UndeclareAll();
            _commands.Start();
        }

        public int CurrentLineNr
        {
            get { return _commands.Current.StartPos.LineNr; }
        }

        public bool Started
        {
            get { return _commands.Current.Type != TypeOfCommand.Begin; }
        }

        public bool Finished
        {
            get { return _commands.Current.Type == TypeOfCommand.End; }
        }

        public IEnumerable<VariableItem> Variables
        {
            get { return _context.Variables; }
        }
    }
}
