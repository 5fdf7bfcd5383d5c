/*
 * Converts a board thermal relief shape into the IPC-2581 Rev B thermal record by copying its gap,
 * diameters, spoke count and spoke start angle.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System;

    using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
    using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;

    using PCB;
    using DXP;

    public static class ThermalExtensions
    {

        public static ThermalType Parse(this Thermal thermalShape)
        {
            // Both diameters go through Math.Abs, so a diameter of -20 becomes 20, while the gap
            // keeps its sign. Any shape other than Round maps to Square.
            return new ThermalType
                       {
                           Gap = (double)thermalShape.SpokeGap,
                           InnerDiameter = Math.Abs((double)thermalShape.InnerDiameter),
                           OuterDiameter = Math.Abs((double)thermalShape.OuterDiameter),
                           Shape = thermalShape.Shape == ThermalShape.Round ? ThermalShapeType.Round : ThermalShapeType.Square,
                           SpokeCount = thermalShape.SpokeCount,
                           SpokeStartAngle = (decimal)thermalShape.SpokeStartAngle
                       };
        }
        
    }

}
