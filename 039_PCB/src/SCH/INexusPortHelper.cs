/*
 * Extension methods on INexusPort return typed views of its JTAG port and its linked devices. The
 * four device getters take an index and differ only in which Internal_ member they read, yet all
 * of them narrow to IDeviceLink. Any null or non-matching result comes back as null.
 */
namespace SCH
{
    public static class INexusPortHelper
    {
        /// <summary>
        /// The JTAG port is read with no index, unlike the device getters below.
        /// </summary>
        public static IJtagPort GetJtagPort(this INexusPort nexusportIntf)
        {
            object TempObj0 = nexusportIntf.Internal_GetJtagPort();
            return TempObj0 as IJtagPort;
        }
        public static IDeviceLink GetBoardDevice(this INexusPort nexusportIntf, int argIndex)
        {
            object TempObj1 = nexusportIntf.Internal_GetBoardDevice(argIndex);
            return TempObj1 as IDeviceLink;
        }
        public static IDeviceLink GetHardDevice(this INexusPort nexusportIntf, int argIndex)
        {
            object TempObj2 = nexusportIntf.Internal_GetHardDevice(argIndex);
            return TempObj2 as IDeviceLink;
        }
        public static IDeviceLink GetSoftDevice(this INexusPort nexusportIntf, int argIndex)
        {
            object TempObj3 = nexusportIntf.Internal_GetSoftDevice(argIndex);
            return TempObj3 as IDeviceLink;
        }
        public static IDeviceLink GetProcessorDevice(this INexusPort nexusportIntf, int argIndex)
        {
            object TempObj4 = nexusportIntf.Internal_GetProcessorDevice(argIndex);
            return TempObj4 as IDeviceLink;
        }
    }
}
