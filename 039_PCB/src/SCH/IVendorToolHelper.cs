/*
 * Turns a TVendorDir into its Int32 value, asks an IVendorTool for the matching special directory,
 * and returns the string as given, including null or empty.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class IVendorToolHelper
    {
        public static System.String GetSpecialDir(this IVendorTool vendortoolIntf, TVendorDir argDir)
        {
            System.Int32 _argDir = (System.Int32)argDir;
            System.String Result = vendortoolIntf.GetSpecialDir(_argDir);
            return Result;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
