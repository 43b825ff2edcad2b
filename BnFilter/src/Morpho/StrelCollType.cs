using System;

namespace BnFilter.Morpho
{
    /// <summary>
    /// What a hit-and-miss series does with a collection of elements. Codes start at 10, so the
    /// default struct (0) is Invalid; ToString and Parse use the names kept in settings.
    /// </summary>
    public struct StrelCollType
    {
        public static readonly StrelCollType Invalid    = new StrelCollType( 0);
        public static readonly StrelCollType Thinning   = new StrelCollType(10);
        public static readonly StrelCollType Thickening = new StrelCollType(11);
        public static readonly StrelCollType HitAndMiss = new StrelCollType(12);

        private static readonly string[] _Names = { "Thinning", "Thickening", "Hit-and-Miss" };

        const int _offset = 10;

        int _type;

        public bool IsValid { get { return _type >= _offset; } }

        private StrelCollType(int type)
        {
            _type = type;
        }

        public static bool operator ==(StrelCollType type1, StrelCollType type2) { return type1._type == type2._type; }
        public static bool operator !=(StrelCollType type1, StrelCollType type2) { return !(type1 == type2); }

        public override bool Equals(object o)
        {
            return o is StrelCollType && _type == ((StrelCollType)o)._type;
        }

        public override int GetHashCode()
        {
            return _type.GetHashCode();
        }

        public override string ToString()
        {
            return IsValid ? _Names[_type - _offset] : "";
        }

        /// <summary>
        /// Case-insensitive; any other text gives Invalid.
        /// </summary>
        public static StrelCollType Parse(string s)
        {
            for (int i = 0; i < _Names.Length; i++)
            {
                if (string.Equals(s.Trim(), _Names[i], StringComparison.OrdinalIgnoreCase))
                    return new StrelCollType(i + _offset);
            }
            return Invalid;
        }
    }
}
