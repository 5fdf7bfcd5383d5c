using System.Diagnostics.CodeAnalysis;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchMeasurementSystemConverter
{
    /// <summary>
    /// Returns null for unit values not listed, so callers must keep their current measurement
    /// system in that case.
    /// </summary>
    [return: MaybeNull]
    internal static MeasurementSystem? ToInternal(SCH.TUnit value)
    {
        switch (value)
        {
            case SCH.TUnit.eInch:
            case SCH.TUnit.eMils:
                return MeasurementSystem.Mils;
            case SCH.TUnit.eMetric:
            case SCH.TUnit.eCM:
            case SCH.TUnit.eDxpDefault:
            case SCH.TUnit.eDMils:
            case SCH.TUnit.eMM:
                return MeasurementSystem.Millimeters;
            case SCH.TUnit.eImperial:
                return MeasurementSystem.Inches;
            default:
                return null;
        }
    }
}
