/*
 * Declares a read-only, late-bound view of back-drilling data. It covers whether the item is
 * back-drilled, the top and bottom unused stub lengths and the hole oversize as integers, the top
 * and bottom stop layers, the source object, and a per-layer check.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_BackDrilling
    {
        [DispId(513950)]
        bool GetState_IsBackdrill();

        [DispId(513951)]
        int GetState_TopUnusedStub();

        [DispId(513952)]
        int GetState_BottomUnusedStub();

        [DispId(513953)]
        int GetState_HoleOversize();

        /// <summary>
        /// Unlike the other hidden getters, the stop layers are returned as IV7_Layer with no
        /// MarshalAs attribute.
        /// </summary>
        [DispId(513954)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_TopBackDrillStopLayer();

        [DispId(513955)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_BottomBackDrillStopLayer();

        [DispId(514434)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Internal_GetState_SourceObject();

        /// <summary>
        /// This is the only member with a parameter. Every other member is a getter that takes no
        /// arguments.
        /// </summary>
        [DispId(514804)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_IsBackDrillLayer(int argLayer);
    }
}
