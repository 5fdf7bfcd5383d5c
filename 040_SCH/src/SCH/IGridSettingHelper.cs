using System;
namespace SCH;

/// <summary>Ref:SCH.IGridSetting Helper wrapper. adds tuning features.</summary>
public static class IGridSettingHelper
{
    /// <summary>helper method to account for IGridSetting args.</summary>
    public static void CopyTo(this IGridSetting gridsettingIntf, IGridSetting argGridSetting)
    {
        // The argument is widened to Object so the raw CopyTo overload is called rather than this
        // extension.
        Object iArgGridSetting = argGridSetting;
        gridsettingIntf.CopyTo(iArgGridSetting);
    }

    /// <summary>helper method to account for IGridSetting args.</summary>
    public static bool SameAs(this IGridSetting gridsettingIntf, IGridSetting argGridSetting)
    {
        Object iArgGridSetting = argGridSetting;
        // Comparison is done entirely by the raw SameAs on the untyped argument.
        return gridsettingIntf.SameAs(iArgGridSetting);
    }
}
