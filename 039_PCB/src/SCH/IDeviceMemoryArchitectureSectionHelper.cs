/*
 * Links logical sections into an architecture section. AddLogicalSection widens the section to
 * object for the architecture section's own member and returns its int result unchanged, and
 * GetChildMap reads child sections back by uint index, giving null for anything that is not an
 * IDeviceMemoryLogicalSection.
 */
namespace SCH
{
    public static class IDeviceMemoryArchitectureSectionHelper
    {
        public static int AddLogicalSection(this SCH.IDeviceMemoryArchitectureSection devicememoryarchitecturesectionIntf, SCH.IDeviceMemoryLogicalSection argNewMap)
        {
            object dmproxy_temptargetargument_2 = argNewMap;
            int dmproxy_result = devicememoryarchitecturesectionIntf.AddLogicalSection(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        public static SCH.IDeviceMemoryLogicalSection GetChildMap(this SCH.IDeviceMemoryArchitectureSection devicememoryarchitecturesectionIntf, uint argIndex)
        {
            object dmproxy_result = devicememoryarchitecturesectionIntf.Internal_GetChildMap(argIndex);
            return dmproxy_result as SCH.IDeviceMemoryLogicalSection;
        }
    }
}
