using System;

namespace Mitenix.Error
{
	/// <summary>
	/// The base of every exception the interpreter throws.
	/// </summary>
	public class MitenixException : Exception 
	{
		internal MitenixException(string message) 
			: base(message)
		{}
	}
}
