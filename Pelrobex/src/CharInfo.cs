namespace Pelrobex
{
    /// <summary>
    /// Character classes used by the tokenizers. Letters include '_', so a name such as
    /// image_open is read as one literal; digits are '0'..'9' only.
    /// </summary>
    public static class CharInfo
    {
        public static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        public static bool IsLetter(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        public static bool IsLetterOrDigit(char c)
        {
            return IsLetter(c) || IsDigit(c);
        }

        /// <summary>
        /// White space, the new line included.
        /// </summary>
        public static bool IsSpace(char c)
        {
            return c == ' ' || c == '\t' || c == '\r' || c == '\n';
        }

        public static bool IsNewLine(char c)
        {
            return c == '\n';
        }

        public static bool IsSign(char c)
        {
            return c == '+' || c == '-';
        }
    }
}
