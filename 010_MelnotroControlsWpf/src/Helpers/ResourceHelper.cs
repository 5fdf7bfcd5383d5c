/*
 * Looks up resources by key in one dictionary loaded once from the library's Common.xaml and
 * shared by all callers, and casts each result to the type the caller asks for.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Helpers;

public static class ResourceHelper
{
	private static readonly SharedResourceDictionary CommonResourceDictionary = new()
	{
		Source = new Uri("pack://application:,,,/Melnotro.Controls.Wpf;component/Resources/Common.xaml",
			UriKind.RelativeOrAbsolute)
	};

	public static SolidColorBrush GetSolidBrushByKey(string key)
	{
		return (SolidColorBrush)CommonResourceDictionary[key];
	}
	
	public static T GetResourceByKey<T>(string key)
	{
		return (T)CommonResourceDictionary[key];
	}
}
