/*
 * Manages hardware and software breakpoints on a device over dispatch. Breakpoint objects travel
 * as plain object values: callers get new or existing ones from the hidden Internal_ getters,
 * register hardware ones with AddHardBreakPoint, and give them back with ReleaseBreakpoint. Bulk
 * release, disable and enable calls each come in a hardware, a software and a combined form. The
 * allocated breakpoints are walked by pairing a count getter with an index getter. Modes are
 * passed as raw ints.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceDebugManager {
        
        /// <summary>
        /// Takes the breakpoint as an untyped object and returns a uint, so the caller passes in
        /// the object it got from one of the Internal_ getters.
        /// </summary>
        [DispId(503948)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        uint AddHardBreakPoint(object argNewBP);
        
        [DispId(503949)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNewHardBreakpoint();
        
        [DispId(503950)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNewSoftBreakpoint();
        
        [DispId(503951)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSystemBreakpoint();
        
        [DispId(503952)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ReleaseBreakpoint(object argBreakpoint);
        
        [DispId(503953)]
        void ReleaseAllocatedHardBreakpoints();
        
        [DispId(503954)]
        void ReleaseAllocatedSoftBreakpoints();
        
        [DispId(503955)]
        void ReleaseAllBreakpoints();
        
        [DispId(503956)]
        void DisableAllocatedHardBreakpoints();
        
        [DispId(503957)]
        void DisableAllocatedSoftBreakpoints();
        
        [DispId(503958)]
        void DisableAllAllocatedBreakpoints();
        
        [DispId(503959)]
        void EnableAllocatedHardBreakpoints();
        
        [DispId(503960)]
        void EnableAllocatedSoftBreakpoints();
        
        [DispId(503961)]
        void EnableAllAllocatedBreakpoints();
        
        [DispId(503962)]
        int GetAllocatedSoftBreakPointCount();
        
        [DispId(503963)]
        int GetAllocatedHardBreakPointCount();
        
        /// <summary>
        /// Pair with GetAllocatedSoftBreakPointCount to enumerate; the result is an untyped object
        /// that the caller must cast.
        /// </summary>
        [DispId(503964)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllocatedSoftBreakpointByIndex(int argIndex);
        
        [DispId(503965)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAllocatedHardBreakpointByIndex(int argIndex);
        
        /// <summary>
        /// Modes are raw int codes with no enum on this interface; SetBreakpointMode reports
        /// acceptance as a bool, while SetDebuggerMode returns nothing.
        /// </summary>
        [DispId(503966)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool SetBreakpointMode(int argNewMode);
        
        [DispId(503967)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDebuggerMode(int argNewMode);
        
        [DispId(503968)]
        void SetSoftbreakpointsRequireHardware(bool argValue);
        
        [DispId(503969)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetBreakpointMode();
        
        [DispId(503970)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetDebuggerMode();
        
        [DispId(503971)]
        bool GetSoftBreakpointsRequireHardware();
        
        [DispId(503972)]
        int GetHardBreakpointCount();
        
        /// <summary>
        /// Address-based members take a memory-space number together with a 64-bit address, so an
        /// address is always qualified by its memory space.
        /// </summary>
        [DispId(508566)]
        bool AddressSupportsSoftBreakpoints(int argMemorySpace, long argAddress);
        
        [DispId(508567)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNewBreakpoint(int argMemorySpace, long argAddress);
        
        [DispId(508568)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBreakpointByAddress(int argMemorySpace, long argAddress);
        
        [DispId(508569)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBreakpointByData(long argData);
    }
}
