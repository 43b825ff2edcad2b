using System;

namespace Mitenix.Tokens
{
    /// <summary>
    /// One token of the script: its kind, its text and where it starts. EndPos is the position
    /// just after the text, which the synthetic End tokens of ListOfToken take as theirs.
    /// </summary>
    internal class Token
    {
        internal readonly TypeOfToken Type;
        internal readonly string Text;
        internal readonly Position StartPos;
        internal readonly Position EndPos;

        internal Token(TypeOfToken Type, string Text,
            string Line, int LineNr, int CharNr, int FilePos)
            : this(Type, Text, new Position(Line, LineNr, CharNr, FilePos))
        {}

        internal Token(TypeOfToken Type, string Text, Position pos)
        {
            this.Type = Type;
            this.Text = Text;
            StartPos = pos;
            EndPos = new Position(pos.Line, pos.LineNr, 
                                  pos.CharNr + Text.Length, pos.FilePos + Text.Length);
        }
    }
}
