using System.Text.RegularExpressions;

namespace Pelrobex
{
    /// <summary>
    /// Text helpers.
    /// </summary>
    public static class Txt
    {
        /// <summary>
        /// Replaces every run of white space with repl.
        /// </summary>
        public static string ReplaceSpace(string str, string repl)
        {
            return Regex.Replace(str, @"\s+", repl);
        }

        /// <summary>
        /// Replaces every character listed in chars with repl.
        /// </summary>
        public static string ReplaceAll(string str, string chars, char repl)
        {
            foreach (char c in chars) str = str.Replace(c, repl);
            return str;
        }
    }
}
