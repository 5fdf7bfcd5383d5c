/*
 * Extends the suppressible collection so that each contained item's PropertyChanged is forwarded
 * as an ItemChanged event, with arguments built by the subclass. Subscription follows membership:
 * handlers are attached on insert and set, and detached on remove, clear and replacement. While a
 * suppression block is open, item events are queued. Once the last block closes, the base class's
 * reraise hook replays all of them in order, without deduplication.
 */
namespace Melnotro.Controls.Wpf;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

public abstract class ObservableItemsCollectionBase<T, TArgs> : ObservableCollectionEx<T>
    where T : INotifyPropertyChanged
    where TArgs : ItemPropertyChangedEventArgs<T>
{
    public event EventHandler<TArgs> ItemChanged;

    public bool IsNotEmpty
    {
        get { return this.Count > 0; }
    }

    private readonly List<TArgs> allItemPropertyChangedEventArgs = [];

    public ObservableItemsCollectionBase() { }
        
    public ObservableItemsCollectionBase(IEnumerable<T> items)
        : base(items)
    {
        // Items passed to base(items) are copied without going through InsertItem, so they are
        // subscribed here.
        this.allItemPropertyChangedEventArgs = [];

        foreach (var item in this)
        {
            item.PropertyChanged += this.OnItemPropertyChanged;
        }
    }

    protected abstract TArgs CreateArgs(T item, string propertyName);

    protected override void ClearItems()
    {
        // Items are unsubscribed before base.ClearItems empties the list, because afterwards they
        // could no longer be reached.
        foreach (T item in this.Items)
        {
            item.PropertyChanged -= this.OnItemPropertyChanged;
        }

        base.ClearItems();
    }

    protected override void RemoveItem(int index)
    {
        this.Items[index].PropertyChanged -= this.OnItemPropertyChanged;
        base.RemoveItem(index);
    }

    protected override void InsertItem(int index, T item)
    {
        base.InsertItem(index, item);
        item.PropertyChanged += this.OnItemPropertyChanged;
    }

    protected override void SetItem(int index, T item)
    {
        // The replaced item is unsubscribed so it stops raising ItemChanged once it is out of the
        // collection.
        T oldItem = this.Items[index];
        oldItem.PropertyChanged -= this.OnItemPropertyChanged;

        base.SetItem(index, item);
        item.PropertyChanged += this.OnItemPropertyChanged;
    }

    /// <summary>
    /// Called by ObservableCollectionEx when the last suppression block is disposed, after its
    /// property change and Reset events have been raised.
    /// </summary>
    protected override void OnReraiseSuppressedEvents()
    {
        base.OnReraiseSuppressedEvents();

        TArgs[] changes;
        lock (this.allItemPropertyChangedEventArgs)
        {
            changes = this.allItemPropertyChangedEventArgs.ToArray();
            this.allItemPropertyChangedEventArgs.Clear();
        }

        foreach (TArgs args in changes)
        {
            this.ItemChanged?.Invoke(this, args);
        }
    }

    private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // The args are built before the suppression check, so a queued event keeps the item and
        // property name from the moment of the change.
        TArgs args = this.CreateArgs((T)sender, e.PropertyName);
        if (this.AreEventsSuppressed)
        {
            this.allItemPropertyChangedEventArgs.Add(args);
            return;
        }

        this.ItemChanged?.Invoke(this, args);
    }
}
