/*
 * Adds items one at a time through Add, so each item raises its own collection-changed
 * notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melnotro.Designer.PcbDrawing
{
    public static class ObservableCollectionExtension
    {
        public static void AddRange<TSource>(this ObservableCollection<TSource> source, IEnumerable<TSource> items)
        {
            foreach (var item in items)
            {
                source.Add(item);
            }
        }
    }
}
