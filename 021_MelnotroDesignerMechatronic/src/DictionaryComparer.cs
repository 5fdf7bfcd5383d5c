/*
 * Compares two dictionaries by their key sets and then value by value, using a value comparer that
 * defaults to the type's default equality.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic
{
    public class DictionaryComparer<TKey, TValue> : IEqualityComparer<Dictionary<TKey, TValue>>
    {
        private IEqualityComparer<TValue> valueComparer;

        public DictionaryComparer(IEqualityComparer<TValue> valueComparer = null)
        {
            this.valueComparer = valueComparer ?? EqualityComparer<TValue>.Default;
        }

        public bool Equals(Dictionary<TKey, TValue> x, Dictionary<TKey, TValue> y)
        {
            // Unequal counts end the check early. The two Except checks then catch key sets that
            // differ while having the same size.
            if (x.Count != y.Count)
            {
                return false;
            }

            // Except uses the default comparer for TKey, not the dictionaries' own key comparers.
            if (x.Keys.Except(y.Keys).Any())
            {
                return false;
            }

            if (y.Keys.Except(x.Keys).Any())
            {
                return false;
            }

            foreach (var xPair in x)
            {
                if (!valueComparer.Equals(xPair.Value, y[xPair.Key]))
                {
                    return false;
                }
            }

            return true;
        }

        public int GetHashCode(Dictionary<TKey, TValue> obj)
        {
            // Hashing by Count alone stays consistent with Equals, since equal dictionaries always
            // have equal counts.
            return obj == null ? 0 : obj.Count;
        }
    }
}
