/*
 * Exercises the Mitenix script language with functions that exist only for these tests. The static
 * constructor of MtFunctions registers those functions into the global function set. Each test
 * then parses and runs a script and reads its declared variables back as "type name=value" text.
 * Cases cover constants of each type, overload choice by argument type, stepping with delete and
 * restart, and the line and character that syntax and run-time errors report.
 */
using System;
using System.Linq;
using Mitenix;
using Mitenix.Error;
using Mitenix.Functions;
using Xunit;

namespace BlueNote.Tests
{
    /// <summary>
    /// Script functions for the language rules, registered once into the global function set
    /// under names the program does not use.
    /// </summary>
    public static class MtFunctions
    {
        /// <summary>
        /// Minimal image value for scripts. Its Description is what both the variable display and
        /// mt_kind show, for example "&lt;cat&gt;".
        /// </summary>
        public class Picture : IImage
        {
            public string Name;
            public bool IsEmpty { get { return false; } }
            public string Description { get { return "<" + Name + ">"; } }
            public void Dispose() { }
        }

        public static IImage mt_picture(string name) { return new Picture { Name = name }; }
        public static long mt_twice(long k) { return 2 * k; }
        public static string mt_kind(long k) { return "integer " + k; }
        /// <summary>
        /// The invariant culture prints 2.5 as "2.5" whatever the machine's locale.
        /// </summary>
        public static string mt_kind(double d) { return "double " + d.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string mt_kind(string s) { return "string " + s; }
        public static string mt_kind(IImage img) { return "image " + img.Description; }
        /// <summary>
        /// The exception's message reaches the script error after "failed: ", as in "Function
        /// 'mt_fail' failed: no disk".
        /// </summary>
        public static void mt_fail() { throw new InvalidOperationException("no disk"); }

        /// <summary>
        /// C# runs a static constructor before the first use of any static member. Calling Parse
        /// therefore registers everything once, before any script is parsed.
        /// </summary>
        static MtFunctions()
        {
            Type c = typeof(MtFunctions), l = typeof(long), s = typeof(string), i = typeof(IImage);
            BuildInFunctions.Register(c, "mt_picture", i, "mt_picture", new[] { s });
            BuildInFunctions.Register(c, "mt_twice", l, "mt_twice", new[] { l });
            foreach (Type t in new[] { l, typeof(double), s, i })
                BuildInFunctions.Register(c, "mt_kind", s, "mt_kind", new[] { t });
            // The empty Type array registers a function that takes no arguments, and typeof(void)
            // gives it no return type.
            BuildInFunctions.Register(c, "mt_fail", typeof(void), "mt_fail", new Type[0]);
        }

        /// <summary>
        /// Script.Parse as the script window calls it; the first call registers the functions.
        /// </summary>
        public static Script Parse(string text)
        {
            // Going through this method rather than calling Script.Parse directly is what triggers
            // the static constructor.
            return Script.Parse(text);
        }
    }

    public class MitenixTests
    {
        static string Shown(Script script)
        {
            // Only declared variables are kept, so a deleted variable drops out of the text.
            // Entries are joined with "; " in the order of the Variables list.
            return string.Join("; ", script.Variables.Where(v => v.IsDeclared)
                .Select(v => v.DisplayType + " " + v.DisplayName + "=" + v.DisplayValue));
        }

        [Theory]
        [InlineData("integer a, b; a = 42; b = -7;", "integer a=42; integer b=-7")]
        [InlineData("double d; d = -.5;", "double d=-0.5")]
        [InlineData("string s, r; s = \"C:\\dir\"; r = $\"x\\ty\";", "string s=\"C:\\dir\"; string r=\"x\ty\"")]
        [InlineData("image m; m = mt_picture(\"cat\");", "image m=<cat>")]
        public void DeclaredVariablesTakeConstantsOfTheirType(string text, string shown)
        {
            Script script = MtFunctions.Parse(text);
            script.Run();
            Assert.Equal(shown, Shown(script));
        }

