using System;
using System.Globalization;

namespace Pelrobex
{
    /// <summary>
    /// Small numeric helpers. Floats are written and read in the invariant culture, so texts
    /// saved on one machine read back on another.
    /// </summary>
    public static class JMath
    {
        public static int Clamp(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        public static float Clamp(float value, float min, float max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        public static int Max(params int[] values)
        {
            int max = values[0];
            foreach (int v in values) max = Math.Max(max, v);
            return max;
        }

        /// <summary>
        /// The number of digits of the value written in the radix, e.g. 100 in radix 10 has 3.
        /// </summary>
        public static int Digits(int value, int radix)
        {
            int digits = 1;
            for (value = Math.Abs(value); value >= radix; value /= radix) digits++;
            return digits;
        }

        public static string Flt2Str(float value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a float; text that is no number gives the fallback.
        /// </summary>
        public static float Str2Flt(string str, float fallback)
        {
            float value;
            if (float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return fallback;
        }

        /// <summary>
        /// Rewrites the text as Flt2Str writes it, or as the fallback if it is no number.
        /// </summary>
        public static string NormalizeStrForFlt(string str, float fallback)
        {
            return Flt2Str(Str2Flt(str, fallback));
        }
    }
}
