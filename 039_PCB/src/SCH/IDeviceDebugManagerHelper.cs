/*
 * Lets callers create, look up, register and release breakpoints and switch debugger modes on an
 * IDeviceDebugManager using typed SCH interfaces. Getters call the manager's Internal_ members and
 * either cast the object result with as or cast an int to a mode enum. Setters widen typed
 * arguments to object, or enums to int, before calling the manager's own members of the same name.
 * GetNewHardBreakpoint returns the same IHardBreakpoint type that AddHardBreakPoint accepts, so
 * its result can be handed straight on.
 */
namespace SCH
{
    public static class IDeviceDebugManagerHelper
    {
        public static uint AddHardBreakPoint(this SCH.IDeviceDebugManager devicedebugmanagerIntf, SCH.IHardBreakpoint argNewBP)
        {
            // Holding the argument as object matches the manager's own AddHardBreakPoint, which
            // takes object; C# prefers that instance member over this extension, so the call does
            // not recurse.
            object dmproxy_temptargetargument_2 = argNewBP;
            uint dmproxy_result = devicedebugmanagerIntf.AddHardBreakPoint(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        public static SCH.IHardBreakpoint GetNewHardBreakpoint(this SCH.IDeviceDebugManager devicedebugmanagerIntf)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetNewHardBreakpoint();
            return dmproxy_result as SCH.IHardBreakpoint;
        }

        public static SCH.ISoftBreakpoint GetNewSoftBreakpoint(this SCH.IDeviceDebugManager devicedebugmanagerIntf)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetNewSoftBreakpoint();
            return dmproxy_result as SCH.ISoftBreakpoint;
        }

        public static SCH.IHardBreakpoint GetSystemBreakpoint(this SCH.IDeviceDebugManager devicedebugmanagerIntf)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetSystemBreakpoint();
            return dmproxy_result as SCH.IHardBreakpoint;
        }

        /// <summary>
        /// Only ISoftBreakpoint is accepted; this class offers no typed release that takes an
        /// IHardBreakpoint.
        /// </summary>
        public static void ReleaseBreakpoint(this SCH.IDeviceDebugManager devicedebugmanagerIntf, SCH.ISoftBreakpoint argBreakpoint)
        {
            object dmproxy_temptargetargument_2 = argBreakpoint;
            devicedebugmanagerIntf.ReleaseBreakpoint(dmproxy_temptargetargument_2);
        }

        /// <summary>
        /// The index counts allocated soft breakpoints. The manager decides what an out-of-range
        /// index yields, and any result that is not an ISoftBreakpoint comes back as null.
        /// </summary>
        public static SCH.ISoftBreakpoint GetAllocatedSoftBreakpointByIndex(this SCH.IDeviceDebugManager devicedebugmanagerIntf, int argIndex)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetAllocatedSoftBreakpointByIndex(argIndex);
            return dmproxy_result as SCH.ISoftBreakpoint;
        }

        public static SCH.IHardBreakpoint GetAllocatedHardBreakpointByIndex(this SCH.IDeviceDebugManager devicedebugmanagerIntf, int argIndex)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetAllocatedHardBreakpointByIndex(argIndex);
            return dmproxy_result as SCH.IHardBreakpoint;
        }

        /// <summary>
        /// The enum goes over as its underlying int, and the manager's bool comes back unchanged.
        /// </summary>
        public static bool SetBreakpointMode(this SCH.IDeviceDebugManager devicedebugmanagerIntf, SCH.TBreakpointMode argNewMode)
        {
            int dmproxy_temptargetargument_2 = (int)argNewMode;
            bool dmproxy_result = devicedebugmanagerIntf.SetBreakpointMode(dmproxy_temptargetargument_2);
            return dmproxy_result;
        }

        /// <summary>
        /// Unlike SetBreakpointMode, this setter returns nothing, so the resulting mode can only be
        /// seen by calling GetDebuggerMode afterwards.
        /// </summary>
        public static void SetDebuggerMode(this SCH.IDeviceDebugManager devicedebugmanagerIntf, SCH.TDebuggerMode argNewMode)
        {
            int dmproxy_temptargetargument_2 = (int)argNewMode;
            devicedebugmanagerIntf.SetDebuggerMode(dmproxy_temptargetargument_2);
        }

        public static SCH.TBreakpointMode GetBreakpointMode(this SCH.IDeviceDebugManager devicedebugmanagerIntf)
        {
            int dmproxy_result = devicedebugmanagerIntf.Internal_GetBreakpointMode();
            return (SCH.TBreakpointMode)(dmproxy_result);
        }

        public static SCH.TDebuggerMode GetDebuggerMode(this SCH.IDeviceDebugManager devicedebugmanagerIntf)
        {
            int dmproxy_result = devicedebugmanagerIntf.Internal_GetDebuggerMode();
            return (SCH.TDebuggerMode)(dmproxy_result);
        }

        /// <summary>
        /// The memory space is a plain int here, not an enum or an IMemorySpace, and both values go
        /// to the manager untouched.
        /// </summary>
        public static SCH.ISoftBreakpoint GetNewBreakpoint(this SCH.IDeviceDebugManager devicedebugmanagerIntf, int argMemorySpace, long argAddress)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetNewBreakpoint(argMemorySpace, argAddress);
            return dmproxy_result as SCH.ISoftBreakpoint;
        }

        /// <summary>
        /// Takes the same arguments as GetNewBreakpoint, but calls the lookup member; null means
        /// the manager returned null or something other than an ISoftBreakpoint.
        /// </summary>
        public static SCH.ISoftBreakpoint GetBreakpointByAddress(this SCH.IDeviceDebugManager devicedebugmanagerIntf, int argMemorySpace, long argAddress)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetBreakpointByAddress(argMemorySpace, argAddress);
            return dmproxy_result as SCH.ISoftBreakpoint;
        }

        /// <summary>
        /// Looks up by a single long instead of a memory space plus an address, and yields an
        /// IHardBreakpoint rather than a soft one.
        /// </summary>
        public static SCH.IHardBreakpoint GetBreakpointByData(this SCH.IDeviceDebugManager devicedebugmanagerIntf, long argData)
        {
            object dmproxy_result = devicedebugmanagerIntf.Internal_GetBreakpointByData(argData);
            return dmproxy_result as SCH.IHardBreakpoint;
        }
    }
}
