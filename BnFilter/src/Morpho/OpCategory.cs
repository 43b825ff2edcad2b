using System;

namespace BnFilter.Morpho
{
    /// <summary>Operation category.</summary>
    /// <remarks>
    /// Grouping used to classify morphology operations by kind. The default struct (0) is
    /// Invalid, and casting to int gives the row of the category tables in OpType and StrelType,
    /// where row 0 is empty, so Invalid lists no names and contains no type.
    /// </remarks>
    public struct OpCategory
    {
        public static readonly OpCategory Invalid       = new OpCategory(0);
        public static readonly OpCategory Elementary    = new OpCategory(1);
        public static readonly OpCategory Single        = new OpCategory(2);
        public static readonly OpCategory Multi         = new OpCategory(3);
        public static readonly OpCategory Granulometry  = new OpCategory(4);
        public static readonly OpCategory UserDefined   = new OpCategory(5);
        // The morphology dialog's filters (opening, closing and their sequences) and high-pass
        // filters (top-hats), and the multi-element variants of the elementary and the filters.
        public static readonly OpCategory Filters           = new OpCategory(6);
        public static readonly OpCategory HighPass          = new OpCategory(7);
        public static readonly OpCategory ElementaryMulti   = new OpCategory(8);
        public static readonly OpCategory FiltersMulti      = new OpCategory(9);

        int _cat;

        private OpCategory(int cat)
        {
            _cat = cat;
        }

        /// <summary>
        /// Every category except the multi ones works with single structuring elements.
        /// </summary>
        public bool IsSingle { get { return this != Multi && this != ElementaryMulti && this != FiltersMulti; } }

        /// <summary>
        /// Switches Single, Elementary and Filters to their multi variants and back according to
        /// the flag; other categories stay as they are.
        /// </summary>
        public OpCategory SetMulti(bool multi)
        {
            if (this == Single || this == Multi) return multi ? Multi : Single;
            if (this == Elementary || this == ElementaryMulti) return multi ? ElementaryMulti : Elementary;
            if (this == Filters || this == FiltersMulti) return multi ? FiltersMulti : Filters;
            return this;
        }

        public static bool operator ==(OpCategory cat1, OpCategory cat2) { return cat1._cat == cat2._cat; }
        public static bool operator !=(OpCategory cat1, OpCategory cat2) { return !(cat1 == cat2); }

        public override bool Equals(object o)
        {
            return o is OpCategory && _cat == ((OpCategory)o)._cat;
        }

        public override int GetHashCode()
        {
            return _cat.GetHashCode();
        }

        public static explicit operator int(OpCategory cat)
        {
            return cat._cat;
        }
    }
}
