/*
 * Gives typed access to a Nexus device: its JTAG channel and port, its driver, its state, its
 * build and download flow stages, its memory spaces, processor registers and viewer, and its soft
 * breakpoints. Getters call the device's Internal_ members and either cast the object result with
 * as or cast an int to an enum without range checks. Setters widen typed arguments to object, or
 * enums to int, for the device's own members of the same name. Several members mirror ones in
 * INexusDriverHelper, but every call here goes to the device rather than its driver.
 */
namespace SCH
{
    public static class INexusDeviceHelper
    {
        /// <summary>
        /// JTagChannel and JtagPort are getters even without a Get prefix, and each returns null
        /// when the device returns an object of another type.
        /// </summary>
        public static SCH.IJTagChannel JTagChannel(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_JTagChannel();
            return dmproxy_result as SCH.IJTagChannel;
        }

        public static SCH.IJtagPort JtagPort(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_JtagPort();
            return dmproxy_result as SCH.IJtagPort;
        }

        /// <summary>
        /// Pairs with JTagChannel above; the channel is widened to object so that the call binds to
        /// the device's own SetJTagChannel and not to this extension.
        /// </summary>
        public static void SetJTagChannel(this SCH.INexusDevice nexusdeviceIntf, SCH.IJTagChannel argJTagChannel)
        {
            object dmproxy_temptargetargument_2 = argJTagChannel;
            nexusdeviceIntf.SetJTagChannel(dmproxy_temptargetargument_2);
        }

        public static void SetJtagPort(this SCH.INexusDevice nexusdeviceIntf, SCH.IJtagPort argPort)
        {
            object dmproxy_temptargetargument_2 = argPort;
            nexusdeviceIntf.SetJtagPort(dmproxy_temptargetargument_2);
        }

        public static SCH.INexusDriver NexusDriver(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_NexusDriver();
            return dmproxy_result as SCH.INexusDriver;
        }

        /// <summary>
        /// Any int becomes a TDeviceState, including values with no named member.
        /// </summary>
        public static SCH.TDeviceState GetDeviceState(this SCH.INexusDevice nexusdeviceIntf)
        {
            int dmproxy_result = nexusdeviceIntf.Internal_GetDeviceState();
            return (SCH.TDeviceState)(dmproxy_result);
        }

        /// <summary>
        /// The build and download stages come from separate Internal_ members, and either can be
        /// run with the Run methods in IProcessFlowHelper.
        /// </summary>
        public static SCH.IProcessFlow FlowStage_Build(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_FlowStage_Build();
            return dmproxy_result as SCH.IProcessFlow;
        }

        public static SCH.IProcessFlow FlowStage_Download(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_FlowStage_Download();
            return dmproxy_result as SCH.IProcessFlow;
        }

        /// <summary>
        /// Indexed memory spaces and the program space from GetMemorySpace_Program are both
        /// IMemorySpace, and the index is not checked here.
        /// </summary>
        public static SCH.IMemorySpace GetMemorySpace(this SCH.INexusDevice nexusdeviceIntf, int argIndex)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetMemorySpace(argIndex);
            return dmproxy_result as SCH.IMemorySpace;
        }

        public static SCH.IProcessorRegister GetProcessorRegister(this SCH.INexusDevice nexusdeviceIntf, int argIndex)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetProcessorRegister(argIndex);
            return dmproxy_result as SCH.IProcessorRegister;
        }

        /// <summary>
        /// The PC and SP registers have their own members, so callers need not know their index in
        /// order to use GetProcessorRegister.
        /// </summary>
        public static SCH.IProcessorRegister GetProcessorRegister_PC(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetProcessorRegister_PC();
            return dmproxy_result as SCH.IProcessorRegister;
        }

        public static SCH.IProcessorRegister GetProcessorRegister_SP(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetProcessorRegister_SP();
            return dmproxy_result as SCH.IProcessorRegister;
        }

        public static SCH.IMemorySpace GetMemorySpace_Program(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetMemorySpace_Program();
            return dmproxy_result as SCH.IMemorySpace;
        }

        public static SCH.IInstrumentView GetViewer(this SCH.INexusDevice nexusdeviceIntf)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetViewer();
            return dmproxy_result as SCH.IInstrumentView;
        }

        /// <summary>
        /// Widens the EDP project to object and returns the device's bool as it is.
        /// </summary>
        public static bool ConfigureFpgaProject(this SCH.INexusDevice nexusdeviceIntf, EDP.IProject argProject)
        {
            object dmproxy_temptargetargument_2 = argProject;
            bool dmproxy_result = nexusdeviceIntf.ConfigureFpgaProject(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        /// <summary>
        /// The callback is passed on as object, and the device decides when and how often it is
        /// called.
        /// </summary>
        public static void EPM_SetPercentCallBack(this SCH.INexusDevice nexusdeviceIntf, SCH.IPercentCallback argCallBack)
        {
            object dmproxy_temptargetargument_2 = argCallBack;
            nexusdeviceIntf.EPM_SetPercentCallBack(dmproxy_temptargetargument_2);
        }

        public static SCH.TNexusDriverStatus GetDriverStatus(this SCH.INexusDevice nexusdeviceIntf)
        {
            int dmproxy_result = nexusdeviceIntf.Internal_GetDriverStatus();
            return (SCH.TNexusDriverStatus)(dmproxy_result);
        }

        /// <summary>
        /// The memory space int and argddress pass through unchanged; the result is null if the
        /// device returns anything other than an ISoftBreakpoint.
        /// </summary>
        public static SCH.ISoftBreakpoint GetSoftBreakpoint(this SCH.INexusDevice nexusdeviceIntf, int argMemorySpace, long argddress)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_GetSoftBreakpoint(argMemorySpace, argddress);
            return dmproxy_result as SCH.ISoftBreakpoint;
        }

        /// <summary>
        /// Takes the same arguments as GetSoftBreakpoint but calls Internal_AddSoftBreakpoint, so
        /// the device and not this method decides whether a breakpoint is created.
        /// </summary>
        public static SCH.ISoftBreakpoint AddSoftBreakpoint(this SCH.INexusDevice nexusdeviceIntf, int argMemorySpace, long argddress)
        {
            object dmproxy_result = nexusdeviceIntf.Internal_AddSoftBreakpoint(argMemorySpace, argddress);
            return dmproxy_result as SCH.ISoftBreakpoint;
        }
    }
}
