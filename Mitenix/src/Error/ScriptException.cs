using System;

namespace Mitenix.Error
{
	/// <summary>
	/// An error at a place in the script. The message ends with the line and character, because
	/// the script window shows only the message for errors found at run time.
	/// </summary>
	public class ScriptException : MitenixException 
	{
		public readonly int LineNr;
		public readonly int CharNr;

		internal ScriptException(Position ScriptPos, 
		                         TypeOfError Type,
		                         params Object[] args) 
			: base(String.Format(ErrorMessages.Get(Type), args) +
			       String.Format(" (line {0}, char {1})", ScriptPos.LineNr, ScriptPos.CharNr))
		{
			LineNr = ScriptPos.LineNr;
			CharNr = ScriptPos.CharNr;
		}
	}
}
