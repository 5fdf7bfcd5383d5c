/*
 * Turns a WPF MessageBoxImage value into a bitmap of the matching Windows system icon. None or a
 * non-MessageBoxImage value gives null, and converting back does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Melnotro.Controls.Wpf.Converters
{
    public class MessageBoxIconToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Stop maps to the Hand icon, as Error and Hand do. Several MessageBoxImage names share
        /// a value, so ToString returns one name per value.
        /// </summary>
        private static Dictionary<string, Icon> iconsMap = new Dictionary<string, Icon>
        {
            {"Asterisk", SystemIcons.Asterisk},
            {"Error", SystemIcons.Error},
            {"Hand", SystemIcons.Hand},
            {"Exclamation", SystemIcons.Exclamation},
            {"Information", SystemIcons.Information},
            {"Question", SystemIcons.Question},
            {"Stop", SystemIcons.Hand},
            {"Warning", SystemIcons.Warning}
        };


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is MessageBoxImage))
                return null;

            var type = (MessageBoxImage)value;

            if (type == MessageBoxImage.None)
                return null;

            // Lookup goes by the enum name, and every defined name is a key, so any defined value
            // other than None is found. An undefined number formats as digits and the indexer
            // throws.
            var icon = iconsMap[type.ToString()];

            // The bitmap is built from the icon's native handle at the icon's own width and
            // height.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
    new Int32Rect(0, 0, icon.Width, icon.Height),
    BitmapSizeOptions.FromWidthAndHeight(icon.Width, icon.Height));

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
