/*
 * Turns an enum value into the text of its DescriptionAttribute, falling back to the member name;
 * a null value or a non-enum value gives null.
 */
using System.ComponentModel;
using System.Linq;

namespace Melnotro.Data.Dimensional.Extensions;

internal static class ObjectExtensions
{
    public static string? GetEnumDescription(this object? enumValue)
    {
        var type = enumValue?.GetType();
        if (type != null && type.IsEnum)
        {
            // The field is looked up by the value's ToString() name, so the value must name a
            // single declared member.
            if (type.GetField(enumValue!.ToString()!)!.GetCustomAttributes(typeof(DescriptionAttribute), false)
                    .FirstOrDefault()
                is not DescriptionAttribute attribute)
            {
                return enumValue.ToString();
            }

            return attribute.Description;
        }

        return null;
    }
}
