/*
 * Sorts an ObservableCollection in place, ascending or descending by a key, by building a sorted
 * copy, clearing the collection and adding the items back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public static class ObservableCollectionExtensions {
        public static void Sort<TSource, TKey>(this ObservableCollection<TSource> source, Func<TSource, TKey> keySelector) {
            // ToList must run before Clear, or the lazy query would read the already emptied
            // collection.
            var sortableList = source.OrderBy(keySelector).ToList();
            source.Clear();
            foreach (TSource item in sortableList) {
                source.Add(item);
            }
        }

        public static void SortByDescending<TSource, TKey>(this ObservableCollection<TSource> source, Func<TSource, TKey> keySelector) {
            var sortableList = source.OrderByDescending(keySelector).ToList();
            source.Clear();
            foreach (TSource item in sortableList) {
                source.Add(item);
            }
        }    
    }
}
