/*
 * Finds the first descendant in the WPF visual tree that has a given FrameworkElement type and
 * satisfies an optional predicate, returning null when none matches.
 */
using System;
using System.Windows;
using Windows = System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Melnotro.CommentsPanel.CircuitMaker {
    public static class FrameworkElementExtensions {
        /// <summary>
        /// Each level checks all direct children before descending into any of them, then searches
        /// each child's subtree in order. The starting element itself is never tested, and children
        /// that are not FrameworkElements stay null and are skipped.
        /// </summary>
        public static T FindFirstChild<T>(this FrameworkElement element, Func<T, bool> predicate) where T : FrameworkElement {
            var childrenCount = VisualTreeHelper.GetChildrenCount(element);
            FrameworkElement[] logicalChildren = new FrameworkElement[childrenCount];
            for (int i = 0; i < childrenCount; i++) {
                FrameworkElement child = VisualTreeHelper.GetChild(element, i) as FrameworkElement;
                logicalChildren[i] = child;
                if (child is T && (predicate == null || predicate((T)child))) {
                    return (T)child;
                }
            }

            for (int i = 0; i < childrenCount; i++) {
                if (logicalChildren[i] != null) {
                    var result = FindFirstChild(logicalChildren[i], predicate);
                    if (result != null) {
                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search with no predicate: the first descendant of type T wins.
        /// </summary>
        public static T FindFirstChild<T>(this FrameworkElement element) where T : FrameworkElement {
            return FindFirstChild<T>(element, null);
        }
    }
}
