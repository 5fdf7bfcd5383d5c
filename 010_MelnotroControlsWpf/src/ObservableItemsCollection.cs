/*
 * A concrete item-tracking collection whose ItemChanged events carry plain
 * ItemPropertyChangedEventArgs built from the changed item and the property name, for callers that
 * need no custom argument type.
 */
namespace Melnotro.Controls.Wpf;

using System.Collections.Generic;
using System.ComponentModel;

public class ObservableItemsCollection<T> : ObservableItemsCollectionBase<T, ItemPropertyChangedEventArgs<T>>
    where T : INotifyPropertyChanged
{
    public ObservableItemsCollection() { }
        
    public ObservableItemsCollection(IEnumerable<T> items)
        : base(items)
    { }

    protected override ItemPropertyChangedEventArgs<T> CreateArgs(T item, string propertyName)
    {
        return new ItemPropertyChangedEventArgs<T>(item, propertyName);
    }
}
