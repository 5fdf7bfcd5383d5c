/*
 * Shared WPF helpers, chiefly a recursive search of the visual tree for the first element of a
 * given type.
 */
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI
{
    public static class UiUtils
    {
        public const int OperationResultShowDelay = 2500;

        /// <summary>
        /// Searches depth-first, testing each child before its own descendants and before its later
        /// siblings, so the first match in that order is returned, or null if the subtree has none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);

                if (child != null && child is T)
                {
                    return (T)child;
                }
                else
                {
                    var childOfChild = FindVisualChild<T>(child);
                    if (childOfChild != null)
                    {
                        return childOfChild;
                    }
                }
            }

            return null;
        }
    }
}
