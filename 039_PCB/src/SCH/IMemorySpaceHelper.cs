/*
 * Reads the Nexus device linked to a memory space, cast with as, and the space's kind, cast from
 * int to TMemoryKind with no check that the value is a named member.
 */
namespace SCH
{
    public static class IMemorySpaceHelper
    {
        public static SCH.INexusDevice GetNexusDevice(this SCH.IMemorySpace memoryspaceIntf)
        {
            object dmproxy_result = memoryspaceIntf.Internal_GetNexusDevice();
            return dmproxy_result as SCH.INexusDevice;
        }

        public static SCH.TMemoryKind GetKind(this SCH.IMemorySpace memoryspaceIntf)
        {
            int dmproxy_result = memoryspaceIntf.Internal_GetKind();
            return (SCH.TMemoryKind)(dmproxy_result);
        }
    }
}
