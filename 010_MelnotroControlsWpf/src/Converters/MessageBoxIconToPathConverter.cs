/*
 * Maps a MessageBoxImage to an application resource found through a component resource key,
 * grouping the names by severity. Hand, Error and Stop share the error image; Exclamation and
 * Warning share the warning image; Asterisk and Information share the information image; Question
 * gets the confirmation image.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using Results = Melnotro.Controls.Wpf.Resources.ResourceKeys;

namespace Melnotro.Controls.Wpf.Converters
{
    public class MessageBoxIconToPathConverter : IValueConverter
    {
        private static Dictionary<string, ComponentResourceKey> iconsMap = 
            new Dictionary<string, ComponentResourceKey>
        {
            { "Asterisk", Results.ImageMessageInformation},
            { "Error", Results.ImageMessageError},
            { "Hand", Results.ImageMessageError},
            { "Exclamation", Results.ImageMessageWarning},
            { "Information", Results.ImageMessageInformation},
            { "Question", Results.ImageMessageConfirmation},
            { "Stop", Results.ImageMessageError},
            { "Warning", Results.ImageMessageWarning},
        };


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is MessageBoxImage))
                return null;

            var type = (MessageBoxImage)value;

            if (type == MessageBoxImage.None)
                return null;

            var key = iconsMap[type.ToString()];

            // The result is null when there is no current application or no resource under the
            // key. None or a non-MessageBoxImage value has already returned null before this
            // lookup.
            return Application.Current?.TryFindResource(key);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
