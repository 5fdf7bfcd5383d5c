/*
 * Table style that adds separate colours for even rows and for NonEvenRowColor rows on top of
 * ITableStyle.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

public interface IColoredTableStyle : ITableStyle, INotifyPropertyChanged
{
    Color EvenRowColor { get; set; }

    Color NonEvenRowColor { get; set; }
}
