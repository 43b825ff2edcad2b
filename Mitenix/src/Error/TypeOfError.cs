/*
 * Defines numeric error codes with Ok as zero, arranged in blocks that begin at explicitly
 * assigned values.
 */
namespace Mitenix.Error {
	enum TypeOfError {
		Ok,
		UnexpectedCharacter = 1,
		UnrecognizedEscapeSequence,
		NewLineInConstant,
		IncorrectValueConstant,
		IncorrectEscapeString,
		/// <summary>
		/// Restarting at 11 leaves 6 through 10 unused, and the implicit members that follow give
		/// VariableNotDefined the value 15.
		/// </summary>
		UnexpectedEndOfFile = 11,
		UnknownInstruction,
		ExpectedEndOfInstruction,
		ExpectedExpression,
		IncompatibleTypes,
		VariableNotDefined,
		IdentifierExpected = 21,
		ForbiddenIdentifier,
		VariableAlreadyDefined,
		VariableFunctionName,
		CloseBracketNotFound = 31,
		EmptyParameter,
		InvalidExpressionParameter,
		UndeclaredFunction,
		UndeclaredFunctionPrototype,
		FunctionCallFailed = 101,
		VariableNotInitialized = 111,
		VariableDeleted
	}
}
