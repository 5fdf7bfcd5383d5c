/*
 * One-way WPF binding converter that turns a System.Drawing.Icon into a BitmapSource through the
 * icon's handle. Any other value becomes null. ConvertBack returns Binding.DoNothing, so updates
 * from the target back to the source are ignored.
 */
using System;
using System.Windows.Data;
using System.Windows.Interop;

using SDC = System.Drawing;
using SWC = System.Windows.Controls;
using SWM = System.Windows.Media;
using SWMI = System.Windows.Media.Imaging;

namespace Melnotro.Controls.Wpf.Converters
{
	public class IconToImageSourceConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var icon = value as SDC.Icon;
			if (icon != null)
			{
				return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
			}

			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return Binding.DoNothing;
		}

		#endregion
	}
}
