/*
 * Reads a Nexus breakpoint's device and kind, and sets its kind. The kind crosses to and from the
 * breakpoint as a plain int, so GetKind returns whatever int is stored, cast to
 * TNexusBreakpointKind.
 */
namespace SCH
{
    public static class INexusBreakpointHelper
    {
        public static SCH.INexusDevice GetNexusDevice(this SCH.INexusBreakpoint nexusbreakpointIntf)
        {
            object dmproxy_result = nexusbreakpointIntf.Internal_GetNexusDevice();
            return dmproxy_result as SCH.INexusDevice;
        }

        public static SCH.TNexusBreakpointKind GetKind(this SCH.INexusBreakpoint nexusbreakpointIntf)
        {
            int dmproxy_result = nexusbreakpointIntf.Internal_GetKind();
            return (SCH.TNexusBreakpointKind)(dmproxy_result);
        }

        /// <summary>
        /// Sends the enum's underlying int, the same form GetKind reads back.
        /// </summary>
        public static void SetKind(this SCH.INexusBreakpoint nexusbreakpointIntf, SCH.TNexusBreakpointKind argValue)
        {
            int dmproxy_temptargetargument_2 = (int)argValue;
            nexusbreakpointIntf.SetKind(dmproxy_temptargetargument_2);
        }
    }
}
