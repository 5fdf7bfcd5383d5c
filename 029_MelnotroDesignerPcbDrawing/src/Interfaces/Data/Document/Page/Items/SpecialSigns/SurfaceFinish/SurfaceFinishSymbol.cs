/*
 * Base symbol of a surface finish sign, telling whether any process is permitted or material must
 * or must not be removed; labels come from Description.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns.SurfaceFinish;

public enum SurfaceFinishSymbol
{
    [Description("Any Manufacturing Process Permitted")]
    AnyProcessPermitted,
    [Description("Material Shall Be Removed")]
    MaterialShallBeRemoved,
    [Description("Material Shall Not Be Removed")]
    MaterialShallNotBeRemoved
}
