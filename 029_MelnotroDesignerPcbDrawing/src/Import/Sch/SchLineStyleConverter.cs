/*
 * Maps schematic line sizes and line styles onto the drawing's numeric preset ids. The return type
 * is nullable, but every branch returns a number.
 */
using JetBrains.Annotations;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchLineStyleConverter
{
    [MustUseReturnValue]
    internal static int? GetThicknessPresetId(SCH.TSize size)
    {
        // Sizes rise from 0 for zero size to 3 for large; unknown sizes get 1, the same as eSmall.
        switch (size)
        {
            case SCH.TSize.eZeroSize:
                return 0;
            case SCH.TSize.eSmall:
                    return 1;
            case SCH.TSize.eMedium:
                    return 2;
            case SCH.TSize.eLarge:
                    return 3;
            default:
                return 1;
        }
    }

    [MustUseReturnValue]
    internal static int? GetDashPatternPresetId(SCH.TLineStyle lineStyle)
    {
        // Dash maps to 5 and DashDotDot to 3, so ids do not follow enum order; unknown styles fall
        // back to 0, the solid preset.
        switch (lineStyle)
        {
            case SCH.TLineStyle.eLineStyleSolid:
                return 0;
            case SCH.TLineStyle.eLineStyleDot:
                return 1;
            case SCH.TLineStyle.eLineStyleDash:
                return 5;
            case SCH.TLineStyle.eLineStyleDashDotDot:
                return 3;
            default:
                return 0;
        }
    }
}
