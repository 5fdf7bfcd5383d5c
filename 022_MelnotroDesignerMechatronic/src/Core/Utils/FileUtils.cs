using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// Makes a 3D model name usable as a file name: path and wildcard characters (and, with
        /// replaceSpaces, blanks) become underscores, and a positive maxLength cuts the result.
        /// </summary>
        public static string RemoveIllegalCharactersInModelName(string name, bool replaceSpaces = true, int maxLength = -1)
        {
            if (name == null)
            {
                return null;
            }
            var illegal = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '%', '|', '[', ']', '*', '"' });
            if (replaceSpaces)
            {
                illegal = illegal.Concat(new[] { ' ' });
            }
            var result = illegal.Aggregate(name, (current, c) => current.Replace(c, '_'));
            return maxLength > 0 && result.Length > maxLength ? result.Substring(0, maxLength) : result;
        }

        /// <summary>
        /// Each character not allowed in a file name becomes its hex code, so ':' (58) becomes "3A".
        /// </summary>
        public static string RemoveIllegalPathChars(this string str)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                str = str.Replace(c.ToString(), string.Format("{0:X}", System.Convert.ToUInt16(c)));
            }
            return str;
        }

        /// <summary>Lower-case hex MD5 of the bytes, with the given hasher.</summary>
        public static string GetMd5Hash(MD5 md5Hash, byte[] data)
        {
            return string.Concat(md5Hash.ComputeHash(data).Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Lower-case hex MD5 of a Parasolid text model without its header (which holds the date and the writing
        /// program), so the same bodies exported twice hash the same; a file without the header's end mark is
        /// hashed whole.
        /// </summary>
        public static string ComputeParasolidModelHash(string filePath)
        {
            const string EndOfHeader = "**END_OF_HEADER";
            var text = File.ReadAllText(filePath);
            var end = text.IndexOf(EndOfHeader, System.StringComparison.Ordinal);
            var body = end < 0 ? text : text.Substring(end + EndOfHeader.Length);
            using (var md5 = MD5.Create())
            {
                return GetMd5Hash(md5, System.Text.Encoding.UTF8.GetBytes(body));
            }
        }

        /// <summary>Lower-case hex MD5 of a file's content.</summary>
        public static string GetMd5FileHash(string filePath)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filePath))
            {
                return string.Concat(md5.ComputeHash(stream).Select(b => b.ToString("x2")));
            }
        }
    }
}
