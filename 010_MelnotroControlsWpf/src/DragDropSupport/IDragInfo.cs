using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melnotro.Controls.Wpf.DragDropSupport;

/// <summary>
/// What a drag source is told when a drag starts: the items picked up; it fills in the data and
/// the effects it allows.
/// </summary>
public interface IDragInfo
{
    IEnumerable SourceItems { get; }

    object? Data { get; set; }

    DragDropEffects Effects { get; set; }
}

public static class TypeUtilities
{
    /// <summary>
    /// A List&lt;T&gt; of the items, where T is the most derived type every item shares (object when
    /// there is none or no item).
    /// </summary>
    public static IEnumerable CreateDynamicallyTypedList(IEnumerable source)
    {
        var items = source.Cast<object>().ToList();
        var type = GetCommonBaseClass(items.Where(i => i != null).Select(i => i.GetType()));
        var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
        foreach (var item in items)
            list.Add(item);
        return list;
    }

    private static Type GetCommonBaseClass(IEnumerable<Type> types)
    {
        Type common = null;
        foreach (var type in types)
        {
            if (common == null)
            {
                common = type;
                continue;
            }
            while (!common.IsAssignableFrom(type))
                common = common.BaseType;
        }
        return common ?? typeof(object);
    }
}
