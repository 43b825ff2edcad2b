/*
 * Signature shared by each command's static Parse, which returns null when the tokens don't match.
 */
using Mitenix.Tokens;

namespace Mitenix.Commands
{
    internal delegate Command ParseDelegate(ListOfToken tokens, ScriptContext context);
}
