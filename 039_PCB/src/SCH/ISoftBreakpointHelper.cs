/*
 * Reads the Nexus device behind a soft breakpoint, cast with as so that any other result becomes
 * null.
 */
namespace SCH
{
    public static class ISoftBreakpointHelper
    {
        public static SCH.INexusDevice GetNexusDevice(this SCH.ISoftBreakpoint softbreakpointIntf)
        {
            object dmproxy_result = softbreakpointIntf.Internal_GetNexusDevice();
            return dmproxy_result as SCH.INexusDevice;
        }
    }
}
