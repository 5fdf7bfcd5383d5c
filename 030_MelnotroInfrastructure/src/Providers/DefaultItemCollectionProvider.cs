using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Providers
{
  using Extensions;

  /// <summary>
  /// Provides a base class for an arbitrary collection of items to which you can arbitrarily add and remove items as needed,
  /// using the <see cref="AddItem">AddItem</see>, <see cref="AddItems">AddItems</see>,
  /// <see cref="RemoveItem">RemoveItem</see>, and <see cref="RemoveItems">RemoveItems</see> methods.
  /// </summary>
  /// <typeparam name="TItem">Type of the items contained within <see cref="IItemCollectionProvider{TItem}.Items">Items</see></typeparam>
  public class DefaultItemCollectionProvider<TItem> : IItemCollectionProvider<TItem>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="DefaultItemCollectionProvider{TItem}"/> class.
    /// </summary>
    /// <param name="items">
    /// The items to initially add to <see cref="Items"/>.
    /// </param>
    public DefaultItemCollectionProvider(params TItem[] items):this((IEnumerable<TItem>)items)
    {
    }

    /// <summary>
    /// The list is created by this field initializer, which runs before any constructor body, so
    /// the list already exists when the constructor adds the initial items.
    /// </summary>
    private readonly List<TItem> itemCollection = new List<TItem>();
    /// <summary>
    /// Initializes a new instance of the <see cref="DefaultItemCollectionProvider{TItem}"/> class.
    /// </summary>
    /// <param name="items">
    /// The items to initially add to <see cref="Items"/>.
    /// </param>
    public DefaultItemCollectionProvider(IEnumerable<TItem> items)
    {
      // A null sequence fails here, as AddRange would throw. An empty sequence still raises
      // CollectionChanged, but no handler can be attached yet while the constructor is running.
      AddItems(items);
    }
    /// <summary>
    /// Adds the <paramref name="item"/> to <see cref="Items"/>.
    /// </summary>
    /// <param name="item">
    /// The item to add to <see cref="Items"/>.
    /// </param>
    public virtual void AddItem(TItem item)
    {
      Items.Add(item);
      OnCollectionChanged();
    }
    /// <summary>
    /// Adds the <paramref name="items"/> to <see cref="Items"/>.
    /// </summary>
    /// <param name="items">
    /// The item to add to <see cref="Items"/>.
    /// </param>
    public virtual void AddItems(IEnumerable<TItem> items)
    {
      // The change notice is raised once for the whole batch, even when the sequence is empty.
      Items.AddRange(items);
      OnCollectionChanged();
    }
    /// <summary>
    /// Removes the <paramref name="item"/> from <see cref="Items"/>.
    /// </summary>
    /// <param name="item">
    /// The item to remove from <see cref="Items"/>.
    /// </param>
    public virtual void RemoveItem(TItem item)
    {
      // List.Remove removes only the first equal item and returns false when there is none, so a
      // missing item raises no notice.
      if (Items.Remove(item))
      {
        OnCollectionChanged();
      }
    }
    /// <summary>
    /// Removes the <paramref name="items"/> from <see cref="Items"/>.
    /// </summary>
    /// <param name="items">
    /// The item to remove from <see cref="Items"/>.
    /// </param>
    public virtual void RemoveItems(IEnumerable<TItem> items)
    {
      var removed = false;
      foreach (var item in items)
      {
        // The non-short-circuit |= makes sure every item is tried even after one removal succeeds.
        // The loop then raises one notice for the whole batch, not one per item.
        removed |= Items.Remove(item);
      }
      if (removed)
      {
        OnCollectionChanged();
      }
    }

    /// <summary>
    /// Gets the <see cref="IList{T}"/> containing the actual item collection of the data provider.
    /// </summary>
    /// <value>
    /// The collection of items provided by the data provider.
    /// </value>
    protected IList<TItem> Items => this.itemCollection;

    /// <summary>
    /// Outside code sees the same list through a read-only sequence type, so it can add and remove
    /// only through the methods that raise the notice.
    /// </summary>
    IEnumerable<TItem> IItemCollectionProvider<TItem>.Items => this.itemCollection;

    /// <summary>
    /// Occurs when the collection changes.
    /// </summary>
    public event EventHandler CollectionChanged;
    /// <summary>
    /// Called when the collection changes. Use this for manually triggering collection change events.
    /// </summary>
    protected void OnCollectionChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
  }
}
