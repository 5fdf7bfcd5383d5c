/*
 * Title settings for a table item: visibility, text, own font or the document font, colour and
 * alignment, with TextAlignments listing the alignments that may be chosen.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems;
using LinkedTextElementItem = Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

public interface ITitle : INotifyPropertyChanged
{
    bool IsShowTitle { get; set; }

    string Title { get; set; }

    bool UseTitleDocumentFont { get; set; }

    FontStyle TitleFontStyle { get; set; }

    Color TitleTextColor { get; set; }

    /// <summary>
    /// TextAlignment is a type nested in LinkedTextElementItem, reached through the using alias
    /// above.
    /// </summary>
    LinkedTextElementItem.TextAlignment TextAlignment { get; set; }

    IEnumerable<LinkedTextElementItem.TextAlignment> TextAlignments { get; }
}
