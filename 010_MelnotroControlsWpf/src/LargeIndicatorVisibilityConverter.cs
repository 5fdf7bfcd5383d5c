/*
 * Converts a LoadingIndicatorMode into a Visibility, showing the target only for Large mode. A
 * converter parameter of "Inverted" swaps this so that only non-Large modes show, and converting
 * back turns Visibility.Visible into true and anything else into false.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf
{
  public class LargeIndicatorVisibilityConverter : IValueConverter
  {
    private enum Parameter { Normal, Inverted };

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      bool isLargeMode = false;
      // The value is unboxed straight to LoadingIndicatorMode, so a bound value of any other type
      // throws InvalidCastException.
      isLargeMode = (LoadingIndicatorMode)value == LoadingIndicatorMode.Large;

      const Visibility collapsed = Visibility.Collapsed;

      string param = (string)parameter;
      Parameter p;
      // The parameter is parsed case-insensitively, so "inverted" works as well, and Enum.TryParse
      // also accepts a number such as "1". A missing, "Normal" or unrecognised parameter leaves
      // the result unchanged.
      if (!string.IsNullOrEmpty(param) && Enum.TryParse(param, true, out p))
      {
        if (p == Parameter.Inverted)
        {
          isLargeMode = !isLargeMode;
        }
      }

      return isLargeMode ? Visibility.Visible : collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return Visibility.Visible.Equals(value);
    }
  }
}
