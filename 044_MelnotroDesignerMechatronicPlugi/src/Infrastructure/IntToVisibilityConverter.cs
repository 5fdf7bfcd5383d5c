/*
 * Shows an element only for a non-empty string, an int of 1 or more, or an enum whose value is 1
 * or more; null and every other type collapse it, and conversion back is ignored.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;



// ReSharper disable once CheckNamespace
namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
	public class IntToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is string stringValue)
				return stringValue.Length < 1 ? Visibility.Collapsed : Visibility.Visible;

			if (value is int intValue)
				return intValue < 1 ? Visibility.Collapsed : Visibility.Visible;

			if (value?.GetType().IsEnum == true)
				return (int)value < 1 ? Visibility.Collapsed : Visibility.Visible;
			
			return Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Binding.DoNothing;
		}
	}
}
