/*
 * Fetches one IO standard of a device pin by int index, returning null when the object at that
 * index is not an IDeviceIOStandard.
 */
namespace SCH
{
    public static class IDevicePinHelper
    {
        public static SCH.IDeviceIOStandard GetIOStandard(this SCH.IDevicePin devicepinIntf, int argIndex)
        {
            object dmproxy_result = devicepinIntf.Internal_GetIOStandard(argIndex);
            return dmproxy_result as SCH.IDeviceIOStandard;
        }
    }
}
