/*
 * Holds a parsed script as an ordered linked list of commands with a single cursor. Add appends
 * and places the cursor on the first command, Start rewinds it, and NextCommand moves it forward
 * one node; Script uses these to walk through and restart execution.
 */
using System.Collections.Generic;

using Mitenix.Variables;
using Mitenix.Error;
using Mitenix.Tokens;
using Mitenix.Functions;

using Pelrobex;

namespace Mitenix.Commands
{
    internal class ListOfCommand
    {
        private LinkedList<Command> _commands = new LinkedList<Command>();
        private LinkedListNode<Command> _current;
        
        internal int Count
        {
            get { return _commands.Count; }
        }

        internal VariableType ReturnType
        {
            // Reads the first command's type; on an empty list First is null and this throws a
            // NullReferenceException.
            get { return _commands.First.Value.ReturnType; }
        }

        internal Command Current
        {
            get 
            { 
                if(_current != null)
                    return _current.Value;

                return null;
            }
        }

        internal Command First
        {
            get
            {
                if(_commands.First != null) 
                    return _commands.First.Value;

                return null;
            }
        }

        internal void Add(Command c)
        {
            _commands.AddLast(c);
            if(_commands.Count==1)
                Start();
        }

        internal void Start()
        {
            _current = _commands.First;
        }

        internal Command NextCommand()
        {
            // There is no end check: moving past the last node makes _current null and reading
            // Value throws, so callers stop at the End command.
            _current = _current.Next;
            return _current.Value;
        }
    }
}
