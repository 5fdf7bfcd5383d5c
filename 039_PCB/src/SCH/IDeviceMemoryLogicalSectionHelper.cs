/*
 * Reads and sets the architecture section that a logical section refers to. GetParentMap casts the
 * stored object back to IDeviceMemoryArchitectureSection with as, and SetParentMap widens the new
 * value to object before passing it to the section's own SetParentMap.
 */
namespace SCH
{
    public static class IDeviceMemoryLogicalSectionHelper
    {
        public static SCH.IDeviceMemoryArchitectureSection GetParentMap(this SCH.IDeviceMemoryLogicalSection devicememorylogicalsectionIntf)
        {
            object dmproxy_result = devicememorylogicalsectionIntf.Internal_GetParentMap();
            return dmproxy_result as SCH.IDeviceMemoryArchitectureSection;
        }

        public static void SetParentMap(this SCH.IDeviceMemoryLogicalSection devicememorylogicalsectionIntf, SCH.IDeviceMemoryArchitectureSection argValue)
        {
            object dmproxy_temptargetargument_2 = argValue;
            devicememorylogicalsectionIntf.SetParentMap(dmproxy_temptargetargument_2);
        }
    }
}
