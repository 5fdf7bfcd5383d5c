/*
 * Exposes a dimension's text and eight track parts to late-bound COM callers. The interface adds
 * nine parameterless getters on top of IPCB_Dimension, IPCB_Group and IPCB_Primitive. Each getter
 * returns its part as a plain object, which the caller must cast or invoke further by DispId.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    /// <summary>
    /// Marked InterfaceIsIDispatch, so every call goes through IDispatch by each member's DispId
    /// and not by declaration order. The DispIds here run consecutively from 506982 to 506990, and
    /// changing any of them breaks binding. Every interface in this document carries the same Guid
    /// value.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_OriginalDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
    {
        // DispID: 506982
        [DispId(506982)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();

        // DispID: 506983
        [DispId(506983)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track1();

        // DispID: 506984
        [DispId(506984)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track2();

        // DispID: 506985
        [DispId(506985)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track3();

        // DispID: 506986
        [DispId(506986)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track4();

        // DispID: 506987
        [DispId(506987)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track5();

        // DispID: 506988
        [DispId(506988)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track6();

        // DispID: 506989
        [DispId(506989)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track7();

        // DispID: 506990
        [DispId(506990)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Track8();

    }
}
