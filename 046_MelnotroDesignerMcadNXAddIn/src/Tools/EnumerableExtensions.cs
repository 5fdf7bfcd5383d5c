using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mcad.NXAddIn
{
    public static class EnumerableExtensions
    {
        /// <summary>The first item of each key, in the order of the sequence (.NET Framework's LINQ has no DistinctBy).</summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in items)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
