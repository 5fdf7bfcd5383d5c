/*
 * Inner and outer table line styles, plus a flag the line style commands switch off while they
 * apply a style during redo or undo.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal interface ILineStylesManager
    {
        bool IsLineStyleChangesEnabled { get; set; }

        LineStyle InnerLineStyle { get; set; }

        LineStyle OuterLineStyle { get; set; }

    }
}
