/*
 * Arrow placement; the declared default Outside is the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(Outside)]
    public enum RadialDimensionArrowPosition
    {
        Outside,
        Inside,
    }
}
