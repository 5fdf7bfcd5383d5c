using System.IO;
using System.Linq;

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
    }
}
