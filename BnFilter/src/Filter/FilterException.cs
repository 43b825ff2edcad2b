/*
 * An exception that carries only a message and can be created only inside this assembly.
 */
using System;

namespace BnFilter.Filter
{
    public class FilterException : Exception
    {
        internal FilterException(string msg)
            : base(msg)
		{
		}
    }
}
