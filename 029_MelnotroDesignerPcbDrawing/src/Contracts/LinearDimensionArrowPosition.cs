/*
 * Arrow placement; the declared default Inside is also the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(LinearDimensionArrowPosition.Inside)]
    public enum LinearDimensionArrowPosition
    {
        Inside,
        Outside,
    }
}
