/*
 * An ObservableCollection that can hold back its change notifications while one or more
 * suppression blocks are open. Opening a block raises a shared reference count. While the count is
 * above zero, property change events are queued and only the latest collection change is kept.
 * When the last block is disposed, queued property changes are raised once per property name, a
 * single Reset stands in for all held collection changes, and a virtual hook lets derived classes
 * replay their own held events. The class also provides range add and replace, key-based sorting
 * done through moves, and capacity tuning of the underlying list.
 */
namespace Melnotro.Controls.Wpf;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;

public class ObservableCollectionEx<T> : ObservableCollection<T>, IEqualityComparer<PropertyChangedEventArgs>, ICollectionWithSuppressChangeEvents
{
    /// <summary>
    /// A single shared instance: every DeclareSuppressChangeEventsBlock call returns this same
    /// object, so nesting is tracked only by referenceCount.
    /// </summary>
    private readonly SuppressChangeEventsBlock eventsBlocker;
    /// <summary>
    /// Property change events queued during suppression; they are deduplicated by name when
    /// released.
    /// </summary>
    private readonly List<PropertyChangedEventArgs> allPropertyChangedEventArgs = [];
    private readonly object lastCollectionChangedEventArgsLock = new();
    /// <summary>
    /// Only the most recent collection change is kept, and it is not replayed itself; it only
    /// signals that a Reset is due.
    /// </summary>
    private NotifyCollectionChangedEventArgs lastCollectionChangedEventArgs;
    /// <summary>
    /// The number of open suppression blocks; events are held while it is above zero.
    /// </summary>
    private int referenceCount;

    public ObservableCollectionEx()
    {
        eventsBlocker = new SuppressChangeEventsBlock(this);
    }

    public ObservableCollectionEx(IEnumerable<T> items)
        : base(items)
    {
        eventsBlocker = new SuppressChangeEventsBlock(this);
    }

    public ObservableCollectionEx(IList<T> items)
        : base(items)
    {
        eventsBlocker = new SuppressChangeEventsBlock(this);
    }

    /// <summary>
    /// Acts only when Items is a List&lt;T&gt;. Example: with capacity 4000 and value 2000, 4000 is
    /// greater than 3000, so the excess is trimmed, and the capacity is then raised back to 2000 if
    /// the trim left it lower. For values up to 1000 the capacity is never trimmed, only grown.
    /// </summary>
    public virtual void SetCapacity(int value)
    {
        if (Items is not List<T> items)
        {
            return;
        }

        if (value > 1000 && items.Capacity > value * 1.5)
        {
            items.TrimExcess();
        }

        if (items.Capacity < value)
        {
            items.Capacity = value;
        }
    }

    /// <summary>
    /// CompareExchange with equal comparand and value acts as an atomic read of the count.
    /// </summary>
    public bool AreEventsSuppressed => Interlocked.CompareExchange(ref referenceCount, 0, 0) > 0;

    public void Sort<TKey>(Func<T, TKey> keySelector)
    {
        // OrderBy is stable, so items with equal keys keep their current relative order.
        InternalSort(Items.OrderBy(keySelector));
    }

    public void Sort<TKey>(Func<T, TKey> keySelector, IComparer<TKey> comparer)
    {
        InternalSort(Items.OrderBy(keySelector, comparer));
    }

    internal void OnDeclareBlock()
    {
        Interlocked.Increment(ref referenceCount);
    }

