using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace Melnotro.Controls.Wpf.Converters
{
    public class EnumDescriptionConverter : IValueConverter
    {
        private string GetEnumDescription(Enum enumObj)
        {
            // The field lookup uses ToString, so a value with no single named member, such as
            // combined flags or an undefined number, returns a null field and falls back to
            // ToString.
            var fieldInfo = enumObj.GetType().GetField(enumObj.ToString());
            var attribArray = fieldInfo?.GetCustomAttributes(false);

            if (attribArray == null || attribArray.Length == 0)
            {
                return enumObj.ToString();
            }

            DescriptionAttribute attrib = null;
            // Keeps the first DescriptionAttribute and ignores any other attributes on the field.
            foreach (var item in attribArray)
            {
                attrib = item as DescriptionAttribute;
                if (attrib != null)
                    break;
            }
            return attrib == null ? enumObj.ToString() : attrib.Description;
        }

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var myEnum = value as Enum;
            // Non-enum values pass through unchanged.
            return myEnum == null ? value : GetEnumDescription(myEnum);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Empty;
        }
    }

}
