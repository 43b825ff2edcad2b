/*
 * Declares variable lifecycle states and value kinds, where Undeclared and Void equal zero.
 */
using System;

namespace Mitenix.Variables {
	enum VariableStatus {
		Undeclared,
		Declared,
		Initialized,
		Used,
		Deleted
	}
	enum VariableType {
		Void,
		Image,
		String,
		Integer,
		Double
	}
}
