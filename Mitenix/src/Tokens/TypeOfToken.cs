namespace Mitenix.Tokens {
	enum TypeOfToken {
		/// <summary>
		/// End is zero, so a default-initialised token reads as End.
		/// </summary>
		End,				// Another end of script or code
		Literal,			// HelloWorld
		StringConstant,		// "Hello, World!"
		IntegerConstant,	// 123
		DoubleConstant,		// 123.321
		Comma,				// ,
		Dot,				// .
		Semicolon,			// ;
		Assign,				// =
		Plus,				// +
		Minus,				// -
		BracketOpen,		// (
		BracketClose		// )
	}
}
