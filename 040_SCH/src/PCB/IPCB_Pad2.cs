/*
 * Extends the pad interface with per-layer corner-radius reads and a per-layer stack corner-radius
 * percentage getter and setter. EditorBrowsable(Never) hides all four from IntelliSense, but they
 * stay callable.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    /// <summary>
    /// The percentage members use byte, so values are confined to 0 through 255. An int such as 300
    /// needs an explicit cast and, unchecked, arrives as 44.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Pad2 : IPCB_Pad, IPCB_Primitive
    {
        // DispID: 506838
        [DispId(506838)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_CornerRadiusOnLayer(IV7_Layer argL);

        // DispID: 506839
        [DispId(506839)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        byte GetState_CRPercentageOnLayer(IV7_Layer argL);

        // DispID: 506840
        [DispId(506840)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        byte GetState_StackCRPctOnLayer(IV7_Layer argL);

        // DispID: 506841
        [DispId(506841)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_StackCRPctOnLayer(IV7_Layer argL, byte argValue);

    }
}
