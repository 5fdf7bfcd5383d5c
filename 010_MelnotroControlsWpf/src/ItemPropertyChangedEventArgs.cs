/*
 * Property-change event arguments that also carry the item whose property changed, typed by the
 * item's class.
 */
using System.ComponentModel;

namespace Melnotro.Controls.Wpf;

public class ItemPropertyChangedEventArgs<T> : PropertyChangedEventArgs where T : INotifyPropertyChanged
{
	private readonly T changedItem;

	public T Item => changedItem;

	public ItemPropertyChangedEventArgs(T item, string propertyName)
		: base(propertyName)
	{
		changedItem = item;
	}
}
