/*
 * Reads the Nexus device linked to a processor register, cast with as so that a result of another
 * type becomes null.
 */
namespace SCH
{
    public static class IProcessorRegisterHelper
    {
        public static SCH.INexusDevice GetNexusDevice(this SCH.IProcessorRegister processorregisterIntf)
        {
            object dmproxy_result = processorregisterIntf.Internal_GetNexusDevice();
            return dmproxy_result as SCH.INexusDevice;
        }
    }
}
