// String helper the board writer and the IDX export call (no file held it; written from their calls).
namespace Melnotro.Designer.EdmdCollaboration
{
    internal static class StringUtilities
    {
        /// <summary>
        /// The text without the given prefix, when it starts with it; otherwise the text as is.
        /// </summary>
        public static string CutStart(string target, string cutString)
        {
            return target.StartsWith(cutString) ? target.Substring(cutString.Length) : target;
        }
    }
}
