/*
 * Walks the WPF visual tree to collect binding expressions, enumerate descendants by type with
 * optional visibility and predicate filters, test whether any child is visible, and find an
 * ancestor or a named descendant. For bindings, the recursive walk calls GetBindingObjects on each
 * element, which joins the properties listed by GetDependencyProperties and GetAttachedProperties
 * and asks BindingOperations for an expression on each. Every walk goes through VisualTreeHelper,
 * and no method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup.Primitives;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
    public static class DependencyObjectHelper
    {
        /// <summary>
        /// Pre-order walk that appends the expressions of obj, then those of each visual child in
        /// index order, to the caller's bindingList. A Grid ends the walk at once, so neither its
        /// own bindings nor anything below it are collected.
        /// </summary>
        public static void GetBindingExpressionRecursive(DependencyObject obj, List<BindingExpression> bindingList)
        {
            if (obj is Grid)
            {
                return;
            }

            bindingList.AddRange(GetBindingObjects(obj));
            int childCount = VisualTreeHelper.GetChildrenCount(obj);
            if (childCount > 0)
            {
                for (int i = 0; i < childCount; i++)
                {
                    GetBindingExpressionRecursive(VisualTreeHelper.GetChild(obj, i), bindingList);
                }
            }
        }

        /// <summary>
        /// GetBindingExpression gives null for a property that has no Binding on it, so only
        /// properties bound through a Binding end up in the result.
        /// </summary>
        public static List<BindingExpression> GetBindingObjects(object element)
        {
            var result = new List<BindingExpression>();
            var list = new List<DependencyProperty>();

            list.AddRange(GetDependencyProperties(element));
            list.AddRange(GetAttachedProperties(element));

            foreach (DependencyProperty dp in list)
            {
                BindingExpression expression = System.Windows.Data.BindingOperations.GetBindingExpression(element as DependencyObject, dp);
                if (expression != null) result.Add(expression);
            }

            return result;
        }

        /// <summary>
        /// Only the properties the markup object of element reports are considered, not every
        /// property registered on its type. Entries without a DependencyProperty, such as plain CLR
        /// properties, are dropped, and no markup object gives an empty list.
        /// </summary>
        public static List<DependencyProperty> GetDependencyProperties(object element)
        {
            var properties = new List<DependencyProperty>();
            var markupObject = System.Windows.Markup.Primitives.MarkupWriter.GetMarkupObjectFor(element);

            if (markupObject != null)
            {
                foreach (MarkupProperty mp in markupObject.Properties)
                {
                    if (mp.DependencyProperty != null)
                    {
                        properties.Add(mp.DependencyProperty);
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Same scan as GetDependencyProperties, keeping only entries the markup object flags as
        /// attached, such as Grid.Row set on a child.
        /// </summary>
        public static List<DependencyProperty> GetAttachedProperties(object element)
        {
            var properties = new List<DependencyProperty>();
            var markupObject = System.Windows.Markup.Primitives.MarkupWriter.GetMarkupObjectFor(element);

            if (markupObject != null)
            {
                foreach (var mp in markupObject.Properties)
                {
                    if (mp.IsAttached)
                    {
                        properties.Add(mp.DependencyProperty);
                    }
                }
            }

            return properties;
        }

        /// <summary>
        ///  Finds nested visual children of the specified type
        /// </summary>
        /// <typeparam name="T">The type of the children to locate.</typeparam>
        /// <param name="depObj">The visual tree parent.</param>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // Lazy depth-first walk that yields each matching child before its own descendants and
            // keeps searching below a match. For root A with children B (holding C) and D, all of
            // type T, it yields B, C, D. The root is never yielded, and a null root yields
            // nothing.
            if (depObj == null)
            {
                yield break;
            }

            var childrenCount = VisualTreeHelper.GetChildrenCount(depObj);
            for (var i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);
                if (child is T)
                {
                    yield return (T)child;
                }

                foreach (var childOfChild in FindVisualChildren<T>(child))
                {
                    yield return childOfChild;
                }
            }
        }

        /// <summary>
        /// Finds nested visual children that are visible.
        /// </summary>
        /// <typeparam name="T">Type to look for</typeparam>
        public static IEnumerable<T> FindVisualChildren<T>(
            DependencyObject depObj,
            Predicate<T> acceptElement,
            Predicate<DependencyObject> acceptElementChildren) where T : DependencyObject
        {
            // A UIElement child that is Hidden or Collapsed is skipped with its whole subtree.
            // Other children are yielded when acceptElement agrees and descended into when
            // acceptElementChildren agrees. The two tests are independent, so a rejected child can
            // still have accepted descendants. Both predicates are called without a null check.
            if (depObj == null)
            {
                yield break;
            }

            var childrenCount = VisualTreeHelper.GetChildrenCount(depObj);

            for (int count = 0; count < childrenCount; count++)
            {
                var child = VisualTreeHelper.GetChild(depObj, count);

                if (child is UIElement element && element.Visibility != Visibility.Visible)
                {
                    continue;
                }

                if (child is T t && acceptElement(t))
                {
                    yield return t;
                }

                if (acceptElementChildren(child))
                {
                    foreach (var childOfChild in FindVisualChildren(child, acceptElement, acceptElementChildren))
                        yield return childOfChild;
                }
            }
        }

        /// <summary>
        /// Runs the filtered walk with T fixed to DependencyObject, so acceptElement sees every
        /// visible child.
        /// </summary>
        public static IEnumerable<DependencyObject> FindVisualChildren(
            DependencyObject depObj,
            Predicate<DependencyObject> acceptElement,
            Predicate<DependencyObject> acceptElementChildren) => FindVisualChildren<DependencyObject>(depObj, acceptElement, acceptElementChildren);

        /// <summary>
        /// Look at every child's children until there is at least one visible ui element.
        /// </summary>
        public static bool AnyVisibleUiElement<T>(DependencyObject depObj) where T : DependencyObject
        {
            // Checks only the direct visual children: any visible non-panel UIElement gives true.
            // A Panel child is not tested itself; instead its Children are scanned, recursing into
            // nested panels. For a Panel child holding a Collapsed Button and a Visible TextBlock
            // the result is true. Non-panel children are never searched below.
            if (depObj == null)
            {
                return false;
            }

            for (int count = VisualTreeHelper.GetChildrenCount(depObj), i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                if (child == null)
                {
                    continue;
                }

                if (child is Panel canvas)
                {
                    foreach (var item in canvas.Children)
                    {
                        if ((item is Panel _canvas && AnyVisibleUiElement<T>(_canvas)) ||
                            (item is UIElement element && element.Visibility == Visibility.Visible))
                        {
                            return true;
                        }
                    }
                }
                else if (child is UIElement ui && ui.Visibility == Visibility.Visible)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the nearest visual ancestor of type T, one GetParent step per call. The child
        /// itself is never returned, and reaching the root gives null.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject child) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(child);

            if (parent == null)
            {
                return null;
            }

            if (parent is T result)
            {
                return result;
            }

            return FindVisualParent<T>(parent);
        }

        /// <summary>
        /// The ancestor must also be a FrameworkElement whose Name equals parentName exactly. A T
        /// with another name is passed over and the climb goes on.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject child, string parentName) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(child);

            if (parent == null)
            {
                return null;
            }

            var result = parent as T;
            if (result is FrameworkElement element && element.Name == parentName)
            {
                return result;
            }

            return FindVisualParent<T>(parent, parentName);
        }

        /// <summary>
        /// Searches children in order, fully exploring each non-T child's subtree before the next
        /// sibling, so a deep match under an earlier child beats a later direct child. A null or
        /// empty childName accepts the first T found. Otherwise the T must be a FrameworkElement
        /// with exactly that Name, and a T with another name is skipped without searching inside
        /// it. A null parent or no match gives null.
        /// </summary>
        public static T FindChildByName<T>(DependencyObject parent, string childName) where T : DependencyObject
        {
            if (parent == null)
            {
                return null;
            }

            T grandChild = null;
            for (int count = VisualTreeHelper.GetChildrenCount(parent), i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);

                if (child is not T t)
                {
                    grandChild = FindChildByName<T>(child, childName);
                    if (grandChild != null)
                    {
                        break;
                    }
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    if (child is not FrameworkElement element || element.Name != childName)
                    {
                        continue;
                    }
                    grandChild = (T)child;
                    break;
                }
                else
                {
                    grandChild = (T)child;
                    break;
                }
            }

            return grandChild;
        }
    }
}
