/*
 * Registry of callable functions that allows overloading by parameter types, with one return type
 * shared by all overloads of a name. One dictionary maps each full prototype to its FunctionItem.
 * The other maps a name to the return type that all its overloads must share. AddFunction keeps
 * the two in step, and the lookups return null instead of throwing when nothing matches.
 */
using System.Collections.Generic;

using Mitenix.Error;
using Mitenix.Variables;

namespace Mitenix.Functions
{
    internal class FunctionSet
    {
        Dictionary<FunctionPrototype, FunctionItem> _functions
            = new Dictionary<FunctionPrototype, FunctionItem>();
        Dictionary<string, VariableType> _functionsNames
            = new Dictionary<string, VariableType>();

        internal FunctionSet()
        {}

        internal bool IsDeclaredPrototype(FunctionPrototype prototype)
        {
            return _functions.ContainsKey(prototype);
        }

        internal bool IsDeclaredName(string Name)
        {
            return _functionsNames.ContainsKey(Name);
        }

        internal VariableType GetReturnType(string Name)
        {
            // Throws KeyNotFoundException for a name never added, so check IsDeclaredName first.
            return _functionsNames[Name];
        }

        internal void AddFunction(FunctionItem Function)
        { 
            // An exact repeat of a name and its parameter types is rejected, while a new parameter
            // list for an existing name is accepted as an overload.
            if(GetFunction(Function.Name, Function.Prototype.ParamTypes)!=null)
                throw new InternalException(
                    "Try to override existing function");
            if(IsDeclaredName(Function.Name) && 
                GetReturnType(Function.Name) != Function.ReturnType)
                throw new InternalException(
                    "Try to change the return value of existing function");

            // The prototype map is updated before the name map, and a name entry is added only for
            // the first overload of that name.
            _functions.Add(Function.Prototype, Function);

            if(_functionsNames.ContainsKey(Function.Name)) 
            {
                if(_functionsNames[Function.Name]!=Function.ReturnType)
                    throw new InternalException(
                        "Overriden function differs with return type");
            }
            else
                _functionsNames.Add(Function.Name, Function.ReturnType);
        }
    
        internal FunctionItem GetFunction(FunctionPrototype prototype)
        {
            if(!_functions.ContainsKey(prototype))
                return null;

            return _functions[prototype];
        }

        internal FunctionItem GetFunction(string Name, 
            params VariableType[] ParamTypes)
        {
            // Builds a temporary prototype so the lookup goes through FunctionPrototype's Equals
            // and GetHashCode.
            return GetFunction(new FunctionPrototype(Name, ParamTypes));
        }
    }
}
