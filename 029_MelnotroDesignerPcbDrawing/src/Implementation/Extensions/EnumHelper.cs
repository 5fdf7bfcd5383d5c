using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Enum value lists and descriptions, and a null-safe sequence.
/// </summary>
public static class EnumHelper
{
    /// <summary>
    /// Every value of the enum the sample belongs to, in declaration order.
    /// </summary>
    public static T[] All<T>(T sample) where T : Enum => Enum.GetValues(typeof(T)).Cast<T>().ToArray();

    /// <summary>
    /// Every value but the given one.
    /// </summary>
    public static T[] Except<T>(this T value) where T : Enum => All(value).Where(v => !v.Equals(value)).ToArray();

    /// <summary>
    /// Just the given value, as a list.
    /// </summary>
    public static T[] Only<T>(this T value) where T : Enum => new[] { value };

    /// <summary>
    /// The sequence, or an empty one for null.
    /// </summary>
    public static IEnumerable<T> GetSafe<T>(IEnumerable<T> source) => source ?? Enumerable.Empty<T>();

    /// <summary>
    /// The value's Description attribute text, or its name when it has none.
    /// </summary>
    public static string GetEnumDescription(this Enum value)
    {
        var name = value.ToString();
        var field = value.GetType().GetField(name);
        return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? name;
    }

    /// <summary>
    /// The attribute of the given type on the value's enum member; null when it has none.
    /// </summary>
    public static T GetAttributeOfType<T>(this Enum value) where T : Attribute
    {
        return value.GetType().GetField(value.ToString())?.GetCustomAttribute<T>();
    }
}
