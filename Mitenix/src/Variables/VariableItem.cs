using System;
using System.Globalization;

namespace Mitenix.Variables
{
    /// <summary>
    /// A script variable: its status, type and value, and the texts the script window shows for
    /// it.
    /// </summary>
    public class VariableItem
    {
        internal VariableStatus Status;
        internal readonly VariableType Type;
        internal readonly string Name;
        internal object Value;

        internal VariableItem(VariableStatus Status, VariableType Type, string Name)
        {
            this.Status = Status;
            this.Type = Type;
            this.Name = Name;
        }

        /// <summary>
        /// The image is not disposed: its window still owns it.
        /// </summary>
        internal void Delete()
        {
            Status = VariableStatus.Deleted;
            Value = null;
        }

        public bool IsDeclared
        {
            get 
            { 
                return Status == VariableStatus.Declared 
                    || Status == VariableStatus.Initialized
                    || Status == VariableStatus.Used; 
            }
        }

        public string DisplayName
        {
            get { return Name; }
        }

        /// <summary>
        /// The keyword that declares the type, as in "integer".
        /// </summary>
        public string DisplayType
        {
            get { return Type.ToString().ToLowerInvariant(); }
        }

        public string DisplayValue
        {
            get
            {
                if(Value == null)
                    return "";
                if(Value is IImage)
                    return ((IImage)Value).Description;
                if(Value is string)
                    return "\"" + Value + "\"";

                return Convert.ToString(Value, CultureInfo.InvariantCulture);
            }
        }
    }
}
