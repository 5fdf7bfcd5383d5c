/*
 * Extension methods give INexusWorkbench callers typed access to ports, project links, devices,
 * cores, the flow runner and preferences, all of which the interface passes as object. Indexed and
 * id-based getters call an Internal_ member and narrow its result with as, so a missing or
 * mismatched result is null rather than an exception. Methods that take a project or a device
 * widen that argument to object first. GetCoreFromDevice and GetProjectFromDevice look up a core
 * or a project from a given device.
 */
namespace SCH
{
    public static class INexusWorkbenchHelper
    {
        public static INexusPort GetNexusPort(this INexusWorkbench nexusworkbenchIntf, int argIndex)
        {
            object TempObj0 = nexusworkbenchIntf.Internal_GetNexusPort(argIndex);
            return TempObj0 as INexusPort;
        }
        public static IProjectLink GetProjectLink(this INexusWorkbench nexusworkbenchIntf, int argIndex)
        {
            object TempObj1 = nexusworkbenchIntf.Internal_GetProjectLink(argIndex);
            return TempObj1 as IProjectLink;
        }
        public static IPCBProjectLink GetPCBProjectLink(this INexusWorkbench nexusworkbenchIntf, int argIndex)
        {
            object TempObj2 = nexusworkbenchIntf.Internal_GetPCBProjectLink(argIndex);
            return TempObj2 as IPCBProjectLink;
        }
        /// <summary>
        /// Both id lookups take the id as a string and narrow to IDeviceLink. Soft and processor
        /// results share that type and differ only in the Internal_ member used.
        /// </summary>
        public static IDeviceLink GetSoftDeviceFromDeviceId(this INexusWorkbench nexusworkbenchIntf, string argnId)
        {
            object TempObj3 = nexusworkbenchIntf.Internal_GetSoftDeviceFromDeviceId(argnId);
            return TempObj3 as IDeviceLink;
        }
        public static IDeviceLink GetProcessorDeviceFromDeviceId(this INexusWorkbench nexusworkbenchIntf, string argnId)
        {
            object TempObj4 = nexusworkbenchIntf.Internal_GetProcessorDeviceFromDeviceId(argnId);
            return TempObj4 as IDeviceLink;
        }
        /// <summary>
        /// ProcessFlowRunner and Preferences take no arguments, and each narrows a single object to
        /// its service interface.
        /// </summary>
        public static IProcessFlowRunner ProcessFlowRunner(this INexusWorkbench nexusworkbenchIntf)
        {
            object TempObj5 = nexusworkbenchIntf.Internal_ProcessFlowRunner();
            return TempObj5 as IProcessFlowRunner;
        }
        public static INexusWorkbenchPreferences Preferences(this INexusWorkbench nexusworkbenchIntf)
        {
            object TempObj6 = nexusworkbenchIntf.Internal_Preferences();
            return TempObj6 as INexusWorkbenchPreferences;
        }
        /// <summary>
        /// The VHDL project is widened to object and the configuration string is passed through,
        /// which binds the call to the interface's own SynthesizeCoresForProject.
        /// </summary>
        public static void SynthesizeCoresForProject(this INexusWorkbench nexusworkbenchIntf, EDP.IAbstractVHDLProject argProject, System.String argConfiguration)
        {
            object TempObj7 = argProject;
            nexusworkbenchIntf.SynthesizeCoresForProject(TempObj7, argConfiguration);
        }
        /// <summary>
        /// The designator string is passed as is and the project is widened to object. A null or
        /// non-core result becomes null.
        /// </summary>
        public static INexusCore GetCoreFromDesignator(this INexusWorkbench nexusworkbenchIntf, System.String argDesignator, EDP.IProject argProject)
        {
            object TempObj8 = argProject;
            object TempObj9 = nexusworkbenchIntf.Internal_GetCoreFromDesignator(argDesignator, TempObj8);
            return TempObj9 as INexusCore;
        }
        /// <summary>
        /// GetCoreFromDevice and GetProjectFromDevice work the same way: widen the device, call the
        /// Internal_ lookup, then narrow the result.
        /// </summary>
        public static INexusCore GetCoreFromDevice(this INexusWorkbench nexusworkbenchIntf, INexusDevice argNexusDevice)
        {
            object TempObj10 = argNexusDevice;
            object TempObj11 = nexusworkbenchIntf.Internal_GetCoreFromDevice(TempObj10);
            return TempObj11 as INexusCore;
        }
        public static EDP.IProject GetProjectFromDevice(this INexusWorkbench nexusworkbenchIntf, INexusDevice argNexusDevice)
        {
            object TempObj12 = argNexusDevice;
            object TempObj13 = nexusworkbenchIntf.Internal_GetProjectFromDevice(TempObj12);
            return TempObj13 as EDP.IProject;
        }
        /// <summary>
        /// Unlike INexusPort's GetJtagPort, this one takes an index, because the workbench exposes
        /// its JTAG ports by position.
        /// </summary>
        public static IJtagPort GetJtagPort(this INexusWorkbench nexusworkbenchIntf, int argIndex)
        {
            object TempObj14 = nexusworkbenchIntf.Internal_GetJtagPort(argIndex);
            return TempObj14 as IJtagPort;
        }
    }
}
