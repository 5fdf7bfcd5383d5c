/*
 * Three layer height modes with Description labels; Default is value 0, so an unset field holds
 * it.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public enum LayerHeightsType
    {
        [Description("Default")] Default,

        [Description("Real Width in Heights")]
        RealWidth,

        [Description("Align Table Rows")]
        AlignTableRows
    }
}
