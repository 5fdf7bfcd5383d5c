/*
 * Passes the encoded parameter string unchanged and the PCB component as object; the bool result
 * is returned as is.
 */
namespace SCH;

public static class IFootprintConfiguratorHelper
{
	public static bool CreateFootprint(this IFootprintConfigurator footprintconfiguratorIntf, string argEncodedParamString, PCB.IPCB_Component argComponent)
	{
		object i = argComponent;
		return footprintconfiguratorIntf.CreateFootprint(argEncodedParamString, i);
	}
}