    internal void OnDisposeBlock()
    {
        // With nested blocks, only the disposal that brings the count to zero flushes the queues;
        // earlier disposals return here.
        if (Interlocked.Decrement(ref referenceCount) > 0)
        {
            return;
        }

        PropertyChangedEventArgs[] changed;
        NotifyCollectionChangedEventArgs collectionChangedEventArgs;

        lock (allPropertyChangedEventArgs)
        {
            // Distinct uses this collection as the comparer, so the queued args are unique by
            // PropertyName, and the first queued instance of each name is kept.
            var distinct = allPropertyChangedEventArgs.Distinct(this);
            changed = distinct.ToArray();
            allPropertyChangedEventArgs.Clear();
        }

        // Both queues are copied and cleared under their locks, and the events are raised
        // afterwards, so handlers run without either lock held.
        lock (lastCollectionChangedEventArgsLock)
        {
            collectionChangedEventArgs = lastCollectionChangedEventArgs;
            lastCollectionChangedEventArgs = null;
        }

        foreach (PropertyChangedEventArgs changedArgs in changed)
        {
            OnPropertyChanged(changedArgs);
        }

        if (collectionChangedEventArgs != null)
        {
            // A fresh Reset is raised instead of the stored args, because several changes may have
            // been collapsed into that one entry.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        // Runs after this class's own queues are flushed, giving subclasses a place to raise the
        // events they held back.
        OnReraiseSuppressedEvents();
    }

    protected virtual void OnReraiseSuppressedEvents()
    {
    }

    public IDisposable DeclareSuppressChangeEventsBlock()
    {
        return eventsBlocker.DeclareBlock();
    }

    public void AddRange(IEnumerable<T> items)
    {
        foreach (T item in items)
        {
            Add(item);
        }
    }

    /// <summary>
    /// Outside a block, this raises one Reset followed by one Add per item.
    /// </summary>
    public void ReplaceAll(IEnumerable<T> items)
    {
        Clear();
        AddRange(items);
    }

    void ICollectionWithSuppressChangeEvents.AddRange(IEnumerable items)
    {
        // OfType silently skips elements that are not T, and a null argument is treated as an
        // empty sequence.
        IEnumerable<T> enumerable = items?.OfType<T>() ?? Enumerable.Empty<T>();
        AddRangeSuppressChangeEvents(enumerable);
    }

    void ICollectionWithSuppressChangeEvents.ReplaceAll(IEnumerable items)
    {
        IEnumerable<T> enumerable = items?.OfType<T>() ?? Enumerable.Empty<T>();
        this.ReplaceAllSuppressChangeEvents(enumerable);
    }

    public void AddRangeSuppressChangeEvents(IEnumerable<T> items)
    {
        using (DeclareSuppressChangeEventsBlock())
        {
            AddRange(items);
        }
    }

    public void ReplaceAllSuppressChangeEvents(IEnumerable<T> items)
    {
        using (DeclareSuppressChangeEventsBlock())
        {
            ReplaceAll(items);
        }
    }

    /// <summary>
    /// Sealed so every notification passes the suppression check; subclasses override
    /// OnCollectionChangedEx instead.
    /// </summary>
    protected sealed override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
    {
        if (this.AreEventsSuppressed)
        {
            this.RegisterEventArgs(e);
        }
        else
        {
            this.OnCollectionChangedEx(e);
        }
    }

    protected sealed override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        if (this.AreEventsSuppressed)
        {
            this.RegisterEventArgs(e);
        }
        else
        {
            this.OnPropertyChangedEx(e);
        }
    }

    protected virtual void OnCollectionChangedEx(NotifyCollectionChangedEventArgs e)
    {
        base.OnCollectionChanged(e);
    }

    protected virtual void OnPropertyChangedEx(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
    }

    protected void RegisterEventArgs(NotifyCollectionChangedEventArgs e)
    {
        lock (lastCollectionChangedEventArgsLock)
        {
            lastCollectionChangedEventArgs = e;
        }
    }

    protected void RegisterEventArgs(PropertyChangedEventArgs e)
    {
        lock (this.allPropertyChangedEventArgs)
        {
            this.allPropertyChangedEventArgs.Add(e);
        }
    }

    /// <summary>
    /// Used by Distinct in OnDisposeBlock to treat queued property changes as equal when their
    /// names match.
    /// </summary>
    bool IEqualityComparer<PropertyChangedEventArgs>.Equals(PropertyChangedEventArgs x, PropertyChangedEventArgs y)
    {
        return x.PropertyName == y.PropertyName;
    }

    int IEqualityComparer<PropertyChangedEventArgs>.GetHashCode(PropertyChangedEventArgs obj)
    {
        return obj.PropertyName.GetHashCode();
    }

    /// <summary>
    /// Walks the sorted order and moves each item from its current index to its target index, and
    /// each Move raises its own change. Example: [c,a,b] sorts to [a,b,c]; a moves from 1 to 0,
    /// giving [a,c,b], then b moves from 2 to 1, giving [a,b,c], and c stays at 2.
    /// </summary>
    private void InternalSort(IEnumerable<T> sortedItems)
    {
        List<T> sortedItemList = sortedItems.ToList();

        foreach (T item in sortedItemList)
        {
            this.Move(this.IndexOf(item), sortedItemList.IndexOf(item));
        }
    }

    /// <summary>
    /// Disposing the same instance decrements the count every time, so each DeclareBlock call needs
    /// exactly one matching Dispose.
    /// </summary>
    private class SuppressChangeEventsBlock : IDisposable
    {
        private readonly ObservableCollectionEx<T> source;

        internal SuppressChangeEventsBlock(ObservableCollectionEx<T> source)
        {
            this.source = source;
        }

        internal IDisposable DeclareBlock()
        {
            this.source.OnDeclareBlock();
            return this;
        }

        void IDisposable.Dispose()
        {
            this.source.OnDisposeBlock();
        }
    }
}
