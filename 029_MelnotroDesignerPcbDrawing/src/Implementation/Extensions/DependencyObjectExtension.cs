/*
 * Walks up from an element to the first ancestor that a filter accepts, or to the first ancestor
 * of type T.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class DependencyObjectExtension
{
    public static bool TryGetParent<T>(this DependencyObject sourceObject, out T targetObject) where T : DependencyObject
    {
        return TryGetParent(sourceObject, item => item is T, out targetObject);
    }

    public static bool TryGetParent<T>(this DependencyObject sourceObject, Func<DependencyObject, bool> filter, out T targetObject) where T : DependencyObject
    {
        var current = sourceObject;
        var exit = false;

        while (!exit && current != null)
        {
            // Visuals step through the visual tree and other objects through the logical tree. The
            // source itself is never tested, and reaching the root ends the walk with false.
            current = current is System.Windows.Media.Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);

            bool success = current != null && filter(current);
            exit = success;
        }

        // With a custom filter, a match that is not a T returns true while the out value is null.
        targetObject = current as T;
        return exit;
    }
}
