/*
 * Formats the first bound value with the second bound value as a composite format string. The
 * conversion is one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf
{
  public class ObjToFormattedStringConvertor : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // The value becomes text before formatting, with null giving an empty string. For example,
      // 42 and "Count: {0}" give "Count: 42".
      string value = values[0]?.ToString() ?? string.Empty;
      string formatter = values[1] as string;
      // A second value that is null or not a string returns the plain text.
      if (formatter != null)
      {
        return string.Format(formatter, value);
      }
      return value;
    }
    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture )
    {
      throw new NotSupportedException();
    }
  }
}
