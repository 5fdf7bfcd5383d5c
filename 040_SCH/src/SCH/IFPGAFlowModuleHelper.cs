/*
 * Casts the module's internal vendor tool manager with as, so a mismatch gives null.
 */
namespace SCH;

public static class IFPGAFlowModuleHelper
{
	public static IVendorToolManager GetVendorToolManager(this IFPGAFlowModule fpgaflowmoduleIntf)
	{
		return fpgaflowmoduleIntf.Internal_GetVendorToolManager() as IVendorToolManager;
	}
}
