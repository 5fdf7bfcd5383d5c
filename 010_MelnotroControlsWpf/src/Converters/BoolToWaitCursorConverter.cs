/*
 * Maps a boolean busy flag to the wait or arrow cursor. Converting back gives true only when the
 * cursor is the wait cursor.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Converters
{
  [ValueConversion(typeof(Boolean), typeof(Cursor))]
  public sealed class BoolToWaitCursorConverter : IValueConverter
  {
     public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
     {
        if (parameter == null)
        {
           // The unboxing cast throws for null or a non-bool source, so the binding must supply a
           // plain bool.
           var isEnabled = (bool) value;
           return (isEnabled) ? Cursors.Wait : Cursors.Arrow;
        }
        return false;
     }

     public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
     {
        var cursor = value as Cursor;
        return cursor != null && cursor == Cursors.Wait;
     }
  }
}
