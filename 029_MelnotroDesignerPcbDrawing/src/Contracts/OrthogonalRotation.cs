/*
 * Quarter turns where the underlying value times 90 gives the described angle; for example, Ccw180
 * has value 2.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DefaultValue(Ccw0)]
    public enum OrthogonalRotation
    {
        [Description("0°")]
        Ccw0,

        [Description("90°")]
        Ccw90,

        [Description("180°")]
        Ccw180,

        [Description("270°")]
        Ccw270,
    }
}
