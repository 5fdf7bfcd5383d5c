/*
 * Fetches device families from an IDeviceFamilyManager either by name or by int position, casting
 * each object result to IDeviceFamily with as so that a null or differently typed result becomes
 * null.
 */
namespace SCH
{
    public static class IDeviceFamilyManagerHelper
    {
        public static SCH.IDeviceFamily GetFamily(this SCH.IDeviceFamilyManager devicefamilymanagerIntf, string argFamilyName)
        {
            object dmproxy_result = devicefamilymanagerIntf.Internal_GetFamily(argFamilyName);
            return dmproxy_result as SCH.IDeviceFamily;
        }

        public static SCH.IDeviceFamily GetFamilyByIndex(this SCH.IDeviceFamilyManager devicefamilymanagerIntf, int argIndex)
        {
            object dmproxy_result = devicefamilymanagerIntf.Internal_GetFamilyByIndex(argIndex);
            return dmproxy_result as SCH.IDeviceFamily;
        }
    }
}
