/*
 * V1 FPGA display modes: None (0), then IoBank, ClkPin, IoDiff and IoPin.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum FpgaDisplayModeData
{
    None,
    IoBank,
    ClkPin,
    IoDiff,
    IoPin
}
