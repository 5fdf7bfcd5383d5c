/*
 * Typed lookup of a configurator by name: the Internal_GetConfigurator result is cast with as, so
 * a null or differently typed result comes back as null.
 */
namespace SCH;

public static class IConfiguratorManagerHelper
{
	public static IComponentConfigurator GetConfigurator(this IConfiguratorManager configuratormanagerIntf, string argConfiguratorName)
	{
		return configuratormanagerIntf.Internal_GetConfigurator(argConfiguratorName) as IComponentConfigurator;
	}
}
