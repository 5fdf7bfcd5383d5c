/*
 * Board side a drill view is seen from; Top is the default and the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView
{
    [DefaultValue(Top)]
    public enum ViewSide
    {
        [Description("Top")]
        Top,
        [Description("Bottom")]
        Bottom
    }
}
