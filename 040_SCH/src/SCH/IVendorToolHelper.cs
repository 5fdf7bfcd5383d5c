/*
 * Turns the TVendorDir enum into its integer value and asks the vendor tool for that directory
 * string.
 */
namespace SCH;

public static class IVendorToolHelper
{
	public static string GetSpecialDir(this IVendorTool vendortoolIntf, TVendorDir argDir)
	{
		int i = (int)argDir;
		return vendortoolIntf.GetSpecialDir(i);
	}
}
