/*
 * Represents a morphological operation as a small value type whose stored code is offset by 10. As
 * a result, default(OpType) and Invalid both have code 0 and are not valid. Converting to int
 * removes the offset, which gives a zero-based index into the parallel tables of display names and
 * short codes. Parse maps short codes and long spellings to values, and ToString returns the short
 * code, so the two round-trip for every valid value. The category tables select ranges of those
 * indices, which lets a list index be mapped back to an OpType.
 */
using System;

namespace BnFilter.Morpho
{
    public struct OpType
    {
        /// <summary>
        /// Code 0 lies below the offset, so (int)Invalid is -10 and ToString gives an empty string.
        /// </summary>
        public static readonly OpType Invalid       = new OpType( 0);
        public static readonly OpType Erosion       = new OpType(10);
        public static readonly OpType Dilation      = new OpType(11);
        public static readonly OpType Opening       = new OpType(12);
        public static readonly OpType Closing       = new OpType(13);
        public static readonly OpType AltOpenClose  = new OpType(14);
        public static readonly OpType AltCloseOpen  = new OpType(15);
        public static readonly OpType BlackTopHat   = new OpType(16);
        public static readonly OpType WhiteTopHat   = new OpType(17);

        public static readonly OpType MultiStrelErosion     = new OpType(18);
        public static readonly OpType MultiStrelDilation    = new OpType(19);
        public static readonly OpType MultiStrelOpening     = new OpType(20);
        public static readonly OpType MultiStrelClosing     = new OpType(21);

        public static readonly OpType HitAndMiss    = new OpType(22);

        /// <summary>
        /// Indexed by (int)OpType, so HitAndMiss is entry 12.
        /// </summary>
        private static readonly string[] _Names =
        { 
            "Erosion",
            "Dilation",
            "Opening",
            "Closing",
            "Opening-closing",
            "Closing-opening",
            "Black top-hat",
            "White top-hat",
            "Multi-strel erosion",
            "Multi-strel dilation",
            "Multi-strel opening",
            "Multi-strel closing",
            "Hit-and-Miss"
        };

        /// <summary>
        /// Categories index into _Names by offset and count, one entry per (int)OpCategory:
        /// Invalid (none), Elementary, Single, Multi, Granulometry, UserDefined, Filters, HighPass,
        /// ElementaryMulti, FiltersMulti. Granulometry spans all 12 names, but HitAndMiss at index
        /// 12 falls outside every category.
        /// </summary>
        private static readonly int[] _CategoryOffsets  = new int[] { 0, 0, 0, 8, 0, 0, 2, 6, 8, 10 };
        /// <summary>
        /// Example: Filters (6) has offset 2 and count 4, which gives Opening, Closing,
        /// Opening-closing and Closing-opening. HighPass (7) has offset 6 and count 2, which gives
        /// the two top-hats.
        /// </summary>
        private static readonly int[] _CategoryCounts   = new int[] { 0, 2, 8, 4, 12, 8, 4, 2, 2, 2 };
        
        /// <summary>
        /// Same order as _Names. Each code is also accepted by Parse.
        /// </summary>
        private static readonly string[] _MolNames = new string[] 
        { 
            "e", "d", "o", "c", "oc", "co", "bth", "wth", "mse", "msd", "mso", "msc", "ham"
        };

        int _op;

        // offset
        const int _offset = 10;

        // property
        public bool IsValid { get { return _op >= _offset; } }

        // constructors
        private OpType(int op) 
        { 
            _op = op; 
        }

        // operators
        public static bool operator==(OpType optype1, OpType optype2)
        {
            return (optype1._op == optype2._op);
        }

        public static bool operator!=(OpType optype1, OpType optype2)
        {
            return !(optype1 == optype2);
        }

        // members
        public override bool Equals(object o)
        {
            // Matches only a boxed OpType with the same code.
            if (o.GetType() != typeof(OpType)) return false;
            return _op == ((OpType)o)._op;
        }

        public override int GetHashCode()
        {
            return _op.GetHashCode();
        }

