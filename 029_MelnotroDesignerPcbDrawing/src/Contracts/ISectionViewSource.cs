/*
 * Source of a board section view: side, bounds, shape line style, and a standard or custom scale.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ISectionViewSource
    {
        BoardAssemblyViewSide ViewSide { get; }
        Scale Scale { get; set; }
        bool UseCustomScale { get; set; }
        double CustomScale { get; set; }
        Rect GetSectionBounds();
        LineStyle BoardShapeLineStyle { get; }
    }
}
