/*
 * Two extension methods on IVendorToolManagerEx fetch an IVendorTool either by index or by vendor,
 * product and version strings, forwarded in that order. Each narrows the returned object with as,
 * so a missing or mismatched result comes back as null.
 */
namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IVendorToolManagerExHelper
    {
        public static IVendorTool ToolByIndex(this IVendorToolManagerEx vendortoolmanagerexIntf, System.Int32 argIndex)
        {
            object obj = vendortoolmanagerexIntf.Internal_ToolByIndex(argIndex);
            return obj as IVendorTool;
        }

        public static IVendorTool VendorToolByProductVersion(this IVendorToolManagerEx vendortoolmanagerexIntf, System.String argVendor, System.String argProduct, System.String argVersion)
        {
            object obj = vendortoolmanagerexIntf.Internal_VendorToolByProductVersion(argVendor, argProduct, argVersion);
            return obj as IVendorTool;
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
