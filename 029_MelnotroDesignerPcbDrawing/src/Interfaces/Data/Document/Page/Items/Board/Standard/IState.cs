/*
 * Read-only snapshot of a table's appearance and paging: font, colour, line style, header
 * placement, page limits, current page and count, empty-line display and alignment.
 */
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

/// <summary>
/// Gathers the ITableStyle and IItemPage members except MaxPageHeightDouble, every one get-only.
/// </summary>
public interface IState
{
    bool UseDocumentFont { get; }

    FontStyle TextFontStyle { get; }

    Color TextColor { get; }

    LineStyle LineStyle { get; }

    bool IsTableHeaderBottom { get; }

    int PageGroupId { get; }

    bool LimitPageHeight { get; }

    int MaxPageHeight { get; }

    int CurrentPage { get; }

    int PageCount { get; }

    bool ShowEmptyLines { get; }

    VerticalAlignment VerticalAlignment { get; }

    HorizontalAlignment HorizontalAlignment { get; }
}
