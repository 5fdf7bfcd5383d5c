/*
 * Adds multi-selection to a WPF TreeView through attached properties: IsItemSelected and
 * IsChildSelected on items, and SelectedItems and IsSelectedItemsUpdating on the tree. Left and
 * right mouse-down previews go to OnSelectItem. That method finds the clicked TreeViewItem,
 * applies the plain, Ctrl or Shift click rules, and writes IsItemSelected. Each change of
 * IsItemSelected runs UpdateState, which refreshes IsChildSelected up the ancestor chain and
 * rebuilds SelectedItems. While IsSelectedItemsUpdating is true on the tree, those refreshes are
 * skipped, so a click's changes end in one final rebuild.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Core.Native;

namespace Melnotro.Controls.Wpf.Behaviors;

public class SelectionTreeViewBehaviour : Behavior<TreeView>
{
    /// <summary>
    /// Its change callback drives all derived state, so setting this from code also updates
    /// ancestors and SelectedItems.
    /// </summary>
    public static readonly DependencyProperty IsItemSelectedProperty = DependencyProperty.RegisterAttached("IsItemSelected",
        typeof(bool), typeof(SelectionTreeViewBehaviour),
        new FrameworkPropertyMetadata(OnIsSelectedChanged));

    /// <summary>
    /// Set on an item when CountSelectedChildren finds at least one selected TreeViewItem among its
    /// visual children.
    /// </summary>
    public static readonly DependencyProperty IsChildSelectedProperty = DependencyProperty.RegisterAttached("IsChildSelected",
        typeof(bool), typeof(SelectionTreeViewBehaviour),
        new FrameworkPropertyMetadata(false));

    /// <summary>
    /// Replaced by a new list on every rebuild. It holds the Header of each selected item, not the
    /// containers.
    /// </summary>
    public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.RegisterAttached("SelectedItems",
        typeof(List<object>), typeof(SelectionTreeViewBehaviour),
        new FrameworkPropertyMetadata(null));

    /// <summary>
    /// Set on the tree for the duration of OnSelectItem, so intermediate selection writes do not
    /// each trigger a rebuild.
    /// </summary>
    public static readonly DependencyProperty IsSelectedItemsUpdatingProperty = DependencyProperty.RegisterAttached(
        "IsSelectedItemsUpdating", typeof(bool), typeof(SelectionTreeViewBehaviour),
        new FrameworkPropertyMetadata(false));

    /// <summary>
    /// An ordinary property of the behavior. When it is false, Ctrl and Shift are ignored and every
    /// click selects only the clicked item.
    /// </summary>
    public static readonly DependencyProperty IsMultiSelectProperty = DependencyProperty.Register("IsMultiSelect",
        typeof(bool), typeof(SelectionTreeViewBehaviour),
        new FrameworkPropertyMetadata(false));

    /// <summary>
    /// A snapshot of the selected containers, re-read from the visual tree at the start of every
    /// click, so selection changes made elsewhere are picked up.
    /// </summary>
    private List<TreeViewItem> selectedTreeViewItems;

    public bool IsMultiSelect
    {
        get => (bool)GetValue(IsMultiSelectProperty);
        set => SetValue(IsMultiSelectProperty, value);
    }

    public static bool GetIsItemSelected(TreeViewItem target)
    {
        return (bool)target.GetValue(IsItemSelectedProperty);
    }

    public static void SetIsItemSelected(TreeViewItem target, bool value)
    {
        target.SetValue(IsItemSelectedProperty, value);
    }

    public static bool GetIsChildSelected(TreeViewItem target)
    {
        return (bool)target.GetValue(IsChildSelectedProperty);
    }

    public static void SetIsChildSelected(TreeViewItem target, bool value)
    {
        target.SetValue(IsChildSelectedProperty, value);
    }

    public static List<object> GetSelectedItems(TreeView target)
    {
        return (List<object>)target.GetValue(SelectedItemsProperty);
    }

    public static void SetSelectedItems(TreeView target, List<object> value)
    {
        target.SetValue(SelectedItemsProperty, value);
    }

    public static bool GetIsSelectedItemsUpdating(TreeView target)
    {
        return (bool)target.GetValue(IsSelectedItemsUpdatingProperty);
    }

    public static void SetIsSelectedItemsUpdating(TreeView target, bool value)
    {
        target.SetValue(IsSelectedItemsUpdatingProperty, value);
    }

    private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        UpdateState(d);
    }

    private static void UpdateState(DependencyObject d)
    {
        // This can be null for an item that is not under a TreeView; UpdateSelectedItems accepts
        // null and returns.
        TreeView treeView = d.FindVisualParent<TreeView>();
        if (treeView != null)
            if (!GetIsSelectedItemsUpdating(treeView))
                UpdateParent(d, treeView);

        UpdateSelectedItems(treeView);
    }

    /// <summary>
    /// Climbs one TreeViewItem ancestor at a time until none is left, recounting selected children
    /// at each level and setting that level's IsChildSelected.
    /// </summary>
    private static void UpdateParent(DependencyObject dependencyObject, TreeView treeView)
    {
        TreeViewItem parent = dependencyObject.FindVisualParent<TreeViewItem>();
        if (parent == null)
            return;

        int count;
        int selectedChildCount = CountSelectedChildren(parent, out count);
        SetIsChildSelected(parent, selectedChildCount > 0);
        UpdateParent(parent, treeView);
    }

    private static void UpdateSelectedItems(TreeView treeView)
    {
        if (treeView == null)
            return;
        if (GetIsSelectedItemsUpdating(treeView))
            return;

        // Only containers currently present in the visual tree are found, so items whose
        // containers are not generated are not listed.
        List<object> list = treeView.FindVisualChildren<TreeViewItem>().Where(GetIsItemSelected).Select(c => c.Header).ToList();
        SetSelectedItems(treeView, list);
    }

    private static int CountSelectedChildren(TreeViewItem parent, out int childCount)
    {
        int count = 0;
        childCount = 0;
        foreach (TreeViewItem child in parent.VisualChildren().OfType<TreeViewItem>())
        {
            ++childCount;
            if (GetIsItemSelected(child))
                ++count;
        }

        return count;
    }

    protected override void OnAttached()
    {
        UIElement associatedObject = AssociatedObject;
        // Preview events let the selection logic run before the TreeView handles the same click.
        associatedObject.PreviewMouseLeftButtonDown += PreviewMouseLeftButtonDown;
        associatedObject.PreviewMouseRightButtonDown += PreviewMouseRightButtonDown;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        UIElement associatedObject = AssociatedObject;
        associatedObject.PreviewMouseLeftButtonDown -= PreviewMouseLeftButtonDown;
        associatedObject.PreviewMouseRightButtonDown -= PreviewMouseRightButtonDown;
    }

    private void PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
    {
        OnSelectItem(e);
    }

    private void PreviewMouseRightButtonDown(object sender, RoutedEventArgs e)
    {
        OnSelectItem(e, false);
    }

    private void InitializeSelectedTreeViewItems()
    {
        selectedTreeViewItems = AssociatedObject.FindVisualChildren<TreeViewItem>()
                                                .Where(GetIsItemSelected)
                                                .ToList();
    }

    private bool IsSourceExpander(DependencyObject source)
    {
        // The default TreeViewItem template names its expand arrow "Expander", so a click on the
        // arrow only expands or collapses the item and does not select it.
        var t = source?.FindVisualParent<System.Windows.Controls.Primitives.ToggleButton>();
        return t?.Name == "Expander";
    }

    private TreeViewItem GetSourceTreeViewItem(object originalSource)
    {
        DependencyObject source = originalSource as DependencyObject;
        if (source == null || IsSourceExpander(source))
            return null;

        return source?.FindVisualParent<TreeViewItem>();
    }

    /// <summary>
    /// With removeSelectionOnMultiselect false, as on right-click, clicking an item that is already
    /// selected leaves the whole selection as it is.
    /// </summary>
    public void OnSelectItem(RoutedEventArgs e, bool removeSelectionOnMultiselect = true)
    {
        InitializeSelectedTreeViewItems();
        TreeViewItem clickedItem = GetSourceTreeViewItem(e.OriginalSource);
        if (clickedItem == null)
            return;

        if (GetIsItemSelected(clickedItem))
            if (!removeSelectionOnMultiselect)
                return;

        // The updating flag holds back per-item rebuilds until it is cleared below; the closing
        // UpdateState(clickedItem) then always rebuilds parent flags and SelectedItems.
        SetIsSelectedItemsUpdating(AssociatedObject, true);
        bool newState = GetIsItemSelected(clickedItem);
        // A Shift range needs exactly one item already selected; otherwise the click falls through
        // to the Ctrl or plain-click rules.
        if (IsMultiSelect && selectedTreeViewItems.Count == 1 &&
            (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
        {
            SelectItemRange(selectedTreeViewItems, selectedTreeViewItems.Single(), clickedItem);
            // The range adds the clicked item, so this reads back true; if the two items have
            // different parents, nothing was changed and the old state remains.
            newState = GetIsItemSelected(clickedItem);
        }
        else if (IsMultiSelect && (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)))
        {
            // Ctrl toggles only the clicked item and leaves the others as they are.
            newState = !newState;
        }
        else
        {
            // A plain click clears every previously selected item except the clicked one.
            // UpdateParent is called directly because the updating flag makes the change callbacks
            // skip it.
            selectedTreeViewItems.ForEach(item =>
            {
                SetIsItemSelected(item, item == clickedItem);
                UpdateParent(item, AssociatedObject);
                return;
            });
            selectedTreeViewItems.Clear();
            newState = true;
        }

        // Brings the snapshot into line with newState; a value that is already in line leaves the
        // list unchanged.
        bool containsClickedItem = selectedTreeViewItems.Contains(clickedItem);
        if (newState && !containsClickedItem)
            selectedTreeViewItems.Add(clickedItem);
        else if (!newState && containsClickedItem)
            selectedTreeViewItems.Remove(clickedItem);
        // The flag is cleared before the final write so its callback can rebuild. UpdateState is
        // still called directly, because writing an unchanged value raises no callback.
        SetIsSelectedItemsUpdating(AssociatedObject, false);
        SetIsItemSelected(clickedItem, newState);
        UpdateState(clickedItem);
    }

    /// <summary>
    /// Selects a run of siblings only when both items share the same visual parent; otherwise it
    /// returns without changes. Items outside the run keep their current state, and each newly
    /// selected item is appended to selectedItems.
    /// </summary>
    private void SelectItemRange(IList<TreeViewItem> selectedItems, TreeViewItem first, TreeViewItem second)
    {
        DependencyObject firstParent = VisualTreeHelper.GetParent(first);
        DependencyObject secondParent = VisualTreeHelper.GetParent(second);
        if (firstParent == null || !firstParent.Equals(secondParent))
            return;

        bool isInRange = false;

        foreach (TreeViewItem treeViewItem in firstParent.VisualChildren().OfType<TreeViewItem>())
        {
            // isInRange turns on at the first endpoint and off at the second, so items between them
            // are selected in either click order; when both endpoints are the same item it toggles
            // once and stays on for the rest.
            bool isSelected = treeViewItem.Equals(first) || treeViewItem.Equals(second);
            if (isInRange || isSelected)
            {
                SetIsItemSelected(treeViewItem, true);
                if (!selectedItems.Contains(treeViewItem))
                    selectedItems.Add(treeViewItem);
                if (isSelected)
                    isInRange = !isInRange;
            }
        }
    }
}
