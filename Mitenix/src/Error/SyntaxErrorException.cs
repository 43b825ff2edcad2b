/*
 * Script error tied to a source Position and an error kind, with arguments passed on to
 * ScriptException for the message.
 */
using System;

namespace Mitenix.Error
{
	public class SyntaxErrorException : ScriptException 
	{
		internal SyntaxErrorException(Position ScriptPos, 
		                              TypeOfError Type,
		                              params Object[] args) 
			: base(ScriptPos, Type, args)
		{}
	}
}
