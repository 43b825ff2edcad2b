/*
 * Token carrying a parsed double value, produced for number constants that contain a decimal
 * point. Equality requires base token equality and the same Value, and the == and != operators
 * apply it with the same null handling as Position's.
 */
using System;

namespace Mitenix.Tokens
{
    internal class TokenDouble : Token
    {
        internal readonly double Value;

        internal TokenDouble(TypeOfToken Type, string Text, double Value,
            string Line, int LineNr, int CharNr, int StartPos)
            : base(Type, Text, Line, LineNr, CharNr, StartPos)
        {
            this.Value = Value;
        }

        public override bool Equals(object o)
        {
            if(!base.Equals(o))
                return false;

            TokenDouble td = (TokenDouble)o;

            if(td==null)
                return false;
            if(Value != td.Value)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Only Text is hashed, so tokens with equal text share a hash code whatever their
            // Value.
            return Text.GetHashCode();
        }

        public static bool operator==(TokenDouble t1, TokenDouble t2)
        {
            if(object.ReferenceEquals(t1, t2)) return true;
            if(object.ReferenceEquals(t1, null)) return false;
            if(object.ReferenceEquals(t2, null)) return false;
            return t1.Equals(t2);
        }
        public static bool operator!=(TokenDouble t1, TokenDouble t2)
        {
            return !(t1 == t2);
        }
    }
}
