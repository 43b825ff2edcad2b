/*
 * Location in the script text: the text of the line, the line and column numbers as the Tokenizer
 * counts them from 1, and the character offset. Two positions are equal only when all four fields
 * match. The operators compare by value, treating two nulls as equal and null against non-null as
 * unequal.
 */
using System;

using Mitenix.Tokens;

namespace Mitenix
{
    internal class Position
    {
        internal string Line; 
        internal int LineNr;
        internal int CharNr;
        internal int FilePos;

        internal Position(string Line, int LineNr, int CharNr, int FilePos)
        {
            this.Line = Line;
            this.LineNr = LineNr;
            this.CharNr = CharNr;
            this.FilePos = FilePos;
        }

        public override bool Equals(object o)
        {
            Position p = o as Position;

            if(p==null)
                return false;
            if(Line != p.Line)
                return false;
            if(LineNr != p.LineNr)
                return false;
            if(CharNr != p.CharNr)
                return false;
            if(FilePos != p.FilePos)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Equal positions have the same offset, so the hash agrees with Equals.
            return FilePos;
        }

        public static bool operator==(Position p1, Position p2)
        {
            // Checking references first means a comparison with null never calls Equals on a null
            // object.
            if(object.ReferenceEquals(p1, p2)) return true;
            if(object.ReferenceEquals(p1, null)) return false;
            if(object.ReferenceEquals(p2, null)) return false;
            return p1.Equals(p2);
        }
        public static bool operator!=(Position p1, Position p2)
        {
            return !(p1 == p2);
        }
    }
}
