/*
 * Elbow side; the declared default Left is the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(Left)]
    public enum RadialDimensionElbowPosition
    {
        Left,
        Right,
    }
}
