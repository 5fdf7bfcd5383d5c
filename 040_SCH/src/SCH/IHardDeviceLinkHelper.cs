/*
 * Widens the project to object and passes the configuration string through.
 */
namespace SCH;

public static class IHardDeviceLinkHelper
{
	public static void SetHardDeviceProject(this IHardDeviceLink harddevicelinkIntf, EDP.IProject argProject, string argConfiguration)
	{
		object i = argProject;
		harddevicelinkIntf.SetHardDeviceProject(i, argConfiguration);
	}
}
