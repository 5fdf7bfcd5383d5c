/*
 * Same enum-to-int step as IVendorToolHelper, with the vendor name passed ahead of the directory
 * kind.
 */
namespace SCH;

public static class IVendorToolManagerHelper
{
	public static string SpecialDirForVendor(this IVendorToolManager vendortoolmanagerIntf, string argVendor, TVendorDir argDir)
	{
		int i = (int)argDir;
		return vendortoolmanagerIntf.SpecialDirForVendor(argVendor, i);
	}
}
