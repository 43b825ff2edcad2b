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
        internal bool byrec;

        internal MolItem(OpType optype, string user, bool byrec = false)
        {
            this.byrec = byrec;
            this.optype = optype;
            eltype = StrelType.UserDefined;
            size = 0;
            this.user = user;
        }

        internal MolItem(OpType optype, StrelType eltype, int size, bool byrec = false)
        {
            this.byrec = byrec;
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
        /// user-defined items show their name in brackets instead of a size. By reconstruction
        /// puts "rec" after the operation, as in "o rec c 3".
        /// </summary>
        public override string ToString()
        {
            string op = optype.ToString() + (byrec ? " rec" : "");
            if (!eltype.IsValid)
            {
                return "invalid";
            }
            else if (eltype == StrelType.UserDefined)
            {
                return op + " " + eltype.ToString() + " (" + user + ")";
            }
            else
            {
                return op + " " + eltype.ToString() + " " + size.ToString();
            }
        }

        public static string GenString(OpType optype, StrelType eltype, int size)
        {
            return new MolItem(optype, eltype, size).ToString();
        }
    }
}
