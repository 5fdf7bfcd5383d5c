/*
 * Text placement; only the two aligned members carry a Description, and the declared default
 * Outside is the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(Outside)]
    public enum LinearDimensionTextPosition
    {
        Outside,
        Inside,

        [Description("Inside Aligned")]
        InsideAligned,

        [Description("Outside Aligned")]
        OutsideAligned
    }
}
