/*
 * Searches a drawing document for text and returns each match as a pair: the page item, plus the
 * sub-element or table cell that matched, or null when the item matches as a whole. Find turns the
 * options into predicates for page range, selection state, item kind, element kind and text
 * matching, then sends every surviving page item through FilterItem. FilterItem first walks the
 * item's element tree and then dispatches on item type to a scanner that reads cell or tag text
 * from the item, its renderer or the BOM service. The text matcher is wrapped per item so that
 * parameter-substituted text can be searched instead of, or along with, the original text.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.FindAndReplace;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing;

public static class TextSearchEngine
{
    /// <summary>
    /// The result is a lazy LINQ chain, so the UI selection, renderers and BOM data are read only
    /// when the caller enumerates it.
    /// </summary>
    public static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> Find(DrawingDocument document,
        IDrawingDocumentUI ui, FindTextOptions options,
        IBomPageService bomPageService,
        IDocumentParameterService parameterService)
    {
        // For the whole document the page list is copied to an array now; otherwise only the
        // current page is searched.
        var pages = options.Scope == FindTextScope.EntireDocument
            ? document.Pages.ToArray()
            : [document.CurrentPage];

        var selectionScope = GetSelectionScope(ui, options.SelectionScope);
        var identifierScope = GetIdentifierScope(options.IdentifierScope);
        var elementIdentifierScope = GetIdentifierElementScope(options.IdentifierScope);
        // One matcher is built here and shared by every item; GetItemTextFilter later binds it to
        // each item for parameter processing.
        var filter = GetTextFilter(options.TextToFind, options.CaseSensitive, options.WholeWordsOnly);

        // Items are kept only if they pass both the selection predicate and the item-kind
        // predicate; each one can then yield any number of matches.
        return pages
            .SelectMany(p => p.Items.Where(i => selectionScope(i) && identifierScope(i)))
            .SelectMany(item => FilterItem(ui, item, elementIdentifierScope,
                GetItemTextFilter(item, filter, options.TextScope, parameterService),
                bomPageService));
    }

    /// <summary>
    /// Depth-first and recursive, returning a flat list in which a matching parent comes before its
    /// matching descendants. A null collection, which is what a non-collection child turns into
    /// after the cast, ends that branch with no results.
    /// </summary>
    static IEnumerable<IElementItem> FilterElementCollection(IElementItemCollection collection, Func<IElementItem, bool> elementFilter, Func<string, bool> filterFunc)
    {
        if (collection == null)
        {
            return Enumerable.Empty<IElementItem>();
        }

        var result = new List<IElementItem>();
        foreach (var element in collection.Children)
        {
            if (elementFilter(element))
            {
                if (filterFunc(element.Description))
                {
                    result.Add(element);
                }
            }

            // Children are searched even when the element filter rejects the parent, so a
            // designator is reached through its component, and even when the parent's own
            // description does not match.
            result.AddRange(FilterElementCollection(element as IElementItemCollection, elementFilter, filterFunc));
        }

        return result;
    }

    /// <summary>
    /// Membership is checked against the UI selection each time the predicate runs; any scope other
    /// than the two selection values accepts every item.
    /// </summary>
    private static Func<DrawingDocumentItem, bool> GetSelectionScope(IDrawingDocumentUI ui, FindTextSelectionScope scope)
    {
        return scope switch
        {
            FindTextSelectionScope.SelectedObjects => item => ui.Editing.SelectedItems.Contains(item),
            FindTextSelectionScope.DeSelectedObjects => item => !ui.Editing.SelectedItems.Contains(item),
            _ => _ => true
        };
    }

    private static Func<DrawingDocumentItem, bool> GetIdentifierScope(FindTextIdentifierScope scope)
    {
        // The designators scope keeps only assembly views whose side is Top or Bottom;
        // FixIdentifierElementScopeForGeometry then matches each view's components by board side.
        Func<DrawingDocumentItem, bool> geometryFilter = item =>
            item.ItemType == DrawingDocumentItemType.BoardAssemblyView
            && (item is BoardAssemblyView { ViewSide: BoardAssemblyViewSide.Top }
                || ((BoardAssemblyView)item).ViewSide == BoardAssemblyViewSide.Bottom);

        Func<DrawingDocumentItem, bool> textFilter = item => item.ItemType == DrawingDocumentItemType.Text;

        // Any other identifier scope lets every item through, including items with no text of
        // their own.
        return scope switch
        {
            FindTextIdentifierScope.DesignatorsOnly => geometryFilter,
            FindTextIdentifierScope.Texts => textFilter,
            _ => _ => true,
        };
    }

    /// <summary>
    /// Only the designators scope narrows elements, to those whose Name equals the component
    /// designator key; an element with a null Name does not match it.
    /// </summary>
    private static Func<IElementItem, bool> GetIdentifierElementScope(FindTextIdentifierScope scope)
    {
        return scope switch
        {
            FindTextIdentifierScope.DesignatorsOnly => element => BoardComponentElementItem.DesignatorKey.Equals(element.Name),
            _ => _ => true,
        };
    }

    /// <summary>
    /// Wraps the element filter for one item, so the rule for assembly views can depend on that
    /// particular view's side and board data.
    /// </summary>
    private static Func<IElementItem, bool> FixIdentifierElementScopeForGeometry(DrawingDocumentItem item, Func<IElementItem, bool> elementFilter)
    {
        if (item.ItemType == DrawingDocumentItemType.BoardAssemblyView
            && (item as BoardAssemblyView) is { } view)
        {
            // Top and Bottom views get the board-side check. Every other view side falls through
            // to the Title-only rule below.
            if (view.ViewSide is BoardAssemblyViewSide.Top or BoardAssemblyViewSide.Bottom)
            {
                return delegate (IElementItem element)
                {
                    if (!elementFilter(element))
                    {
                        return false;
                    }

                    // The element may be the component itself or a child, such as its designator,
                    // whose parent is the component.
                    var componentElement = element as BoardComponentElementItem ?? element.Parent as BoardComponentElementItem;
                    // An element with no component passes, because the base filter already
                    // accepted it; an element whose component has IsShow false is rejected.
                    if (componentElement is not { IsShow: true })
                    {
                        return componentElement?.IsShow ?? true;
                    }

                    // A component missing from the designated-components map is accepted whatever
                    // the view side.
                    if (!view.BoardData.Assembly.DesignatedComponents.TryGetValue(componentElement.Designator, out var drawingComponent))
                    {
                        return true;
                    }

                    // A Bottom view matches only Bottom components, and a Top view only Top
                    // components.
                    return (drawingComponent.BoardSide == BoardSide.Top && view.ViewSide == BoardAssemblyViewSide.Top) ||
                           (drawingComponent.BoardSide == BoardSide.Bottom && view.ViewSide == BoardAssemblyViewSide.Bottom);
                };
            }

            // Views that are neither Top nor Bottom (for example Left) match only their "Title"
            // element, so component designators never match through a side view here.
            return element => "Title".Equals(element.Name) && elementFilter(element);
        }

        // Items that are not assembly views keep the filter as it was given.
        return elementFilter;
    }

    /// <summary>
    /// Adapts the matcher, which takes a set of strings, into a per-string predicate that knows
    /// which item the string came from, so parameters are resolved in that item's context.
    /// </summary>
    private static Func<string, bool> GetItemTextFilter(DrawingDocumentItem item, Func<IEnumerable<string>, bool> textFilter, FindTextToSearchScope textScope, IDocumentParameterService parameterService)
    {
        return text => textFilter(GetTextToFind(text, item, textScope, parameterService));
    }

    /// <summary>
    /// Whole-word mode wraps the regex-escaped search text in word boundaries; for example, "R1"
    /// then matches "R1, R2" but not "R10". The other mode is a plain culture-aware substring
    /// search.
    /// </summary>
    private static Func<IEnumerable<string>, bool> GetTextFilter(string text, bool caseSensitive, bool wholeWord)
    {
        if (wholeWord)
        {
            var pattern = $@"\b{Regex.Escape(text ?? string.Empty)}\b";
            var opts = caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase;

            // Null or empty candidates never match, and a set that yields no candidates gives
            // false through Any.
            return enumerable => enumerable.Any(s => !string.IsNullOrEmpty(s) && Regex.IsMatch(s, pattern, opts));
        }

        var opts2 = caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

        // Example: searching "r1" without case sensitivity finds index 0 in "R10", so this counts
        // as a match.
        return enumerable => enumerable.Any(s => !string.IsNullOrEmpty(s) && s.IndexOf(text, opts2) != -1);
    }

    /// <summary>
    /// Yields the strings to compare for one piece of text: the raw text, the text after parameter
    /// processing, or both.
    /// </summary>
    private static IEnumerable<string> GetTextToFind(string text, DrawingDocumentItem item, FindTextToSearchScope scope, IDocumentParameterService parameterService)
    {
        // Empty text or a missing item yields nothing, which makes the matcher return false.
        if (string.IsNullOrEmpty(text) || item == null)
        {
            yield break;
        }

        // Without a parameter service only the original text can be searched, whatever scope was
        // requested.
        scope = parameterService == null ? FindTextToSearchScope.OriginalText : scope;
        switch (scope)
        {
            case FindTextToSearchScope.OriginalText:
                yield return text;
                break;
            case FindTextToSearchScope.CalculatedText:
                yield return parameterService.ProcessParameters(text, item);
                break;
            // Both candidates are offered, so a hit in either the raw text or the processed text
            // counts as a match.
            case FindTextToSearchScope.Both:
                yield return text;
                yield return parameterService.ProcessParameters(text, item);
                break;
        }
    }

    /// <summary>
    /// Collects the element-level matches and then the kind-specific matches for one item,
    /// returning them as a list.
    /// </summary>
    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterItem(IDrawingDocumentUI ui,
        DrawingDocumentItem item,
        Func<IElementItem, bool> elementFilter,
        Func<string, bool> textFilter,
        IBomPageService bomPageService)
    {
        bool hasElements = false;
        var data = new List<Tuple<DrawingDocumentItem, IElementItem>>();
        if (item is ElementCollectionDocumentItem elementItem)
        {
            // The assembly-view side rule is applied only to items that carry an element
            // collection.
            elementFilter = FixIdentifierElementScopeForGeometry(item, elementFilter);
            foreach (var element in FilterElementCollection(elementItem.InternalElementItemCollection, elementFilter, textFilter))
            {
                hasElements = true;
                data.Add(new Tuple<DrawingDocumentItem, IElementItem>(item, element));
            }
        }

        // Item types not listed here contribute only the element matches found above.
        switch (item.ItemType)
        {
            case DrawingDocumentItemType.BillOfMaterials:
                data.AddRange(FilterBomItem(ui, item as BillOfMaterialsView, textFilter, bomPageService));
                break;
            case DrawingDocumentItemType.Callout:
                data.AddRange(FilterCalloutItem(ui, item as CalloutDocumentItem, textFilter));
                break;
            case DrawingDocumentItemType.DrillTable:
                data.AddRange(FilterDrillTableItem(ui, item as DrillTableBoardView, textFilter));
                break;
            case DrawingDocumentItemType.LayerStackLegend:
                data.AddRange(FilterLayerStackLegendItem(ui, item as LayerStackLegendView, textFilter));
                break;
            case DrawingDocumentItemType.Note:
                // A note is reported as a whole only when none of its elements matched, so it does
                // not also appear as a whole-item match.
                if (!hasElements)
                {
                    data.AddRange(FilterNoteItem(item as NoteDocumentItem, textFilter));
                }

                break;
            case DrawingDocumentItemType.Table:
                data.AddRange(FilterTableItem(ui, item as TableItem, textFilter));
                break;
            case DrawingDocumentItemType.Text:
                data.AddRange(FilterTextItem(item as TextDocumentItem, textFilter));
                break;
        }

        return data;
    }

    /// <summary>
    /// The BOM table comes from the service and is indexed by column, then by row. Each matching
    /// cell becomes its own element that records the column and row indices.
    /// </summary>
    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterBomItem(IDrawingDocumentUI ui, BillOfMaterialsView item, Func<string, bool> textFilter, IBomPageService bomPageService)
    {
        // A null item, which can come from a failed cast in FilterItem, yields nothing.
        if (item == null)
        {
            yield break;
        }

        var data = bomPageService.GetTableData(item);
        for (var col = 0; col < data.TableValues.Count; col++)
        {
            var cells = data.TableValues[col].Item2;
            for (var row = 0; row < cells.Count; row++)
            {
                if (textFilter(cells[row]))
                {
                    yield return new Tuple<DrawingDocumentItem, IElementItem>(item, new BomCellElementItem(ui, item, data, col, row));
                }
            }
        }
    }

    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterCalloutItem(IDrawingDocumentUI ui, CalloutDocumentItem item, Func<string, bool> textFilter)
    {
        if (item == null)
        {
            yield break;
        }

        // Callout tag text is read from the item's renderer; without a page renderer, or with a
        // renderer of another type, the callout is not searched.
        if (ui.GetPageRenderer(item.Page)?.GetItemRenderer(item) is not CalloutDrawingItemRenderer itemRend)
        {
            yield break;
        }

        // A callout yields at most one match, however many of its tag texts contain the search
        // text.
        if (itemRend.GetTagTexts().Any(x => textFilter(x)))
        {
            yield return new Tuple<DrawingDocumentItem, IElementItem>(item, null);
        }
    }

    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterDrillTableItem(IDrawingDocumentUI ui, DrillTableBoardView item, Func<string, bool> textFilter)
    {
        if (item == null)
        {
            yield break;
        }

        // Drill-table values are read from the renderer, so a table with no matching renderer
        // yields no matches.
        if (ui.GetPageRenderer(item.Page)?.GetItemRenderer(item) is not DrillTableBoardViewRenderer itemRend)
        {
            yield break;
        }

        for (var col = 0; col < itemRend.ValuesTable.Count; col++)
        {
            var cells = itemRend.ValuesTable[col].Item2;
            // The column header is converted to a string and passed to the cell element as the
            // column name.
            var colName = itemRend.ValuesTable[col].Item1.ToString();
            for (var row = 0; row < cells.Count; row++)
            {
                // Null cells and drill-symbol cells are skipped; every other cell is compared
                // through its ToString text.
                if (cells[row] != null && cells[row] is not DrillSymbolData && textFilter(cells[row].ToString()))
                {
                    yield return new Tuple<DrawingDocumentItem, IElementItem>(item, new DrillTableCellElementItem(ui, item, col, row, colName));
                }
            }
        }
    }

    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterLayerStackLegendItem(IDrawingDocumentUI ui, LayerStackLegendView item, Func<string, bool> textFilter)
    {
        if (item == null)
        {
            yield break;
        }

        if (ui.GetPageRenderer(item.Page)?.GetItemRenderer(item) is not LayerStackLegendViewRenderer itemRend)
        {
            yield break;
        }

        // This table is indexed by row first, unlike the BOM and drill tables, yet the cell
        // element still receives the column index before the row index.
        for (var row = 0; row < itemRend.TableValues.Count; row++)
        {
            var cells = itemRend.TableValues[row].Item2;
            for (var col = 0; col < cells.Count; col++)
            {
                if (cells[col] != null && textFilter(cells[col]))
                {
                    yield return new Tuple<DrawingDocumentItem, IElementItem>(item, new LayerStackLegendCellElementItem(ui, item, col, row));
                }
            }
        }

        // The total line is checked after all the cells and, when it matches, is reported with an
        // element that has no cell indices.
        if (textFilter(itemRend.TotalString))
        {
            yield return new Tuple<DrawingDocumentItem, IElementItem>(item, new LayerStackLegendCellElementItem(ui, item));
        }
    }

    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterNoteItem(NoteDocumentItem item, Func<string, bool> textFilter)
    {
        // A note yields one match when any of its elements' text matches.
        if (item != null && item.Elements.Any(i => textFilter(i.Text)))
        {
            yield return new Tuple<DrawingDocumentItem, IElementItem>(item, null);
        }
    }

    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterTableItem(IDrawingDocumentUI ui, TableItem item, Func<string, bool> textFilter)
    {
        if (item == null)
        {
            yield break;
        }

        var mergedMap = item.MergedMap;
        for (var col = 0; col < item.ColumnsCount; col++)
        {
            for (var row = 0; row < item.RowsCount; row++)
            {
                // Only cells whose merged-map entry is null are searched; a cell with an entry set
                // is skipped.
                if (mergedMap[col, row] == null && textFilter(item.GetCell(col, row).Text))
                {
                    yield return new Tuple<DrawingDocumentItem, IElementItem>(item, new TableCellElementItem(ui, item, col, row));
                }
            }
        }
    }

    private static IEnumerable<Tuple<DrawingDocumentItem, IElementItem>> FilterTextItem(TextDocumentItem item, Func<string, bool> textFilter)
    {
        if (item == null)
        {
            yield break;
        }

        // A text item yields a single match for the whole item, with no element attached.
        if (textFilter(item.Text))
        {
            yield return new Tuple<DrawingDocumentItem, IElementItem>(item, null);
        }
    }
}
