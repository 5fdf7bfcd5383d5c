/*
 * Typed Freezable proxy whose derived TSelf class implements Data over a dependency property
 * registered on TSelf. TSelf must call RegisterDataProperty before GetValue or SetValue run, since
 * both read the cached field.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Melnotro.Controls.Wpf.Helpers;

[SuppressMessage("Major Code Smell", "S2743:Static fields should not be used in generic types")]
public abstract class BindingProxy<T, TSelf> : Freezable where TSelf : BindingProxy<T, TSelf>, new()
{
	/// <summary>
	/// Static fields in a generic type exist once per closed type, so each T/TSelf pair registers
	/// and caches its own property.
	/// </summary>
	private static DependencyProperty cachedDataProperty;

	public abstract T Data { get; set; }

	protected static DependencyProperty RegisterDataProperty()
	{
		return cachedDataProperty ??= DependencyProperty.Register(nameof(Data), typeof(T), typeof(TSelf),
			new UIPropertyMetadata(null));
	}

	protected override Freezable CreateInstanceCore()
	{
		return new TSelf();
	}
	protected T GetValue()
	{
		return (T)GetValue(cachedDataProperty);
	}

	protected void SetValue(T value)
	{
		SetValue(cachedDataProperty, value);
	}
}
