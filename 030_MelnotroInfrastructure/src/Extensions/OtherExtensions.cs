/*
 * Converts byte arrays to and from hexadecimal text, two characters per byte.
 */
using System;
using System.Text;

namespace Melnotro.Infrastructure.Extensions
{
    public static class OtherExtensions
    {
        public static string ToHexString(this byte[] data)
        {
            var hex = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                // x2 pads to two lowercase digits, so {0x0A, 0xFF} becomes "0aff".
                hex.AppendFormat("{0:x2}", b);
            }
            return hex.ToString();
        }

        public static byte[] FromHexString(this string s)
        {
            var length = s.Length / 2;
            var bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // Each byte is parsed from the pair at offset i*2 in base 16.
                bytes[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
