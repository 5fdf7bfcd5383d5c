/*
 * Adds a case-insensitive membership test for string sequences that compares the upper-invariant
 * forms of every element and the searched value.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class StringUtils
    {
        public static bool ContainsIgnoreCase(this IEnumerable<string> strings, string val)
        {
            return strings.Select(s => s.ToUpperInvariant()).Contains(val.ToUpperInvariant());
        }
    }
}
