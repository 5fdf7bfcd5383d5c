// Plain stand-in for the DevExpress data helpers (DevExpress.Data.Extensions), which no registry serves.
// Only the members the parts call.
using System;
using System.Collections.Generic;

namespace DevExpress.Data.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Index of the first item the predicate accepts; -1 when none does.</summary>
        public static int FindIndex<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int index = 0;
            foreach (var item in source)
            {
                if (predicate(item))
                    return index;
                index++;
            }

            return -1;
        }
    }
}
