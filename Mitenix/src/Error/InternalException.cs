/*
 * Error for broken interpreter invariants; the message is the description run through
 * String.Format with the given arguments, preceded by a marker line.
 */
using System;
using System.Resources;

using MSG = Mitenix.Error.ErrorMessages;

namespace Mitenix.Error
{
	public class InternalException : MitenixException 
	{
		internal InternalException(string description, params Object[] p) 
			: base( "[Internal error]\r\n"+
					String.Format(description, p))
		{}
	}
}
