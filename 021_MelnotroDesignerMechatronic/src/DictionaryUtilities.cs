using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic
{
    public static class DictionaryUtilities
    {
        /// <summary>
        /// A null source gives an empty dictionary; duplicate Item1 keys throw from Add.
        /// </summary>
        public static Dictionary<T1, T2> MakeDictionaryFromTuples<T1, T2>(IEnumerable<Tuple<T1, T2>> tuples)
        {
            var result = new Dictionary<T1, T2>();
            if (tuples == null)
            {
                return result;
            }

            foreach (var tuple in tuples)
            {
                result.Add(tuple.Item1, tuple.Item2);
            }

            return result;
        }

        /// <summary>Adds every entry of the source (the Creo add-in joins its rigid and flex region maps); a key already present throws from Add.</summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> target, IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            foreach (var pair in source)
            {
                target.Add(pair.Key, pair.Value);
            }
        }
    }

}
