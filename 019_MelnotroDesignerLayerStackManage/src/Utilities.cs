using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.UI;

namespace Melnotro.Designer.LayerStackManager
{
    internal static class EnumerableExtensions
    {
        #region SetEquals

        /// <summary>
        /// Determines whether two sequences are equal as unordered sets.
        /// </summary>
        /// <param name="first">An System.Collections.Generic.IEnumerable<T> whose elements to compare with the ones in second.</param>
        /// <param name="second">An System.Collections.Generic.IEnumerable<T> whose elements to compare with the ones in first.</param>
        /// <returns>Returns true if both sequences contains the same count of the same items or if they are both null.</returns>
        public static bool SetEquals<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            // The same reference, including both null, counts as equal. If only first is null, the
            // result is false.
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            return first != null && new MultiSetComparer<T>().Equals(first, second);
        }

        #endregion
    }

    #region Other Classes
    /// <summary>
    /// Represents an equality comparer for two sequences.
    /// </summary>
    /// <typeparam name="T">Type of the items stored in each sequence.</typeparam>
    internal class MultiSetComparer<T> : IEqualityComparer<IEnumerable<T>>
    {
        #region Methods

        /// <summary>
        /// Determines whether two sequences are equal as unordered sets that is to say
        /// if the elements are stored in a different order in the collections but they
        /// are still considered equal
        /// </summary>
        /// <param name="first">An System.Collections.Generic.IEnumerable<T> whose elements to compare with the ones in second.</param>
        /// <param name="second">An System.Collections.Generic.IEnumerable<T> whose elements to compare with the ones in first.</param>
        /// <returns>Returns true if both sequences contains the same count of the same items or if they are both null.</returns>
        public bool Equals(IEnumerable<T> first, IEnumerable<T> second)
        {
            // Two null sequences are equal. One null against a non-null sequence is not.
            if (first == null || second == null)
            {
                return first == second;
            }

            if (ReferenceEquals(first, second))
            {
                return true;
            }

            ICollection<T> firstCollection = first as ICollection<T>;
            ICollection<T> secondCollection = second as ICollection<T>;
            // The counts are compared cheaply only when both sequences are ICollection. Otherwise
            // the full multiset count decides.
            if (firstCollection != null && secondCollection != null)
            {
                if (firstCollection.Count != secondCollection.Count)
                {
                    return false;
                }

                if (firstCollection.Count == 0)
                {
                    return true;
                }
            }

            return !HaveMismatchedElement(first, second);
        }

        /// <summary>
        /// Compares occurrence counts per element, so [a,a,b] differs from [a,b,b]. Null items are
        /// counted apart, because a Dictionary cannot hold a null key.
        /// </summary>
        private static bool HaveMismatchedElement(IEnumerable<T> first, IEnumerable<T> second)
        {
            int firstNullCount, secondNullCount;

            Dictionary<T, int> firstElementCounts = GetElementCounts(first, out firstNullCount);
            Dictionary<T, int> secondElementCounts = GetElementCounts(second, out secondNullCount);

            if (firstNullCount != secondNullCount || firstElementCounts.Count != secondElementCounts.Count)
            {
                return true;
            }

            foreach (KeyValuePair<T, int> keyValuePair in firstElementCounts)
            {
                firstNullCount = keyValuePair.Value;
                // A key missing from the second map leaves the count at 0, which then mismatches.
                secondElementCounts.TryGetValue(keyValuePair.Key, out secondNullCount);

                if (firstNullCount != secondNullCount)
                {
                    return true;
                }
            }

            return false;
        }

        private static Dictionary<T, int> GetElementCounts(IEnumerable<T> enumerable, out int nullCount)
        {
            Dictionary<T, int> dictionary = new Dictionary<T, int>();
            nullCount = 0;
            foreach (T t in enumerable)
            {
                if (t == null)
                {
                    nullCount++;
                    continue;
                }

                int count;
                dictionary.TryGetValue(t, out count);
                count++;
                dictionary[t] = count;
            }

            return dictionary;
        }

        /// <summary>
        /// Items are ordered first, so the hash ignores their order. This needs T to be comparable,
        /// and a null item throws.
        /// </summary>
        public int GetHashCode(IEnumerable<T> enumerable)
        {
            int hash = 17;
            foreach (T t in enumerable.OrderBy(x => x))
            {
                hash = hash * 23 + t.GetHashCode();
            }

            return hash;
        }

        #endregion
    }

    #endregion
}
