/*
 * Shows an element when the runtime type of the bound value is exactly TrueType; subclasses, null
 * values and an unset TrueType collapse it. TrueType is stored as a dependency property, so the
 * converter derives from DependencyObject and the property can be set in XAML.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;





// ReSharper disable once CheckNamespace
namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
	public class TypeToVisibilityConverter : DependencyObject, IValueConverter
	{
		public static readonly DependencyProperty TrueTypeProperty =
			DependencyProperty.Register("TrueType", typeof(Type), typeof(TypeToVisibilityConverter), new PropertyMetadata(null));

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || TrueType == null)
				return Visibility.Collapsed;

			return value.GetType() == TrueType ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Binding.DoNothing;
		}
		public Type TrueType
		{
			get => (Type)GetValue(TrueTypeProperty);
			set => SetValue(TrueTypeProperty, value);
		}
	}
}
