namespace BnFilter.Morpho
{
    /// <summary>
    /// Describes one morphological step as an operation plus a structuring element, given either as
    /// a built-in type with a size or as a user-defined name.
    /// </summary>
    internal class MolItem
    {
        internal OpType optype;
        internal StrelType eltype;
        internal int size;
        internal string user;

        internal MolItem(OpType optype, string user)
        {
            this.optype = optype;
            eltype = StrelType.UserDefined;
            size = 0;
            this.user = user;
        }

        internal MolItem(OpType optype, StrelType eltype, int size)
        {
            this.optype = optype;
            this.eltype = eltype;
            this.size = size;
            user = null;
        }

        internal MolItem(OpType optype) : this(optype, StrelType.Invalid, 0)
        {
        }

        internal MolItem() : this(OpType.Invalid, StrelType.Invalid, 0)
        {
        }

        /// <summary>
        /// Anything with an invalid element type prints as "invalid", whatever its operation;
        /// user-defined items show their name in brackets instead of a size.
        /// </summary>
        public override string ToString()
        {
            if (!eltype.IsValid)
            {
                return "invalid";
            }
            else if (eltype == StrelType.UserDefined)
            {
                return optype.ToString() + " " + eltype.ToString() + " (" + user + ")";
            }
            else
            {
                return optype.ToString() + " " + eltype.ToString() + " " + size.ToString();
            }
        }

        public static string GenString(OpType optype, StrelType eltype, int size)
        {
            return new MolItem(optype, eltype, size).ToString();
        }
    }
}
