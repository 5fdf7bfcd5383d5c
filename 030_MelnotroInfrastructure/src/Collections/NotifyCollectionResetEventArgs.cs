/*
 * Adds the removed items to a Reset notification, because the base Reset arguments carry no item
 * list.
 */
using System.Collections;
using System.Collections.Specialized;


namespace Melnotro.Infrastructure.Collections
{
    public class NotifyCollectionResetEventArgs : NotifyCollectionChangedEventArgs
    {
        public NotifyCollectionResetEventArgs(IList clearedItems)
            : base(NotifyCollectionChangedAction.Reset)
        {
            this.ClearedItems = clearedItems;
        }


        public IList ClearedItems { get; }
    }
}
