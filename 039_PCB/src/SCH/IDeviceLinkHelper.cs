/*
 * Extension methods give IDeviceLink callers typed access to members that the interface returns
 * only as object. Each method calls the matching Internal_ member and narrows its result with as,
 * so the caller gets null both when the member returns null and when it returns an object of
 * another type. A type mismatch never throws here. The methods share no state and can be called in
 * any order.
 */
namespace SCH
{
    public static class IDeviceLinkHelper
    {
        /// <summary>
        /// ProcessFlow and the four other flow getters below all narrow to IProcessFlow. They
        /// differ only in which Internal_ member they read, so the returned type alone does not
        /// tell the flows apart.
        /// </summary>
        public static IProcessFlow ProcessFlow(this IDeviceLink devicelinkIntf)
        {
            object TempObj0 = devicelinkIntf.Internal_ProcessFlow();
            return TempObj0 as IProcessFlow;
        }
        public static IProcessFlow DownloadFlow(this IDeviceLink devicelinkIntf)
        {
            object TempObj1 = devicelinkIntf.Internal_DownloadFlow();
            return TempObj1 as IProcessFlow;
        }
        public static INexusDevice GetNexusDevice(this IDeviceLink devicelinkIntf)
        {
            object TempObj2 = devicelinkIntf.Internal_GetNexusDevice();
            return TempObj2 as INexusDevice;
        }
        public static INexusCore GetNexusCore(this IDeviceLink devicelinkIntf)
        {
            object TempObj3 = devicelinkIntf.Internal_GetNexusCore();
            return TempObj3 as INexusCore;
        }
        public static EDP.IProject GetProject(this IDeviceLink devicelinkIntf)
        {
            object TempObj4 = devicelinkIntf.Internal_GetProject();
            return TempObj4 as EDP.IProject;
        }
        public static IJTagDevice GetJTAGDevice(this IDeviceLink devicelinkIntf)
        {
            object TempObj5 = devicelinkIntf.Internal_GetJTAGDevice();
            return TempObj5 as IJTagDevice;
        }
        /// <summary>
        /// GetFPGAProject narrows to the same EDP.IProject type as GetProject. Only the Internal_
        /// member called separates the two results.
        /// </summary>
        public static EDP.IProject GetFPGAProject(this IDeviceLink devicelinkIntf)
        {
            object TempObj6 = devicelinkIntf.Internal_GetFPGAProject();
            return TempObj6 as EDP.IProject;
        }
        public static IProcessFlow VerifyFlow(this IDeviceLink devicelinkIntf)
        {
            object TempObj7 = devicelinkIntf.Internal_VerifyFlow();
            return TempObj7 as IProcessFlow;
        }
        public static IProcessFlow SubversionFlow(this IDeviceLink devicelinkIntf)
        {
            object TempObj8 = devicelinkIntf.Internal_SubversionFlow();
            return TempObj8 as IProcessFlow;
        }
        public static IProcessFlow VaultFlow(this IDeviceLink devicelinkIntf)
        {
            object TempObj9 = devicelinkIntf.Internal_VaultFlow();
            return TempObj9 as IProcessFlow;
        }
    }
}
