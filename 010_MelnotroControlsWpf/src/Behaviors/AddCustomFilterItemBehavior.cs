/*
 * Puts a "(Custom)" entry into the filter drop-down of a DevExpress grid view and opens the grid's
 * filter editor when that entry is picked. When the filter popup is about to show, the item list
 * is rebuilt with the entry placed after "(Non blanks)", and handlers are hooked to the popup.
 * When the popup opens, its list box reports selections and mouse clicks into two fields; when it
 * closes, those fields decide whether to show the filter editor and are then cleared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System.Windows.Interactivity;
using System.Windows.Controls;
using DevExpress.Xpf.Editors.Native;
using DevExpress.Xpf.Editors.Popups;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class AddCustomFilterItemBehavior : Behavior<GridDataViewBase>
    {
        private const string CustomColumnItemName = "(Custom)";
        /// <summary>
        /// Custom item last selected in the open popup list, or null; it is cleared each time the
        /// popup closes.
        /// </summary>
        private CustomComboBoxItem customComboBoxItem;
        /// <summary>
        /// Set only by a mouse-button release in the popup list, so a selection made with the
        /// keyboard alone does not open the filter editor.
        /// </summary>
        private bool isPopUpListBoxItemClicked;

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.ShowFilterPopup += OnShowFilterPopup;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.ShowFilterPopup -= OnShowFilterPopup;
        }

        private void OnShowFilterPopup(object sender, FilterPopupEventArgs e)
        {
            var comboBoxEdit = e.ComboBoxEdit;
            // Only a List<object> source is rebuilt; any other source type leaves the items
            // untouched, though the event is still marked handled.
            var items = (e.ComboBoxEdit?.ItemsSource as List<object>);

            if (items != null)
            {
                var lastIndex = 0;

                // Existing "(Custom)" entries are filtered out first, so showing the popup again
                // does not add a second one.
                var boundList = items.Where(it => !(it is CustomComboBoxItem item) || item.DisplayValue == null || item.DisplayValue.ToString() != CustomColumnItemName).ToList();
                // Finds "(Non blanks)"; e.g. items [X, Y, (Non blanks), A] give lastIndex 2, so
                // the new entry lands just before A. If no such item exists, lastIndex stays 0 and
                // the entry follows the first item.
                for (int i = 0; i < boundList.Count; i++)
                {
                    if (boundList[i] is CustomComboBoxItem item)
                    {
                        if (item.DisplayValue?.ToString() == "(Non blanks)")
                        {
                            lastIndex = i;
                            break;
                        }
                    }
                }

                // The items up to lastIndex head the new list and are removed from boundList,
                // leaving the ones that follow the custom entry.
                var list = boundList.Take(lastIndex + 1).ToList();
                boundList.RemoveRange(0, list.Count);

                list.Add(new CustomComboBoxItem
                {
                    DisplayValue = "(Custom)"
                });
                list.AddRange(boundList);

                comboBoxEdit.ItemsSource = list;
                e.ComboBoxEdit.PopupOpened += OnPopupOpened;
                e.ComboBoxEdit.PopupClosed += OnPopupClosed;
            }

            e.Handled = true;
        }

        private void OnPopupClosed(object sender, RoutedEventArgs e)
        {
            e.Handled = true;

            if (isPopUpListBoxItemClicked && customComboBoxItem != null)
            {
                if (customComboBoxItem.DisplayValue?.ToString() == "(Custom)")
                {
                    AssociatedObject.ShowFilterEditor(null);
                }
            }

            customComboBoxItem = null;
            isPopUpListBoxItemClicked = false;
        }
        
        private void OnPopupOpened(object sender, RoutedEventArgs e)
        {
            var editor = (LookUpEditHelper.GetVisualClient(sender as ComboBoxEdit).InnerEditor) as PopupListBox;
            editor.SelectionChanged += PopupListBox_SelectionChanged;
            editor.PreviewMouseLeftButtonUp += PopupListBox_MouseLeftButtonUp;
            e.Handled = true;
        }

        private void PopupListBox_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            isPopUpListBoxItemClicked = true;
        }

        private void PopupListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            customComboBoxItem = null;
            e.Handled = true;
            if ((sender as PopupListBox).SelectedItem is CustomComboBoxItem item)
            {
                customComboBoxItem = item;
            }
        }
    }
}
