/*
 * Pairs a prototype and return type with a reflected method. Call invokes that method with no
 * target object, so the method must be static, and it passes the parameters array straight
 * through. Any exception the method throws arrives wrapped in a TargetInvocationException.
 */
using System.Reflection;

using Mitenix.Variables;

namespace Mitenix.Functions
{
    internal class FunctionItem
    {
        private MethodInfo _methodInfo;

        private VariableType _returnType;
        internal VariableType ReturnType
        {
            get { return _returnType; }
        }

        internal string Name
        {
            get { return _prototype.Name; }
        }

        private FunctionPrototype _prototype;
        internal FunctionPrototype Prototype
        {
            get { return _prototype; }
        }

        internal FunctionItem(MethodInfo methodInfo, VariableType returnType,
            FunctionPrototype prototype)
        {
            _prototype = prototype;
            _returnType = returnType;
            _methodInfo = methodInfo;
        }

        internal object Call(object[] parameters)
        {
            return _methodInfo.Invoke(null, parameters);
        }
    }
}
