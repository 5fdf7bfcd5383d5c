using JetBrains.Annotations;

namespace Melnotro.Designer.PcbDrawing.Import.Sch;

internal static class SchLineStyleConverter
{
    /// <summary>
    /// Always returns a value despite the nullable type; unknown sizes use preset 1, the same as
    /// Small.
    /// </summary>
    [MustUseReturnValue]
    internal static int? GetThicknessPresetId(SCH.TSize size)
    {
        switch (size)
        {
            case SCH.TSize.eSize_Smallest:
                return 0;
            case SCH.TSize.eSize_Small:
                    return 1;
            case SCH.TSize.eSize_Medium:
                    return 2;
            case SCH.TSize.eSize_Larger:
                    return 3;
            default:
                return 1;
        }
    }

    /// <summary>
    /// Preset ids are not in enum order: Dashed maps to 5 and DashDotted to 3. Unknown styles fall
    /// back to solid (0).
    /// </summary>
    [MustUseReturnValue]
    internal static int? GetDashPatternPresetId(SCH.TLineStyle lineStyle)
    {
        switch (lineStyle)
        {
            case SCH.TLineStyle.eLineStyle_Solid:
                return 0;
            case SCH.TLineStyle.eLineStyle_Dotted:
                return 1;
            case SCH.TLineStyle.eLineStyle_Dashed:
                return 5;
            case SCH.TLineStyle.eLineStyle_DashDotted:
                return 3;
            default:
                return 0;
        }
    }
}
