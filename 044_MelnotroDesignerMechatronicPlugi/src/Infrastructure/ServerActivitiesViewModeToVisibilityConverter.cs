/*
 * Makes an element visible only when the bound ServerActivitiesViewMode equals the one given as
 * the converter parameter, so each panel shows for its own mode. A value or parameter of any other
 * type, such as a mode written as a plain string, collapses it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Melnotro.Designer.Mechatronic.Plugin.ViewModels;





namespace Melnotro.Designer.Mechatronic.Plugin.Infrastructure
{
	public class ServerActivitiesViewModeToVisibilityConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			ServerActivitiesViewMode viewMode;

			if (value is ServerActivitiesViewMode activitiesViewMode)
				viewMode = activitiesViewMode;

			else
				return Visibility.Collapsed;

			ServerActivitiesViewMode convertParam;

			if (parameter is ServerActivitiesViewMode activitiesViewModeParam)
				convertParam = activitiesViewModeParam;

			else
				return Visibility.Collapsed;

			return viewMode == convertParam ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return Binding.DoNothing;
		}
	}
}
