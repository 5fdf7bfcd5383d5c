/*
 * Checks multiset equality by counting the items of the first collection in a dictionary, then
 * subtracting a count for each item of the second. Nulls go to a separate counter because
 * Dictionary keys cannot be null. The extension gives a matching order-independent hash.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Utilities
{
    /// <summary>
    /// Compares two collections as multisets: the same items with the same counts, in any order.
    /// </summary>
    public class CollectionsComparer<T>
    {
        public bool AreEquivalent(IEnumerable<T> first, IEnumerable<T> second)
        {
            if (first == null || second == null)
            {
                // Both null gives true, only one null gives false.
                return ReferenceEquals(first, second);
            }

            var counts = new Dictionary<T, int>();
            int nullCount = 0;
            foreach (T item in first)
            {
                if (item == null) { nullCount++; continue; }
                int count;
                counts.TryGetValue(item, out count);
                counts[item] = count + 1;
            }

            foreach (T item in second)
            {
                if (item == null) { nullCount--; continue; }
                int count;
                // A missing or used-up item means the second collection has an extra copy. For
                // example, {a} vs {a,a}: the second a finds count 0, so the result is false.
                if (!counts.TryGetValue(item, out count) || count == 0)
                {
                    return false;
                }
                counts[item] = count - 1;
            }

            // Leftover counts mean the first collection had extras. For example, {a,a} vs {a}: a
            // stays at 1, so the result is false.
            return nullCount == 0 && counts.Values.All(c => c == 0);
        }
    }

    public static class CollectionsComparerExtensions
    {
        /// <summary>
        /// Order-independent hash, so collections that CollectionsComparer finds equivalent hash
        /// equal.
        /// </summary>
        public static int GetSequenceHashCode<T>(this IEnumerable<T> sequence)
        {
            int hash = 0;
            foreach (T item in sequence)
            {
                // Addition does not depend on order, so any permutation hashes the same. The
                // unchecked keyword wraps on overflow instead of throwing.
                hash = unchecked(hash + (item == null ? 0 : item.GetHashCode()));
            }
            return hash;
        }
    }
}
