/*
 * Observable collection that drops every Reset notification and reports Clear as one Remove event
 * listing the former items. It also has helpers to add many items and to sort in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Melnotro.Designer.LayerStackManager
{
    public class ObservableCollectionEx<T>: ObservableCollection<T>
    {
        /// <summary>
        /// The items are copied before the base clear empties the list. The base raises Reset,
        /// which the override below drops, so listeners learn of the change only from the Remove
        /// event carrying the copy.
        /// </summary>
        protected override void ClearItems()
        {
            List<T> items = new List<T>(this);
            base.ClearItems();
            base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, items));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // For some reason WPF doesn't like Reset notifications, seems to throw unhandled exceptions inside its code
            // So we discard them instead
            if (e.Action != NotifyCollectionChangedAction.Reset)
            {
                base.OnCollectionChanged(e);
            }
        }

        /// <summary>
        /// Items are added one at a time, so listeners get one Add event per item.
        /// </summary>
        public void AddRange(IEnumerable<T> range)
        {
            foreach(T item in range)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// Sorts the backing list directly, so no collection-changed event is raised and bound
        /// views are not told of the new order.
        /// </summary>
        public void Sort(Comparison<T> c)
        {
            List<T> data = (List<T>)this.Items;
            data.Sort(c);
        }
    }
}
