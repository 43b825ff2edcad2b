using System;

namespace BnFilter
{
	//
	// Błąd wczytywania i zapsywywania obrazu
	//
	public class BnImageIOException : Exception
	{
		/// <summary>
		/// The constructor is internal, so only this library raises the exception.
		/// </summary>
		internal BnImageIOException(string msg)	: base(msg)	{ }
	}
}
