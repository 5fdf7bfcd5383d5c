/*
 * SetHardDeviceProject takes a typed EDP.IProject and widens it to object for IHardDeviceLink's
 * own member, passing argConfiguration through unchanged.
 */
namespace SCH
{
    public static class IHardDeviceLinkHelper
    {
        public static void SetHardDeviceProject(this IHardDeviceLink harddevicelinkIntf, EDP.IProject argProject, System.String argConfiguration)
        {
            object TempObj0 = argProject;
            harddevicelinkIntf.SetHardDeviceProject(TempObj0, argConfiguration);
        }
    }
}
