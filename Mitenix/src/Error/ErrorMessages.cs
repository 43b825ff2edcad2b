/*
 * Maps each TypeOfError to its message text. ScriptException formats that text with the arguments
 * the thrower passes and appends the position, and a code with no case here falls back to its enum
 * name.
 */
using System;

namespace Mitenix.Error
{
	/// <summary>
	/// The text of each error code, a format string for the arguments its callers pass.
	/// </summary>
	internal static class ErrorMessages
	{
		internal static string Get(TypeOfError t)
		{
			switch(t)
			{
				case TypeOfError.Ok: return "No error";
				// Placeholders are filled in order from the thrower's arguments:
				// ExpectedEndOfInstruction with the token text b gives "End of instruction
				// expected, found 'b'".
				case TypeOfError.UnexpectedCharacter: return "Unknown character '{0}'";
				case TypeOfError.UnrecognizedEscapeSequence: return "Unrecognized escape sequence '{0}'";
				case TypeOfError.NewLineInConstant: return "New line or end of script in a string constant";
				case TypeOfError.IncorrectValueConstant: return "Incorrect numeric constant";
				// String.Format ignores arguments for a message with no placeholder, but throws a
				// FormatException if a message needs more arguments than were passed.
				case TypeOfError.IncorrectEscapeString: return "'$' must be followed by '\"'";
				case TypeOfError.UnexpectedEndOfFile: return "Unexpected end of script, ';' expected";
				case TypeOfError.UnknownInstruction: return "Unknown instruction";
				case TypeOfError.ExpectedEndOfInstruction: return "End of instruction expected, found '{0}'";
				case TypeOfError.ExpectedExpression: return "Expression expected";
				case TypeOfError.IncompatibleTypes: return "Incompatible types: the variable is {0}, the expression is {1}";
				case TypeOfError.VariableNotDefined: return "Unknown identifier '{0}'";
				case TypeOfError.IdentifierExpected: return "Variable name expected, found '{0}'";
				case TypeOfError.ForbiddenIdentifier: return "'{0}' is a keyword and cannot name a variable";
				case TypeOfError.VariableAlreadyDefined: return "Variable '{0}' is already declared";
				case TypeOfError.VariableFunctionName: return "'{0}' is a function and cannot name a variable";
				case TypeOfError.CloseBracketNotFound: return "')' expected";
				case TypeOfError.EmptyParameter: return "Empty parameter";
				case TypeOfError.InvalidExpressionParameter: return "A parameter has no value";
				case TypeOfError.UndeclaredFunction: return "Undeclared function '{0}'";
				// Takes the function name and its lowercase type list, as in "No function
				// f(integer, double)".
				case TypeOfError.UndeclaredFunctionPrototype: return "No function {0}({1})";
				// Takes the function's name and the message of the exception it threw.
				case TypeOfError.FunctionCallFailed: return "Function '{0}' failed: {1}";
				case TypeOfError.VariableNotInitialized: return "Variable '{0}' is not initialized";
				case TypeOfError.VariableDeleted: return "Variable '{0}' has been deleted";
			}

			// A code with no case here shows its enum name, which has no placeholders, so any
			// arguments are ignored.
			return t.ToString();
		}
	}
}
