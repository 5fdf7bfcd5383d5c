/*
 * Recognizes the bidirectional marks U+200E and U+200F and the embedding and override controls
 * U+202A to U+202E; the range test rejects most characters early.
 */
namespace Melnotro.Designer.Mechatronic
{
    public static class CharUtils
    {
        public static bool IsBidirectionalControlChar(char c) => c >= '\u200E' && c <= '\u202E'
                                                                 && (c == '\u200E' || c == '\u200F'
                                                                     || c == '\u202A' || c == '\u202B'
                                                                     || c == '\u202C' || c == '\u202D' || c == '\u202E');
    }
}