        public override string ToString()
        {
            // Example: Opening stores 12, and 12 - 10 = 2 gives "o". Invalid gives -10, which is
            // out of range, so the result is "".
            int op = _op - _offset;
            if (op < 0 || op >= _MolNames.Length) { return ""; }
            return _MolNames[op];
        }

        // interface
        public static OpType Parse(string s)
        {
            // Input is trimmed and lower-cased, so " Opening " parses. Empty and unknown strings
            // both give Invalid, and "tho" and "thc" are accepted as aliases for the two top-hats.
            switch (s.Trim().ToLower())
            {
                case "" :
                    return OpType.Invalid;
                case "e" : case "erosion" : case "erozja" :
                    return OpType.Erosion;
                case "d" : case "dilation" : case "dylatacja" : case "dylacja" :
                    return OpType.Dilation;
                case "o" : case "opening" : case "otwarcie" :
                    return OpType.Opening;
                case "c" : case "closing" : case "domkniecie" :
                    return OpType.Closing;
                case "co" :
                    return OpType.AltCloseOpen;
                case "oc" :
                    return OpType.AltOpenClose;
                case "tho" : case "bth" :
                    return OpType.BlackTopHat;
                case "thc" : case "wth" :
                    return OpType.WhiteTopHat;
                case "mse" :
                    return OpType.MultiStrelErosion;
                case "msd" :
                    return OpType.MultiStrelDilation;
                case "mso" : case "so" : case "supopening" : case "supotwarcie" :
                    return OpType.MultiStrelOpening;
                case "msc" : case "ic" : case "infclosing" : case "infzamkniecie" :
                    return OpType.MultiStrelClosing;
                case "ham" :
                    return OpType.HitAndMiss;
                default :
                    return OpType.Invalid;
            }
        }

        public static string[] GetNames(OpCategory cat)
        {
            // (int)cat must fall within the ten-entry tables. Invalid has count 0 and yields an
            // empty array.
            int offset  = _CategoryOffsets[(int)cat];
            int count   = _CategoryCounts[(int)cat];
            string[] names = new string[count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = _Names[i + offset];
            }
            return names;
        }

        public static OpType GetOpType(OpCategory cat, int index)
        {
            // Inverse of GetOpIndex: for example Multi (offset 8) with index 1 gives code 19,
            // MultiStrelDilation. index is not checked against the category's count.
            return (OpType)(index + _CategoryOffsets[(int)cat]);
        }

        public static bool IsCategory(OpCategory cat, OpType type)
        {
            int offset  = _CategoryOffsets[(int)cat];
            int count   = _CategoryCounts[(int)cat];
            int op      = (int)type;

            // Half-open range. HitAndMiss is 12, which fails even for Granulometry (0 to 11).
            return (offset <= op && op < offset + count);
        }

        /// <summary>
        /// Index of the type within the category's names, or -1 if the category lacks it.
        /// </summary>
        public static int GetOpIndex(OpCategory cat, OpType type)
        {
            // Example: WhiteTopHat in HighPass gives 7 - 6 = 1.
            return IsCategory(cat, type) ? (int)type - _CategoryOffsets[(int)cat] : -1;
        }

        /// <summary>
        /// True for the operations that Morpho performs with a user-defined element.
        /// </summary>
        public bool IsUserDefinedAllowed()
        {
            // The range 0 to 7 covers Erosion through WhiteTopHat. The IsValid check is needed
            // because (int)Invalid is -10, which is also below 8.
            return (IsValid && (int)this < 8) || this == HitAndMiss;
        }

        /// <summary>
        /// Opening and closing can be followed by a geodesic reconstruction of the source.
        /// </summary>
        public bool IsByReconstructionAllowed()
        {
            return this == Opening || this == Closing;
        }

        public static explicit operator int(OpType optype)
        {
            // Removes the offset to give the table index; for example Erosion becomes 0.
            return optype._op - _offset;
        }

        public static explicit operator OpType(int i)
        {
            // Adds the offset, so any negative argument produces a value that is not valid.
            return new OpType(i + _offset);
        }
    }
}
