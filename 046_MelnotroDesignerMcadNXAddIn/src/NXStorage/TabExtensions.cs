/*
 * Reads a sheet-metal tab's thickness by opening a temporary tab feature builder on it, taking its
 * thickness value, then destroying the builder.
 */
using NXOpen.Features.SheetMetal;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage;

public static class TabExtensions
{
    public static double GetTabThickness(this Tab tab)
    {
        var builder = tab.OwningPart.Features.SheetmetalManager.CreateTabFeatureBuilder(tab);
        double thickness = builder.Thickness.NumberValue;
        builder.Destroy();

        return thickness;
    }
}
