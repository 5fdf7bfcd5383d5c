/*
 * A string equality comparer that treats null as the empty string, so Equals(null, "") is true. It
 * uses the given comparer, or ordinal when none is given.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic
{
    public class NullStringComparer : IEqualityComparer<string>
    {
        private IEqualityComparer<string> comparer;

        public NullStringComparer(IEqualityComparer<string> comparer = null)
        {
            this.comparer = comparer;
        }

        public bool Equals(string x, string y)
        {
            if (x == null)
                x = string.Empty;
            if (y == null)
                y = string.Empty;

            // The ordinal fallback is stored on first use. GetHashCode applies the same fallback,
            // so equal strings still hash alike.
            if (comparer == null)
                comparer = StringComparer.Ordinal;

            return comparer.Equals(x, y);
        }

        public int GetHashCode(string obj)
        {
            return (comparer ?? StringComparer.Ordinal).GetHashCode(obj ?? string.Empty);
        }
    }

}
