/*
 * Extension methods that search the WPF visual tree through VisualTreeHelper. The
 * FindVisualChildren overloads walk downward depth-first and return each match lazily through
 * yield, so nothing is visited until the caller enumerates. The filtered overload also skips
 * collapsed or hidden UI elements and lets the caller decide which subtrees to enter.
 * FindVisualParent walks upward until it meets the first ancestor of the requested type.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Infrastructure.Wpf.Extensions
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Pre-order depth-first search: a matching child is returned before its own descendants,
        /// and every descendant is visited whatever type its ancestors have. A null root yields
        /// nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject depObj) where T : class
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    T dependencyObject = child as T;
                    if (dependencyObject != null)
                    {
                        yield return dependencyObject;
                    }
                    // Recurses into every child, matching or not, so a match nested under a
                    // non-matching container is still found.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }                
            }
        }

        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject depObj, System.Predicate<T> acceptElement, System.Predicate<DependencyObject> acceptElementChildren) where T : class
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    // Non-UIElement children, such as Visual3D or other visuals, have no
                    // Visibility and are always searched.
                    var element = child as UIElement;
                    // A UIElement that is Hidden or Collapsed is skipped together with its whole
                    // subtree, so no predicate is ever called for it.
                    if (element == null || element.Visibility == Visibility.Visible)
                    {
                        T dependencyObject = child as T;
                        if (dependencyObject != null && acceptElement(dependencyObject))
                        {
                            yield return dependencyObject;
                        }
                        // The subtree predicate is checked separately from the match predicate, so
                        // a child can be returned without being descended into, and the reverse.
                        if (acceptElementChildren(child))
                        {
                            foreach (T childOfChild in FindVisualChildren<T>(child, acceptElement, acceptElementChildren))
                            {
                                yield return childOfChild;
                            }
                        }
                    }
                }
            }
        }

        public static IEnumerable<DependencyObject> FindVisualChildren(this DependencyObject depObj, System.Predicate<DependencyObject> acceptElement, System.Predicate<DependencyObject> acceptElementChildren)
        {
            return FindVisualChildren<DependencyObject>(depObj, acceptElement, acceptElementChildren);
        }

        /// <summary>
        /// Returns the nearest ancestor of type T, not counting the child itself, or null once the
        /// root is passed.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            if (parentObject == null)
            {
                return null;
            }
            T parent = parentObject as T;
            if (parent != null)
            {
                return parent;
            }
            // Climbs one level at a time, so the cost grows with tree depth.
            return FindVisualParent<T>(parentObject);
        }
    }
}
