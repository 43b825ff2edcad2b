/*
 * Kinds of parsed command, stored in each command's Type and used to recognise Begin, End and
 * Empty commands.
 */
namespace Mitenix.Commands
{
    internal enum TypeOfCommand
    {
        Begin = 0,
        End = 1,
        Empty = 2,
        VarDeclare = 3,
        VarDelete = 4,
        Constant = 5,
        Variable = 6,
        FunctionCall = 7,
        Assign = 8,
    }
}
