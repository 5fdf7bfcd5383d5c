/*
 * A blank grid cell one unit wide, with no owner view model, shared through the static Instance.
 */
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class FastGridEmptyCell : FastGridOneBlockCellBase
{
    public static FastGridEmptyCell Instance { get; } = new FastGridEmptyCell();

    public FastGridEmptyCell()
        : base(0, 0, null)
    {
        DefaultWidth = 1;
    }
}
