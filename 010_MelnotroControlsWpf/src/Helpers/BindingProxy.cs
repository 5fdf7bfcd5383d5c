/*
 * Freezable holding one bindable Data object. CreateInstanceCore returns a new BindingProxy, as
 * Freezable cloning requires.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf.Helpers;

public class BindingProxy : Freezable
{
	protected override Freezable CreateInstanceCore()
	{
		return new BindingProxy();
	}

	public static readonly DependencyProperty DataProperty = DependencyProperty.Register(nameof(Data),
		typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

	public object Data
	{
		get => GetValue(DataProperty);
		set => SetValue(DataProperty, value);
	}
}
