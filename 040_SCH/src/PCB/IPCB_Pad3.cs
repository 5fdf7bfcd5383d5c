/*
 * Adds counter-hole access to the pad: a bool test, a getter and setter that move the counter-hole
 * data as untyped object values, and a getter of the diameters in the same untyped form.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    /// <summary>
    /// Callers must cast what the object getters return, because the compiler cannot check those
    /// types.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Pad3 : IPCB_Pad2, IPCB_Pad, IPCB_Primitive
    {
        // DispID: 524964
        [DispId(524964)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_CounterHoles();

        // DispID: 524965
        [DispId(524965)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetProperty_CounterHoles(object argValue);

        // DispID: 525132
        [DispId(525132)]
        bool IsCounterHole();

        // DispID: 525133
        [DispId(525133)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCounterHoleDiameters();
    }
}
