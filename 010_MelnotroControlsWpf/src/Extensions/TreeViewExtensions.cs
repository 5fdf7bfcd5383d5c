/*
 * Finds the TreeViewItem for a data item, or the data item for a TreeViewItem, at any depth of a
 * TreeView. Each ItemContainerGenerator maps only its own direct children, so each method tries
 * the tree's root generator first. After that it searches depth-first through each generated child
 * container and its generator.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Extensions {
    public static class TreeViewExtensions {
        public static TreeViewItem ContainerFromItem(this TreeView treeView, object item) {
            TreeViewItem container = (TreeViewItem)treeView.ItemContainerGenerator.ContainerFromItem(item);
            if (container != null) {
                return container;
            }
            // Not a root item, so the search descends through the root's children.
            return ContainerFromItem(treeView.ItemContainerGenerator, treeView.Items, item);
        }

        private static TreeViewItem ContainerFromItem(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, object item) {
            foreach (object child in itemCollection) {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(child);

                // Ends the whole search as soon as one child has no generated container, even if
                // later siblings would have one.
                if (parentContainer == null) {
                    return null;
                }
                TreeViewItem container = (TreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null) {
                    return container;
                }

                // Checks this child's direct children first and then recurses into their
                // containers, so a match nearer the top of a branch wins.
                TreeViewItem tvi = ContainerFromItem(parentContainer.ItemContainerGenerator, parentContainer.Items, item);
                if (tvi != null) {
                    return tvi;
                }
            }
            return null;
        }

        public static object ItemFromContainer(this TreeView treeView, TreeViewItem container) {
            object parentItem = treeView.ItemContainerGenerator.ItemFromContainer(container);
            // ItemContainerGenerator.ItemFromContainer returns DependencyProperty.UnsetValue
            // rather than null for a container it does not own, so both values mean not found.
            if (parentItem != null && parentItem != DependencyProperty.UnsetValue) {
                return parentItem;
            }
            return ItemFromContainer(treeView.ItemContainerGenerator, treeView.Items, container);
        }

        private static object ItemFromContainer(ItemContainerGenerator parentItemContainerGenerator, ItemCollection itemCollection, TreeViewItem container) {
            foreach (object child in itemCollection) {
                TreeViewItem parentContainer = (TreeViewItem)parentItemContainerGenerator.ContainerFromItem(child);

                if (parentContainer == null) {
                    return null;
                }
                object foundItem = parentContainer.ItemContainerGenerator.ItemFromContainer(container);
                // The same UnsetValue check applies to each child's generator while the search
                // descends.
                if (foundItem != null && foundItem != DependencyProperty.UnsetValue) {
                    return foundItem;
                }

                object tvi = ItemFromContainer(parentContainer.ItemContainerGenerator, parentContainer.Items, container);
                if (tvi != null) {
                    return tvi;
                }
            }
            return null;
        }
    }
}
