/*
 * Forwards the schematic component as object to the configurator's automatic update.
 */
namespace SCH;

public static class IOpenBusComponentConfiguratorHelper
{
	public static void AutoUpdateConfiguration(this IOpenBusComponentConfigurator openbuscomponentconfiguratorIntf, ISch_Component argSchComponent)
	{
		object i = argSchComponent;
		openbuscomponentconfiguratorIntf.AutoUpdateConfiguration(i);
	}
}
