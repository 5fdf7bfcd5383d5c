/*
 * Publishes the data context of the TreeViewItem under the mouse on its nearest enclosing
 * TreeView. Setting the attached IsEnabled property to true subscribes weak MouseEnter and
 * MouseLeave handlers, and setting it to false removes them. On enter, the item's DataContext is
 * written into the TreeView's CurrentHovered property, and on leave that property is set to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Behaviors
{
    // Exposes the data context of the hovered item on its parent TreeView.
    public class TreeViewItemHoverBehavior
    {
        /// <summary>
        /// Set this on each TreeViewItem itself, because MouseEnter and MouseLeave are raised
        /// directly on the element and do not bubble up from children.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(TreeViewItemHoverBehavior), new PropertyMetadata(OnIsEnabledChanged));


        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }

        /// <summary>
        /// Written on the TreeView, not on the items, and it is null until an enabled item is
        /// entered.
        /// </summary>
        public static readonly DependencyProperty CurrentHoveredProperty =
            DependencyProperty.RegisterAttached("CurrentHovered",
                typeof(object), typeof(TreeViewItemHoverBehavior));

        public static object GetCurrentHovered(DependencyObject obj)
        {
            return obj.GetValue(CurrentHoveredProperty);
        }

        public static void SetCurrentHovered(DependencyObject obj, object value)
        {
            obj.SetValue(CurrentHoveredProperty, value);
        }

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = d as FrameworkElement;
            if ((bool)e.NewValue == true)
            {
                // Weak subscriptions keep the static handlers from holding the element alive, so
                // items that are removed can still be collected.
                WeakEventManager<FrameworkElement, MouseEventArgs>.AddHandler(uiElement, nameof(UIElement.MouseEnter), OnMouseEnter);
                WeakEventManager<FrameworkElement, MouseEventArgs>.AddHandler(uiElement, nameof(UIElement.MouseLeave), OnMouseLeave);
            }
            else
            {
                WeakEventManager<FrameworkElement, MouseEventArgs>.RemoveHandler(uiElement, nameof(UIElement.MouseEnter), OnMouseEnter);
                WeakEventManager<FrameworkElement, MouseEventArgs>.RemoveHandler(uiElement, nameof(UIElement.MouseLeave), OnMouseLeave);
            }
        }

        private static void OnMouseEnter(object sender, MouseEventArgs e)
        {
            var target = sender as TreeViewItem;
            // Handlers can be attached to any FrameworkElement, but only TreeViewItem senders
            // change the hover state.
            if (target == null)
            {
                return;
            }

            // When there is no TreeView ancestor, the null-conditional skips the write.
            ParentOfType<TreeView>(target)?.SetValue(CurrentHoveredProperty, target.DataContext);
        }


        private static void OnMouseLeave(object sender, MouseEventArgs e)
        {
            var target = sender as TreeViewItem;
            if (target == null)
            {
                return;
            }

            ParentOfType<TreeView>(target)?.SetValue(CurrentHoveredProperty, null);
        }

        public static T ParentOfType<T>(DependencyObject element) where T : DependencyObject
        {
            if (element is null)
            {
                return default(T);
            }
            // The first match upward is the nearest one, so a TreeView nested inside an item
            // receives the value instead of the outer one.
            return GetParents(element).OfType<T>().FirstOrDefault();
        }

        public static IEnumerable<DependencyObject> GetParents(DependencyObject element)
        {
            if (element is null)
            {
                throw new ArgumentNullException(nameof(element));
            }
            // As an iterator, this null check runs on first enumeration rather than at call time,
            // and the starting element itself is never yielded.
            while ((element = GetParent(element)) != null)
            {
                yield return element;
            }
        }
        private static DependencyObject GetParent(DependencyObject element)
        {
            // Falls back to the logical parent when there is no visual parent, for example before
            // the element has been added to the visual tree.
            var parent = VisualTreeHelper.GetParent(element);
            if (parent is null)
            {
                var fe = element as FrameworkElement;
                if (fe is not null)
                {
                    parent = fe.Parent;
                }
            }
            return parent;
        }
    }
}
