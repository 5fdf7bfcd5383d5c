/*
 * Gives typed access to a device's memory layout: default ROM, RAM and Flash logical sections,
 * indexed logical and architecture sections, and methods that register new sections. Getters cast
 * the object from each Internal_ member with as, so a null or differently typed section reads as
 * null. The Add methods widen their section argument to object and return the information object's
 * int unchanged, and that object decides what the int means.
 */
namespace SCH
{
    public static class IDeviceMemoryInformationHelper
    {
        public static SCH.IDeviceMemoryLogicalSection GetDefaultROMLogicalSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf)
        {
            object dmproxy_result = devicememoryinformationIntf.Internal_GetDefaultROMLogicalSection();
            return dmproxy_result as SCH.IDeviceMemoryLogicalSection;
        }

        public static SCH.IDeviceMemoryLogicalSection GetDefaultRAMLogicalSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf)
        {
            object dmproxy_result = devicememoryinformationIntf.Internal_GetDefaultRAMLogicalSection();
            return dmproxy_result as SCH.IDeviceMemoryLogicalSection;
        }

        public static SCH.IDeviceMemoryLogicalSection GetDefaultFlashLogicalSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf)
        {
            object dmproxy_result = devicememoryinformationIntf.Internal_GetDefaultFlashLogicalSection();
            return dmproxy_result as SCH.IDeviceMemoryLogicalSection;
        }

        /// <summary>
        /// The index is uint, so a negative position cannot be passed, and the upper bound is left
        /// to the information object.
        /// </summary>
        public static SCH.IDeviceMemoryLogicalSection GetLogicalSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf, uint argIndex)
        {
            object dmproxy_result = devicememoryinformationIntf.Internal_GetLogicalSection(argIndex);
            return dmproxy_result as SCH.IDeviceMemoryLogicalSection;
        }

        public static SCH.IDeviceMemoryArchitectureSection GetArchitectureSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf, uint argIndex)
        {
            object dmproxy_result = devicememoryinformationIntf.Internal_GetArchitectureSection(argIndex);
            return dmproxy_result as SCH.IDeviceMemoryArchitectureSection;
        }

        /// <summary>
        /// Takes an architecture section, the same type GetArchitectureSection returns, and passes
        /// it on as object so that the information object's own AddArchitectureSection is called.
        /// </summary>
        public static int AddArchitectureSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf, SCH.IDeviceMemoryArchitectureSection argNewMap)
        {
            object dmproxy_temptargetargument_2 = argNewMap;
            int dmproxy_result = devicememoryinformationIntf.AddArchitectureSection(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        public static int AddLogicalSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf, SCH.IDeviceMemoryLogicalSection argNewMap)
        {
            object dmproxy_temptargetargument_2 = argNewMap;
            int dmproxy_result = devicememoryinformationIntf.AddLogicalSection(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        /// <summary>
        /// Accepts a logical section just as AddLogicalSection does; the two differ only in which
        /// member of the information object receives it.
        /// </summary>
        public static int AddDefaultSection(this SCH.IDeviceMemoryInformation devicememoryinformationIntf, SCH.IDeviceMemoryLogicalSection argNewMap)
        {
            object dmproxy_temptargetargument_2 = argNewMap;
            int dmproxy_result = devicememoryinformationIntf.AddDefaultSection(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }
    }
}
