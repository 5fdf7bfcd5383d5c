/*
 * Extends the DevExpress grid with an empty-state flag, a search entry point that reports whether
 * any row matches, Tab handling that can leave the grid, and edit commits when keyboard focus
 * leaves it. Search sets up the view's search panel, applies the text, then counts matches through
 * FilteredRowCount. That count falls back to evaluating a criteria string over bound text columns,
 * and then to scanning the display text of unbound columns. When the data source is a collection
 * view, the filter it has at the first search is kept and ANDed back in after every data
 * controller refresh. The postoponeCommit flag is shared by the context-menu and focus overrides,
 * so opening a menu does not commit an open edit.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Core;
using DevExpress.Utils;
using Melnotro.Controls.Wpf.Helpers;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data;

namespace Melnotro.Controls.Wpf;

public class Grid : GridControl, ISearchable
{
    public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(Grid), new PropertyMetadata(new CornerRadius(2.0)));
    public static readonly DependencyProperty EmptyContentProperty = DependencyProperty.Register(nameof(EmptyContent), typeof(object), typeof(Grid), new PropertyMetadata("No data to display"));
    public static readonly DependencyProperty ShowEmptyContentProperty = DependencyProperty.Register(nameof(ShowEmptyContent), typeof(bool), typeof(Grid), new PropertyMetadata(false));
    /// <summary>
    /// IsEmpty is read-only to bindings and starts as true. Inside this class it is written only
    /// through its private setter, from GridPropertyChanged.
    /// </summary>
    public static readonly DependencyPropertyKey IsEmptyPropertyKey = DependencyProperty.RegisterReadOnly(nameof(IsEmpty), typeof(bool), typeof(Grid), new PropertyMetadata(true));
    public static readonly DependencyProperty IsEmptyProperty = Grid.IsEmptyPropertyKey.DependencyProperty;
    public static readonly DependencyProperty IsHighlightCustomSearchAdornersProperty = DependencyProperty.Register(nameof(IsHighlightCustomSearchAdorners), typeof(bool), typeof(Grid), new PropertyMetadata(false));
    public static readonly DependencyProperty AllowTabCellNavigationProperty = DependencyProperty.Register(nameof(AllowTabCellNavigation), typeof(bool), typeof(Grid),  new PropertyMetadata(false));
    
    /// <summary>
    /// Accept-all predicate used wherever a collection view has no filter, so the combined filter
    /// can always call both of its sides.
    /// </summary>
    private static readonly Predicate<object> anyItemAcceptedFilter = (_ => true);
    
    /// <summary>
    /// Filter the collection view had when Search first ran. Null means the refresh hook is not
    /// attached yet, so the patch runs once per grid instance.
    /// </summary>
    private Predicate<object>? originalCollectionViewFilter;
    /// <summary>
    /// True while a context menu opened outside the edit form is showing. While it is set, the
    /// focus-loss override does not commit the edit.
    /// </summary>
    private bool postoponeCommit;

    public bool ShowEmptyContent
    {
        get => (bool)GetValue(Grid.ShowEmptyContentProperty);
        set => SetValue(Grid.ShowEmptyContentProperty, value);
    }

    public bool IsEmpty
    {
        get => (bool)GetValue(Grid.IsEmptyProperty);
        private set => SetValue(Grid.IsEmptyPropertyKey, value);
    }
    
    /// <summary>
    /// Gets or sets a value indicating whether search results are highlighted by custom adorners
    /// instead of the grid's own highlighting. `CanHighlightSearchResults` is the inverse of this property.
    /// </summary>
    public bool IsHighlightCustomSearchAdorners
    {
        get => (bool)GetValue(Grid.IsHighlightCustomSearchAdornersProperty);
        set => SetValue(Grid.IsHighlightCustomSearchAdornersProperty, value);
    }

    public object EmptyContent
    {
        get => GetValue(Grid.EmptyContentProperty);
        set => SetValue(Grid.EmptyContentProperty, value);
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(Grid.CornerRadiusProperty);
        set => SetValue(Grid.CornerRadiusProperty, value);
    }
    
    public bool AllowTabCellNavigation
    {
        get => (bool)GetValue(Grid.AllowTabCellNavigationProperty);
        set => SetValue(Grid.AllowTabCellNavigationProperty, value);
    }

    static Grid()
    {
        var family = ResourceHelper.GetResourceByKey<FontFamily>("NormalFontFamily");

        if (family != null)
            FontFamilyProperty.OverrideMetadata(typeof(Grid), new FrameworkPropertyMetadata(family));

        var brush = ResourceHelper.GetSolidBrushByKey("ListBackgroundBrush");

        if (brush != null)
            BackgroundProperty.OverrideMetadata(typeof(Grid), new FrameworkPropertyMetadata(brush));

        DXGridDataController.DisableThreadingProblemsDetection = true;
    }

    public Grid()
    {
        ThemeManager.SetThemeName(this, ApplicationThemeHelper.ApplicationThemeName);
        PropertyChanged += GridPropertyChanged;
    }
    
    public bool CanHighlightSearchResults => !IsHighlightCustomSearchAdorners;
    
    /// <summary>
    /// IsEmpty is recomputed only when VisibleRowCount changes, so changing ShowEmptyContent alone
    /// leaves it unchanged until the row count next changes. With ShowEmptyContent false it is set
    /// to false.
    /// </summary>
    private static void GridPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != "VisibleRowCount")
            return;
        if ((sender as Grid) is not { } grid)
            return;
        grid.IsEmpty = grid.ShowEmptyContent && grid.VisibleRowCount == 0;
    }

    public virtual bool Search(string searchText)
    {
        // Captures the collection view's filter and hooks controller refreshes before the new
        // search string is applied.
        PatchFilterWhenItemsSourceIsICollectionView();
        
        // And mode combines the words of the text with AND. Zero delay plus the UpdateLayout call
        // below make the search apply now, so the count that follows reflects this text.
        View.SearchPanelParseMode = SearchPanelParseMode.And;
        View.SearchPanelAllowFilter = true;
        View.SearchPanelHighlightResults = CanHighlightSearchResults;
        View.SearchDelay = 0;
        View.SearchPanelFindMode = FindMode.Default;

        View.SearchString = searchText;
        View.UpdateLayout();
        
        return FilteredRowCount(searchText) > 0;
    }

    private void PatchFilterWhenItemsSourceIsICollectionView()
    {
        // Applies only when the list source wraps an ICollectionView with a non-null Collection.
        // The null check on originalCollectionViewFilter keeps Refreshed from being subscribed
        // more than once.
        if (DataController?.ListSource is ICollectionViewHelper
            {
                Collection: {} source,
            }
            && originalCollectionViewFilter == null)
        {
            originalCollectionViewFilter = source.Filter as Predicate<object> ?? anyItemAcceptedFilter;
            DataController.Refreshed += DataController_Refreshed;
        }
    }

    private void DataController_Refreshed(object? sender, EventArgs e)
    {
        // Deferring the refresh makes the view re-filter once, when the using block ends, rather
        // than on the Filter assignment. The new filter requires both the view's current filter
        // and the filter captured at the first search, so rows excluded by the captured filter
        // stay excluded after a refresh.
        var view = ((ICollectionViewHelper)DataController!.ListSource).Collection;
        using (view.DeferRefresh())
        {
            var predicate = view.Filter ?? anyItemAcceptedFilter;
            view.Filter = o => predicate(o) && originalCollectionViewFilter!(o);
        }
    }

    /// <summary>
    /// Returns how many list rows match searchText, or 1 or 0 from the unbound-column fallback. The
    /// controller's visible count is returned as is when the view is visible and either the text is
    /// empty or the controller reports filtering. Otherwise empty text counts all list rows, and
    /// non-empty text is evaluated directly.
    /// </summary>
    private int FilteredRowCount(string searchText)
    {
        if (DataController == null)
            return 0;

        var visibleRows = DataController.VisibleListSourceRowCount;
        // True when text was given but the controller reports no filtering; in that case the
        // visible count is not used.
        var searchNotApplied = !string.IsNullOrEmpty(searchText) && !DataController.IsFiltered;
        if (View.IsVisible && !searchNotApplied)
            return visibleRows;

        if (string.IsNullOrEmpty(searchText))
        {
            visibleRows = DataController.ListSource.Count;
            return visibleRows;
        }

        var criteria = BuildFilterCriteria(searchText);
        if (criteria == null)
        {
            visibleRows = 0;
        }
        else
        {
            // The controller's criteria is cleared while the evaluator runs over the full
            // ListSource, then restored. Example: three list rows where only one Name contains the
            // text give 1.
            var originalCriteria = DataController.FilterCriteria;
            DataController.FilterCriteria = null;
            var evaluator = new DevExpress.Data.Filtering.Helpers.ExpressionEvaluator(
                DataController.Helper.DescriptorCollection, criteria, false);

            var result = evaluator.Filter(DataController.ListSource);

            DataController.FilterCriteria = originalCriteria;

            visibleRows = result.Count;
        }

        // Since unbound columns are not supported we must emulate filtering them
        if (visibleRows == 0)
        {
            visibleRows = FilterUnboundColumns(searchText);
        }

        return visibleRows;
    }

    /// <summary>
    /// Checks every list row's display text in visible unbound columns and returns 1 at the first
    /// case-insensitive match, so the result shows only whether a match exists. The whole search
    /// string is matched as one substring. Example: text "ab" and a cell showing "CAB" give 1.
    /// </summary>
    private int FilterUnboundColumns(string searchText)
    {
        var columns = Columns.Where(c => c.Visible && c.UnboundType != UnboundColumnType.Bound).ToList();
        if (columns.Count == 0) return 0;

        var totalRows = DataController.ListSource.Count;
        for (var listSourceIndex = 0; listSourceIndex < totalRows; listSourceIndex++)
        {
            if (columns.Any(c => GetCellDisplayTextByListIndex(listSourceIndex, c).IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) > -1)) return 1;
        }

        return 0;
    }

    /// <summary>
    /// Builds an OR of Contains conditions, one per searchable column, or returns null when no
    /// column qualifies.
    /// </summary>
    private CriteriaOperator? BuildFilterCriteria(string searchText)
    {
        if (searchText == null) throw new ArgumentNullException(nameof(searchText));
        // Single quotes are doubled so the text stays inside the criteria string literal: it's
        // becomes 'it''s'.
        searchText = searchText.Replace("'", "''");
        
        // Only visible, bound, string-typed columns with a field name qualify. Their search must
        // not be turned off, and the field name must not start with "RowData.Row". For columns
        // Name and City this gives "Contains([Name], 'x') OR Contains([City], 'x')".
        IEnumerable<string> SelectColumns()
        {
            return Columns
                .Where(c => c.AllowSearchPanel != DefaultBoolean.False 
                            && c.UnboundType == UnboundColumnType.Bound 
                            && c.FieldType == typeof(string) 
                            && c.Visible 
                            && string.IsNullOrEmpty(c.FieldName) == false
                            && c.FieldName.StartsWith("RowData.Row") == false)
                .Select(c => $"Contains([{c.FieldName}], '{searchText}')");
        }

        var itemsToJoin = SelectColumns().ToArray();
        return itemsToJoin.Length == 0 ? null : CriteriaOperator.Parse(string.Join(" OR ", itemsToJoin));
    }
    
    protected override void OnPreviewKeyDown(KeyEventArgs e)
    {
        base.OnPreviewKeyDown(e);
        // Base handling runs first. Unless tab cell navigation is allowed, Tab then moves focus
        // out of the grid (Shift+Tab moves backward) and is marked handled, so the grid does not
        // step between cells.
        if (e.Key == Key.Tab && !AllowTabCellNavigation)
        {
            bool backward = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift);
            MoveFocusHelper.MoveFocus(this, backward);

            e.Handled = true;
        }
    }

    protected override void OnContextMenuOpening(ContextMenuEventArgs e)
    {
        if (View.IsEditFormVisible == false)
        {
            // Set only outside the edit form, so focus moving into the menu does not commit the
            // editor. OnContextMenuClosing clears it again.
            postoponeCommit = true;
        }

        base.OnContextMenuOpening(e);
    }

    protected override void OnContextMenuClosing(ContextMenuEventArgs e)
    {
        if (View.IsEditFormVisible == false)
        {
            postoponeCommit = false;
        }

        base.OnContextMenuClosing(e);
    }

    protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
    {
        // Outside the edit form, losing keyboard focus commits the active edit unless a context
        // menu is open. Regaining focus clears the postpone flag.
        if (View.IsEditFormVisible == false)
        {
            if ((bool)e.NewValue == false)
            {
                if (postoponeCommit == false)
                {
                    View?.CommitEditing();
                }
            }
            else
            {
                postoponeCommit = false;
            }
        }

        base.OnIsKeyboardFocusWithinChanged(e);
    }

    protected override void OnSynchronizeDataProviderException(Exception e)
    {
        // Throws a new exception carrying the data provider exception as InnerException, instead
        // of running the base handling.
        throw new Exception("GridControl throw exception", e);
    }
}