        [Theory]
        [InlineData("mt_kind(mt_twice(mt_twice(3)))", "integer 12")]
        [InlineData("mt_kind(2.5)", "double 2.5")]
        [InlineData("mt_kind(\"a, (b)\")", "string a, (b)")]
        [InlineData("mt_kind(mt_picture(\"dog\"))", "image <dog>")]
        public void CallsPickTheOverloadByArgumentType(string call, string result)
        {
            Script script = MtFunctions.Parse("string s; s = " + call + ";");
            script.Run();
            Assert.Equal("string s=\"" + result + "\"", Shown(script));
        }

        [Fact]
        public void StepsLineByLineDeletesAndRestarts()
        {
            Script script = MtFunctions.Parse("integer a;\r\na = mt_twice(4);\r\n\r\ndelete a;\r\n");
            Assert.False(script.Started);
            Assert.False(script.Step());                 // Begin
            Assert.Equal(1, script.CurrentLineNr);
            script.Step();
            Assert.Equal("integer a=", Shown(script));
            // Step returns false while instructions remain and true when the last one has run.
            Assert.False(script.Step());
            Assert.Equal("integer a=8", Shown(script));
            Assert.Equal(4, script.CurrentLineNr);
            // Deleting the only variable leaves nothing declared, so the shown text is empty.
            Assert.True(script.Step());
            Assert.True(script.Finished);
            Assert.Equal("", Shown(script));
            // A finished script answers further steps with false.
            Assert.False(script.Step());

            // Restart returns the script to its not-started state, so Run can execute it from the
            // beginning.
            script.Restart();
            Assert.False(script.Started);
            script.Run();
            Assert.True(script.Finished);
        }

        [Theory]
        [InlineData("string s;\r\ns = $", 2, 6, "'$' must be followed by '\"'")]
        [InlineData("string s; s = $\"a\" 1;", 1, 20, "End of instruction expected, found '1'")]
        [InlineData("integer a;\r\nstring b, a;", 2, 11, "Variable 'a' is already declared")]
        [InlineData("integer a;\r\n  a = mt_nothing(1);", 2, 7, "Undeclared function 'mt_nothing'")]
        [InlineData("integer a;\r\n  a = mt_twice(\"x\");", 2, 7, "No function mt_twice(string)")]
        [InlineData("integer n;\r\nn = 2.5;", 2, 5, "Incompatible types")]
        [InlineData("integer n;\r\nn = ;", 2, 5, "Expression expected")]
        public void SyntaxErrorsGiveLineAndChar(string text, int line, int chr, string message)
        {
            // Positions are 1-based. In "s = $" the '$' is character 5, and the error is reported
            // at character 6, where the '"' was expected.
            SyntaxErrorException e = Assert.Throws<SyntaxErrorException>(() => MtFunctions.Parse(text));
            Assert.Equal(line + "," + chr, e.LineNr + "," + e.CharNr);
            // StartsWith lets the message carry more text after the part checked.
            Assert.StartsWith(message, e.Message);
        }

        [Theory]
        [InlineData("integer a;\r\nmt_twice(a);", 2, 10, "Variable 'a' is not initialized")]
        [InlineData("integer a; a = 1; delete a;\r\nmt_twice(a);", 2, 10, "Variable 'a' has been deleted")]
        [InlineData("mt_twice(1);\r\n  mt_fail();", 2, 3, "Function 'mt_fail' failed: no disk")]
        public void RunTimeErrorsStopAtTheirLine(string text, int line, int chr, string message)
        {
            Script script = MtFunctions.Parse(text);
            ScriptException e = Assert.Throws<ScriptException>(() => script.Run());
            // The position points at the failing item. In "mt_twice(a);" it is the a at character
            // 10, and in the indented mt_fail call it is character 3. CurrentLineNr stays on that
            // line.
            Assert.Equal(message + " (line " + line + ", char " + chr + ")", e.Message);
            Assert.Equal(line, script.CurrentLineNr);
        }
    }
}
