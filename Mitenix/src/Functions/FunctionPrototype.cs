/*
 * Identifies a function by its name plus its ordered parameter types, and serves as the key under
 * which FunctionSet stores overloads.
 */
using Mitenix.Variables;

namespace Mitenix.Functions
{
    internal class FunctionPrototype
    {
        public readonly string Name;
        public readonly VariableType[] ParamTypes;

        internal FunctionPrototype(string Name, params VariableType[] ParamTypes)
        {
            this.Name = Name;
            this.ParamTypes = ParamTypes;
        }

        public override bool Equals(object o)
        {
            FunctionPrototype fp = o as FunctionPrototype;

            if(fp==null)
                return false;
            if(Name != fp.Name)
                return false;
            // Order matters: ("f", a, b) and ("f", b, a) are different prototypes, and so are
            // prototypes with different numbers of parameters.
            if(ParamTypes.Length != fp.ParamTypes.Length)
                return false;

            for(int i = 0; i<ParamTypes.Length; i++)
            {
                if(ParamTypes[i] != fp.ParamTypes[i])
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Only the name is hashed, so all overloads of a name share one hash code, which stays
            // consistent with Equals.
            return Name.GetHashCode();
        }
    }
}
