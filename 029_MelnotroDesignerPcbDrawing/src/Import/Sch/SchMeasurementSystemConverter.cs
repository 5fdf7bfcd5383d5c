/*
 * Groups schematic units into drawing measurement systems. Inches and mils map to Mils, and the
 * metric units and eDXP map to Millimeters. eAutoImperial maps to Inches, and any other unit
 * returns null, which callers must handle.
 */
using System.Diagnostics.CodeAnalysis;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchMeasurementSystemConverter
{
    [return: MaybeNull]
    internal static MeasurementSystem? ToInternal(SCH.TUnit value)
    {
        switch (value)
        {
            case SCH.TUnit.eIN:
            case SCH.TUnit.eMil:
                return MeasurementSystem.Mils;
            case SCH.TUnit.eM:
            case SCH.TUnit.eCM:
            case SCH.TUnit.eDXP:
            case SCH.TUnit.eMM:
                return MeasurementSystem.Millimeters;
            case SCH.TUnit.eAutoImperial:
                return MeasurementSystem.Inches;
            default:
                return null;
        }
    }
}
