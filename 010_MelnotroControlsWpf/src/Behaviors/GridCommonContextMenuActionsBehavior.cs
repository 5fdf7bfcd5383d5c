/*
 * Builds a header context menu with Clear Sorting, Best Fit and Best Fit All Columns actions for a
 * TableView and gives it to the base behaviour, which opens it on header right-clicks. On attach,
 * the three DelegateCommands are created and then the menu is built once.
 * CommonMenuHeaderAndGridRows, DisableClearSortingCommand and AdditionalMenuItems must therefore
 * be set before attaching; later changes do not alter the menu. A preview right-click handler on
 * the grid records which column header was hit, and the single-column Best Fit command acts on
 * that column. Best fit clears FixedWidth around the call and then restores the saved flags.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf.Behaviors;

public class GridCommonContextMenuActionsBehavior : GridBaseViewCustomContextMenuBehaviour<TableView>
{
    #region Dependency Properties

    public static readonly DependencyProperty HeaderContextMenuProperty = DependencyProperty.Register(
        nameof(HeaderContextMenu),
        typeof(ContextMenu),
        typeof(GridCommonContextMenuActionsBehavior),
        new PropertyMetadata(default));

    public override ContextMenu HeaderContextMenu
    {
        get => (ContextMenu)GetValue(HeaderContextMenuProperty);
        set => SetValue(HeaderContextMenuProperty, value);
    }

    public static readonly DependencyProperty AdditionalMenuItemsProperty = DependencyProperty.Register(nameof(AdditionalMenuItems),
        typeof(IList),
        typeof(GridCommonContextMenuActionsBehavior),
        new PropertyMetadata());

    public IList AdditionalMenuItems
    {
        get => (IList)GetValue(AdditionalMenuItemsProperty);
        set => SetValue(AdditionalMenuItemsProperty, value);
    }

    public static readonly DependencyProperty DisableClearSortingCommandProperty = DependencyProperty.Register(nameof(DisableClearSortingCommand),
        typeof(bool),
        typeof(GridCommonContextMenuActionsBehavior),
        new PropertyMetadata());

    public bool DisableClearSortingCommand
    {
        get => (bool)GetValue(DisableClearSortingCommandProperty);
        set => SetValue(DisableClearSortingCommandProperty, value);
    }
    #endregion Dependency Properties

    private GridColumn lastTargetColumn;

    private ICommand<object> ColumnBestFitCommand { get; set; }
    private ICommand BestFitAllColumnsCommand { get; set; }
    private ICommand ClearSortingDefaultCommand { get; set; }
    public Grid ThisGrid => (Grid)this.View.Grid;

    public bool CommonMenuHeaderAndGridRows { get; set; }

    public GridCommonContextMenuActionsBehavior()
    {
        // A per-instance empty list is set here rather than as a metadata default, because a
        // reference-type default in metadata would be one list shared by every instance.
        this.AdditionalMenuItems = new List<object>();
    }

    protected override void OnAttached()
    {
        // The handler is on the grid and uses the tunnelling preview event, so lastTargetColumn is
        // updated on every right click within the grid.
        this.ThisGrid.PreviewMouseRightButtonDown += PreviewMouseRightButtonDown;
        this.ClearSortingDefaultCommand = new DelegateCommand(this.ClearSorting, CanClearSorting);
        // Best Fit is enabled only while the last right click hit a column header.
        this.ColumnBestFitCommand = new DelegateCommand(() => this.BestFitColumn(this.lastTargetColumn), () => this.lastTargetColumn != null);
        this.BestFitAllColumnsCommand = new DelegateCommand(() => this.BestFitColumn(null), this.CanDoBestFit);
        // The menu is built before base.OnAttached subscribes to ShowGridMenu, so
        // HeaderContextMenu already exists when the first menu request arrives.
        this.CreateContextMenu();
        base.OnAttached();
    }

    protected override void OnDetaching()
    {
        this.ThisGrid.PreviewMouseRightButtonDown -= this.PreviewMouseRightButtonDown;
        base.OnDetaching();
    }

    private void CreateContextMenu()
    {
        // Any HeaderContextMenu set in XAML is replaced by this new instance.
        this.HeaderContextMenu = new ContextMenu();

        if (this.CommonMenuHeaderAndGridRows)
        {
            // With the flag set, the same menu instance also serves as the grid's ContextMenu
            // outside the headers.
            this.ThisGrid.ContextMenu = this.HeaderContextMenu;
        }

        MenuItem clearSortingMi = new() { Header = "Clear Sorting", Command = this.ClearSortingDefaultCommand };
        MenuItem bestFitMi = new() { Header = "Best Fit", Command = this.ColumnBestFitCommand };
        MenuItem bestFitAllColumnsMi = new() { Header = "Best Fit All Columns", Command = this.BestFitAllColumnsCommand };
        Separator sep = new();
        Separator clearSeparator = new();

        // When disabled, both Clear Sorting and its separator are left out, and the menu starts
        // with Best Fit.
        if (!this.DisableClearSortingCommand)
        {
            this.HeaderContextMenu.Items.Add(clearSortingMi);
            this.HeaderContextMenu.Items.Add(sep);
        }

        this.HeaderContextMenu.Items.Add(bestFitMi);
        this.HeaderContextMenu.Items.Add(bestFitAllColumnsMi);
        this.HeaderContextMenu.Items.Add(clearSeparator);

        // Additional items are appended after the trailing separator, in list order.
        if (this.AdditionalMenuItems != null)
        {
            foreach (var additionalMenuItem in this.AdditionalMenuItems)
            {
                this.HeaderContextMenu.Items.Add(additionalMenuItem);
            }
        }
    }

    private bool CanClearSorting()
    {
        // Clear Sorting is enabled only when at least one sort entry exists.
        return this.ThisGrid != null && this.ThisGrid.SortInfo.Count > 0;
    }

    private bool CanDoBestFit()
    {
        return this.ThisGrid != null && this.ThisGrid.Columns.Count > 0;
    }

    private void ClearSorting()
    {
        if (this.ThisGrid != null)
        {
            this.ThisGrid.ClearSorting();
        }
    }

    /// <summary>
    /// A null column means best fit for all visible columns; a non-null one fits only that column.
    /// </summary>
    private void BestFitColumn(GridColumn column)
    {
        if (this.View == null)
        {
            return;
        }

        if (column is null)
        {
            // Stores each visible column's FixedWidth flag by position and clears it on all of
            // them.
            var currentFixedWidth = this.StoreAndResetFixedWidth();
            this.View.BestFitColumns();
            this.RestoreFixedWidth(currentFixedWidth);
            return;
        }

        // The column's own flag is saved, cleared for the call and put back afterwards.
        var fixedWidth = column.FixedWidth;
        column.FixedWidth = false;
        this.View.BestFitColumn(column);
        column.FixedWidth = fixedWidth;
    }

    /// <summary>
    /// Index i of the array is applied to VisibleColumns[i], so the visible columns must keep the
    /// order and count they had when the flags were stored.
    /// </summary>
    private void RestoreFixedWidth(bool[] currentFixedWidth)
    {
        for (int i = 0; i < currentFixedWidth.Length; i++) {
            this.View.VisibleColumns[i].FixedWidth = currentFixedWidth[i];
        }
    }

    private bool[] StoreAndResetFixedWidth()
    {
        bool[] currentFixedWidth = this.View.VisibleColumns.Select(c => c.FixedWidth).ToArray();
        foreach (var c in this.View.VisibleColumns)
        {
            c.FixedWidth = false;
        }

        return currentFixedWidth;
    }

    private void PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
        TableView view = this.View;
        if (view == null)
        {
            return;
        }

        // The hit test starts from the element that actually received the click.
        TableViewHitInfo hitInfo = view.CalcHitInfo(e.OriginalSource as System.Windows.DependencyObject);
        if (hitInfo.HitTest == TableViewHitTest.ColumnHeader)
        {
            this.lastTargetColumn = hitInfo.Column;
        }
        else
        {
            // A right click anywhere other than a column header clears the target, which disables
            // Best Fit when the menu is opened from elsewhere.
            this.lastTargetColumn = null;
        }
    }
}
