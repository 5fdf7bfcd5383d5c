/*
 * Extension methods wrap IDeviceManager members whose parameters or results are typed as object.
 * Getters call an Internal_ member and narrow its result with as, which yields null for a null or
 * mismatched result. ReleaseDevice widens its INexusDevice argument to object. GetDeviceCachedInfo
 * turns its out value into the concrete DeviceCachedInformation class before handing it back.
 */
namespace SCH
{
    public static class IDeviceManagerHelper
    {
        public static IDeviceInformation GetDeviceInformation(this IDeviceManager devicemanagerIntf, string argDeviceName)
        {
            object TempObj0 = devicemanagerIntf.Internal_GetDeviceInformation(argDeviceName);
            return TempObj0 as IDeviceInformation;
        }
        public static INexusDevice GetDeviceFromDeviceId(this IDeviceManager devicemanagerIntf, string argnId)
        {
            object TempObj1 = devicemanagerIntf.Internal_GetDeviceFromDeviceId(argnId);
            return TempObj1 as INexusDevice;
        }
        public static INexusDevice GetDevice(this IDeviceManager devicemanagerIntf, string argDeviceName)
        {
            object TempObj2 = devicemanagerIntf.Internal_GetDevice(argDeviceName);
            return TempObj2 as INexusDevice;
        }
        public static void ReleaseDevice(this IDeviceManager devicemanagerIntf, INexusDevice argNexusDevice)
        {
            // Passing the device as object binds the call to the interface's own object-typed
            // ReleaseDevice.
            object TempObj3 = argNexusDevice;
            devicemanagerIntf.ReleaseDevice(TempObj3);
        }
        public static IDeviceFamilyManager GetDeviceFamilyManager(this IDeviceManager devicemanagerIntf)
        {
            object TempObj4 = devicemanagerIntf.Internal_GetDeviceFamilyManager();
            return TempObj4 as IDeviceFamilyManager;
        }
        public static IGenericDeviceManager GetGenericDeviceManager(this IDeviceManager devicemanagerIntf)
        {
            object TempObj5 = devicemanagerIntf.Internal_GetGenericDeviceManager();
            return TempObj5 as IGenericDeviceManager;
        }
        public static bool GetDeviceCachedInfo(this IDeviceManager devicemanagerIntf, string argDeviceName, out DeviceCachedInformation argInformation)
        {
            // The out call replaces this starting value with whatever the manager assigns.
            IDeviceCachedInformation TempObj6 = new DeviceCachedInformation();
            System.Boolean result = devicemanagerIntf.GetDeviceCachedInfo(argDeviceName, out TempObj6);
            // Any returned value that is not already a DeviceCachedInformation goes through that
            // class's constructor. The cast below therefore always succeeds, and a value that
            // already has that type is kept as it is.
            if (!(TempObj6 is DeviceCachedInformation))
            {
                TempObj6 = new DeviceCachedInformation(TempObj6);
            }
            argInformation = (DeviceCachedInformation)TempObj6;
            // The manager's boolean is returned unchanged, and argInformation is set whether it is
            // true or false.
            return result;
        }
    }
}
