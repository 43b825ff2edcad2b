using System;
using System.Reflection;

using Mitenix.Error;
using Mitenix.Variables;

namespace Mitenix.Functions
{
    /// <summary>
    /// The functions every script can call. The program registers public static methods here at
    /// start-up; the script types image, string, integer and double are IImage, string, long and
    /// double.
    /// </summary>
    public static class BuildInFunctions
    {
        internal static readonly FunctionSet Functions = new FunctionSet();

        /// <summary>
        /// Makes cls.methodName(paramTypes), which must return returnType, callable as scriptName.
        /// Overloads of one script name must share the return type.
        /// </summary>
        public static void Register(Type cls, string methodName, Type returnType,
            string scriptName, Type[] paramTypes)
        {
            MethodInfo mi = cls.GetMethod(methodName, 
                BindingFlags.Public | BindingFlags.Static, null, paramTypes, null);

            if(mi == null || mi.ReturnType != returnType)
                throw new InternalException("No method {0} {1}.{2}({3})",
                    returnType, cls, methodName, String.Join<Type>(", ", paramTypes));

            VariableType[] vts = new VariableType[paramTypes.Length];

            for(int i = 0; i<paramTypes.Length; i++)
            {
                vts[i] = ToVariableType(paramTypes[i]);
                if(vts[i] == VariableType.Void)
                    throw new InternalException("A parameter of {0} is void", scriptName);
            }

            Functions.AddFunction(new FunctionItem(mi, ToVariableType(returnType), 
                new FunctionPrototype(scriptName, vts)));
        }

        private static VariableType ToVariableType(Type t)
        {
            if(t == typeof(void))
                return VariableType.Void;
            if(t == typeof(IImage))
                return VariableType.Image;
            if(t == typeof(string))
                return VariableType.String;
            if(t == typeof(long))
                return VariableType.Integer;
            if(t == typeof(double))
                return VariableType.Double;

            throw new InternalException("{0} is not a script type", t);
        }
    }
}
