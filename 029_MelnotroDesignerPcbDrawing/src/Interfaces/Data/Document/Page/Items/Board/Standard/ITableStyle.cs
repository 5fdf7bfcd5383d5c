/*
 * Editable table style covering line style, the document-font flag, text font and colour, and the
 * header-at-bottom flag, with read-only alignments and change notification.
 */
using System.Windows.Media;
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

public interface ITableStyle : INotifyPropertyChanged
{
    LineStyle LineStyle { get; set; }

    bool UseDocumentFont { get; set; }

    FontStyle TextFontStyle { get; set; }

    Color TextColor { get; set; }

    bool IsTableHeaderBottom { get; set; }

    VerticalAlignment VerticalAlignment { get; }

    HorizontalAlignment HorizontalAlignment { get; }
}
