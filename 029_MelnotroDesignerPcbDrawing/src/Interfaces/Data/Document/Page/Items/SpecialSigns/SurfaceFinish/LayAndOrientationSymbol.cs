/*
 * Lay and orientation marks for a surface finish sign, each with a display label from Description;
 * None is the zero value.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;

public enum LayAndOrientationSymbol
{
    [Description("None")]
    None,
    [Description("Parallel")]
    Parallel,
    [Description("Perpendicular")]
    Perpendicular,
    [Description("Crossed")]
    Crossed,
    [Description("Multi-Directional")]
    MultiDirectional,
    [Description("Circular")]
    Circular,
    [Description("Radial")]
    Radial,
    [Description("Particular")]
    Particular
}
