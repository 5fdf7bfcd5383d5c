/*
 * Looks up vendor tools either by index or by vendor, product and version strings. Both forward to
 * Internal_ members and cast with as, so a null or non-IVendorTool result comes back as null.
 */
using SCH;

namespace SCH
{
public static class IVendorToolManagerExHelper
{
    public static IVendorTool ToolByIndex(this IVendorToolManagerEx vendortoolmanagerexIntf, System.Int32 argIndex)
    {
        return vendortoolmanagerexIntf.Internal_ToolByIndex(argIndex) as IVendorTool;
    }

    public static IVendorTool VendorToolByProductVersion(this IVendorToolManagerEx vendortoolmanagerexIntf, System.String argVendor, System.String argProduct, System.String argVersion)
    {
        return vendortoolmanagerexIntf.Internal_VendorToolByProductVersion(argVendor, argProduct, argVersion) as IVendorTool;
    }


}
}
