/*
 * Paging settings for a table item split across pages: page group, an optional height limit in
 * both integer and double form, current page, read-only page count, and whether empty lines show.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
public interface IItemPage : INotifyPropertyChanged
{
    int PageGroupId { get; set; }

    bool LimitPageHeight { get; set; }

    int MaxPageHeight { get; set; }

    double MaxPageHeightDouble { get; set; }

    int CurrentPage { get; set; }

    int PageCount { get; }

    bool ShowEmptyLines { get; set; }
}
