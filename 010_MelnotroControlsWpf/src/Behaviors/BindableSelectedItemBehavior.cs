/*
 * Makes a TreeView's selected item bindable in both directions through the SelectedItem dependency
 * property. Selection changes in the tree are copied into the property, and a value set on the
 * property selects the container of the matching tree item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Melnotro.Controls.Wpf.Extensions;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class BindableSelectedItemBehavior : Behavior<TreeView>
    {
        /// <summary>
        /// Every change of this property, whether it comes from a binding or from the tree, is
        /// routed to OnSelectedItemChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(
                "SelectedItem", 
                typeof(object), 
                typeof(BindableSelectedItemBehavior),
                new UIPropertyMetadata(null, OnSelectedItemChanged));

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>
        /// A TreeViewItem value is selected directly; any other value is looked up as a data item.
        /// If the lookup finds no container, the container of the tree's current selected item is
        /// deselected instead, so a value missing from the tree clears the selection.
        /// </summary>
        private static void OnSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is TreeViewItem item)
            {
                item.SetValue(TreeViewItem.IsSelectedProperty, true);
            }
            else if (sender is BindableSelectedItemBehavior ab && ab.AssociatedObject != null)
            {
                var tvItem = ab.AssociatedObject.ContainerFromItem(e.NewValue);
                if (tvItem != null)
                {
                    tvItem.SetValue(TreeViewItem.IsSelectedProperty, true);
                }
                else
                {
                    tvItem = ab.AssociatedObject.ContainerFromItem(ab.AssociatedObject.SelectedItem);
                    if (tvItem != null)
                    {
                        tvItem.SetValue(TreeViewItem.IsSelectedProperty, false);
                    }
                }
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectedItemChanged += OnTreeViewSelectedItemChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            if (AssociatedObject != null)
            {
                AssociatedObject.SelectedItemChanged -= OnTreeViewSelectedItemChanged;
            }
        }

        private void OnTreeViewSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            SelectedItem = e.NewValue;
        }
    }
}
