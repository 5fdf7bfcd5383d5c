/*
 * Hex helpers for color channels. ParseCol8 reads two hex digits at an offset into a value from 0
 * to 255. ToHex8 writes one channel as two lowercase hex digits, from either a 0-to-1 float or a
 * byte.
 */
using System;
using System.Linq;

namespace System.Numerics
{
    internal static class ColorUtils
    {
        internal static Int32 ParseCol8(String str, Int32 offset)
        {
            var ret = 0;

            // Example: for "1F" at the offset, '1' gives 1*16 = 16 and 'F' gives 15, so the result
            // is 31. Both str[offset] and str[offset+1] must exist, or the indexer throws.
            for (int i = 0; i < 2; i++)
            {
                var c = (int)str[i + offset];

                int n;
                if (c >= '0' && c <= '9')
                {
                    n = c - '0';
                }
                else if (c >= 'a' && c <= 'f')
                {
                    n = c - 'a';
                    n += 10;
                }
                else if (c >= 'A' && c <= 'F')
                {
                    n = c - 'A';
                    n += 10;
                }
                else
                {
                    // Any non-hex character makes the result -1, so callers must check for it
                    // before using the value.
                    return -1;
                }

                if (i == 0)
                {
                    ret += n * 16;
                }
                else
                {
                    ret += n;
                }
            }

            return ret;
        }

        internal static String ToHex8(Single val)
        {
            // The value is scaled to 0-255, clamped and rounded to the nearest integer, with ties
            // going to even. For example 0.5 gives 127.5, which rounds to 128 and is written as
            // "80"; values above 1 become "ff".
            var col = (Int32)Math.Round((Single)Math.Min(Math.Max(val * 255, 0), 255));
            var builder = String.Empty;

            for (int i = 0; i < 2; i++)
            {
                Char h;
                // The low nibble is taken first and prepended, so the high digit ends up first.
                var n = col & 0xF;
                if (n < 10)
                {
                    h = (Char)('0' + n);
                }
                else
                {
                    h = (Char)('a' + (n - 10));
                }

                col >>= 4;

                builder = h.ToString() + builder;
            }

            return builder;
        }

        internal static String ToHex8(Byte val)
        {
            var builder = String.Empty;

            for (int i = 0; i < 2; i++)
            {
                Char h;
                var n = (int)val & 0xF;
                if (n < 10)
                {
                    h = (Char)('0' + n);
                }
                else
                {
                    h = (Char)('a' + (n - 10));
                }

                // Example: 171 gives 'b' from its low nibble, then 'a' after the shift, which
                // yields "ab".
                val >>= 4;

                builder = h.ToString() + builder;
            }
            return builder;
        }
    }
}
