/*
 * Name-keyed store of script variables, shared by parsing and running through
 * ScriptContext.Variables and enumerable over its items. Entries are never removed here.
 * UndeclareAll only resets statuses, so IsDeclared, which tests whether the key is present, still
 * reports names whose status is Undeclared.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Mitenix.Variables
{
    internal class VariableSet : IEnumerable<VariableItem>
    {
        private Dictionary<string, VariableItem> _variables
            = new Dictionary<string, VariableItem>();

        internal VariableSet()
        {}

        internal void UndeclareAll()
        {
            foreach(KeyValuePair<string, VariableItem> kvp 
                    in _variables)
            {
                kvp.Value.Status = VariableStatus.Undeclared;
            }
        }

        internal bool IsDeclared(string Name)
        {
            return _variables.ContainsKey(Name);
        }

        internal void DeclareVariable(VariableType Type,
                                    string Name)
        {
            // Dictionary.Add throws ArgumentException if the name is already present, even when
            // its status is Undeclared.
            _variables.Add(Name, new VariableItem(
                                   VariableStatus.Declared, Type, Name));
        }

        internal VariableItem this[string Name]
        {
            get 
            {
                // Throws KeyNotFoundException for an unknown name, so callers check IsDeclared
                // first.
                return _variables[Name];
            }
        }

        #region IEnumerable members
        
        IEnumerator<VariableItem> IEnumerable<VariableItem>.GetEnumerator()
        {
            return ((IEnumerable<VariableItem>)_variables.Values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() 
        {
            return ((IEnumerable)_variables.Values).GetEnumerator();
        }

        #endregion
    }
}
