/*
 * Asks an IVendorToolManager for a named vendor's special directory, sending the TVendorDir as its
 * Int32 value after the vendor string and returning the string result unchanged.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IVendorToolManagerHelper
    {
        public static System.String SpecialDirForVendor(this IVendorToolManager vendortoolmanagerIntf, System.String argVendor, TVendorDir argDir)
        {
            System.Int32 _argDir = (System.Int32)argDir;
            System.String Result = vendortoolmanagerIntf.SpecialDirForVendor(argVendor, _argDir);
            return Result;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
