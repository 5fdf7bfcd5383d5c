/*
 * Declares three attached Thickness properties that XAML can set on any element as
 * ItemContainerExt.FirstItemMargin, LastItemMargin and ItemBorderThickness. This class only stores
 * the values; the static Get and Set pairs are the accessors that WPF's attached-property
 * convention requires.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf;

public static class ItemContainerExt
{
	/// <summary>
	/// Both margins default to zero on every side, so an unset margin adds no space.
	/// </summary>
	public static readonly DependencyProperty FirstItemMarginProperty = DependencyProperty.RegisterAttached("FirstItemMargin", typeof(Thickness), typeof(ItemContainerExt), new PropertyMetadata(default(Thickness)));

	public static readonly DependencyProperty LastItemMarginProperty = DependencyProperty.RegisterAttached("LastItemMargin", typeof(Thickness), typeof(ItemContainerExt), new PropertyMetadata(default(Thickness)));

	/// <summary>
	/// Defaults to a uniform one-unit border rather than zero.
	/// </summary>
	public static readonly DependencyProperty ItemBorderThicknessProperty = DependencyProperty.RegisterAttached("ItemBorderThickness", typeof(Thickness), typeof(ItemContainerExt), new PropertyMetadata(new Thickness(1.0)));

	public static Thickness GetFirstItemMargin(DependencyObject obj)
	{
		return (Thickness)obj.GetValue(FirstItemMarginProperty);
	}

	public static void SetFirstItemMargin(DependencyObject obj, Thickness value)
	{
		obj.SetValue(FirstItemMarginProperty, value);
	}

	public static Thickness GetLastItemMargin(DependencyObject obj)
	{
		return (Thickness)obj.GetValue(LastItemMarginProperty);
	}

	public static void SetLastItemMargin(DependencyObject obj, Thickness value)
	{
		obj.SetValue(LastItemMarginProperty, value);
	}

	public static Thickness GetItemBorderThickness(DependencyObject obj)
	{
		return (Thickness)obj.GetValue(ItemBorderThicknessProperty);
	}

	public static void SetItemBorderThickness(DependencyObject obj, Thickness value)
	{
		obj.SetValue(ItemBorderThicknessProperty, value);
	}
}
