/*
 * Names a differential pair and links its positive and negative nets, which are passed as untyped
 * objects, plus a boolean gather-control flag. Nothing here requires the two nets to differ or
 * either to be set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DifferentialPair : IPCB_Primitive
    {
        [DispId(505497)]
        string GetState_Name();
        /// <summary>
        /// The net getters and setters are hidden from completion but remain callable. The caller
        /// casts what they return.
        /// </summary>
        [DispId(505498)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_PositiveNet();
        [DispId(505499)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_NegativeNet();
        [DispId(505500)]
        bool GetState_GatherControl();
        [DispId(505501)]
        void SetState_Name(string argValue);
        [DispId(505502)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PositiveNet(object argValue);
        [DispId(505503)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_NegativeNet(object argValue);
        [DispId(505504)]
        void SetState_GatherControl(bool argValue);
    }
}
