/*
 * Exposes an IStrings as a lazily enumerated sequence, reading items by index and re-reading the
 * count on each step.
 */
using System.Collections.Generic;
using DXP;


namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class StringsAdapterExtension
    {
        public static IEnumerable<string> GetEnumerator(this IStrings stringsAdapter)
        {
            for (int i = 0; i < stringsAdapter.GetCount(); i++)
            {
                yield return stringsAdapter.GetItem(i);
            }
        }
    }
}
