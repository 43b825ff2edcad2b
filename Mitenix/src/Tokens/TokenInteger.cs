using System;

namespace Mitenix.Tokens
{
    /// <summary>
    /// A token that also carries its parsed integer value.
    /// </summary>
    internal class TokenInteger : Token
    {
        internal readonly long Value;

        internal TokenInteger(TypeOfToken Type, string Text, long Value,
            string Line, int LineNr, int CharNr, int StartPos)
            : base(Type, Text, Line, LineNr, CharNr, StartPos)
        {
            this.Value = Value;
        }
    }
}
