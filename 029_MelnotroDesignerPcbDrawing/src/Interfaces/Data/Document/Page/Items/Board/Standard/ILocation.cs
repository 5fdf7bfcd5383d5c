/*
 * Placement of a page item: a settable location point plus read-only horizontal and vertical
 * alignment, with change notification.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

public interface ILocation: INotifyPropertyChanged
{
    Point Location { get; set; }

    HorizontalAlignment HorizontalAlignment { get; }

    VerticalAlignment VerticalAlignment { get; }
}
