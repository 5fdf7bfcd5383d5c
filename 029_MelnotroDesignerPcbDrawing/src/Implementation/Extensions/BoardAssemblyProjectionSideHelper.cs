/*
 * Maps each projection side to the assembly view side of the same name.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class BoardAssemblyProjectionSideHelper
{
    public static BoardAssemblyViewSide ToAssemblyViewSide(this BoardAssemblyProjectionSide source)
    {
        // Any value outside the six listed sides falls back to Back, so the result is always one
        // of the named view sides.
        return source switch
        {
            BoardAssemblyProjectionSide.Left => BoardAssemblyViewSide.Left,
            BoardAssemblyProjectionSide.Right => BoardAssemblyViewSide.Right,
            BoardAssemblyProjectionSide.Top => BoardAssemblyViewSide.Top,
            BoardAssemblyProjectionSide.Bottom => BoardAssemblyViewSide.Bottom,
            BoardAssemblyProjectionSide.Front => BoardAssemblyViewSide.Front,
            BoardAssemblyProjectionSide.Back => BoardAssemblyViewSide.Back,
            _ => BoardAssemblyViewSide.Back
        };
    }
}
