/*
 * Extension methods on IDriverManager narrow object results to typed interfaces.
 * GetDeviceInterface looks a device up by name as INexusDevice, and GetAllDevices returns a
 * DXP.IInterfaceList. Each yields null when the underlying result is null or of another type.
 */
namespace SCH
{
    public static class IDriverManagerHelper
    {
        public static INexusDevice GetDeviceInterface(this IDriverManager drivermanagerIntf, string argDeviceName)
        {
            object TempObj0 = drivermanagerIntf.Internal_GetDeviceInterface(argDeviceName);
            return TempObj0 as INexusDevice;
        }
        public static DXP.IInterfaceList GetAllDevices(this IDriverManager drivermanagerIntf)
        {
            object TempObj1 = drivermanagerIntf.Internal_GetAllDevices();
            return TempObj1 as DXP.IInterfaceList;
        }
    }
}
