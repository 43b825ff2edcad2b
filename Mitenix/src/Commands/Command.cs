using System;

using Mitenix.Variables;
using Mitenix.Tokens;

namespace Mitenix.Commands
{
    /// <summary>
    /// One parsed command: the type of the value it gives, its kind, and where it starts in the
    /// script, which errors and the current line report.
    /// </summary>
    internal abstract class Command
    {
        internal readonly VariableType ReturnType;
        internal readonly TypeOfCommand Type;
        internal readonly string Name;
        internal readonly Position StartPos;

        /// <summary>
        /// EndToken is part of the signature every command passes; no one reads the end position.
        /// </summary>
        protected Command(VariableType ReturnType, TypeOfCommand Type, string Name,
                          Token StartToken, Token EndToken)
        {
            this.ReturnType = ReturnType;
            this.Type = Type;
            this.Name = Name;
            StartPos = StartToken.StartPos;
        }

        internal abstract object Perform(ScriptContext context);
    }
}
