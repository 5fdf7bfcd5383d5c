/*
 * Describes an angular dimension that inherits IPCB_Dimension, IPCB_Group and IPCB_Primitive. It
 * adds an int radius and an int sector, each with a setter. Its parts are exposed through hidden
 * Internal_ getters: the text, two arcs, two tracks for each of two arrows, and two extension
 * tracks. Each part comes back as an untyped IDispatch object that the caller casts, and no part
 * has a setter.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AngularDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
    {
        [DispId(506924), TypeLibFunc(1)]
        int GetState_Radius();

        [DispId(506925), TypeLibFunc(1)]
        int GetState_Sector();

        [DispId(506926), TypeLibFunc(1)]
        void SetState_Radius(int argValue);

        [DispId(506927), TypeLibFunc(1)]
        void SetState_Sector(int argValue);

        /// <summary>
        /// This and the eight getters after it return objects with no interface type declared, so a
        /// wrong cast fails only at run time.
        /// </summary>
        [DispId(506928), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();

        [DispId(506929), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arc1();

        [DispId(506930), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arc2();

        [DispId(506931), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow1_Track1();

        [DispId(506932), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow1_Track2();

        [DispId(506933), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow2_Track1();

        [DispId(506934), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Arrow2_Track2();

        [DispId(506935), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Extension1_Track();

        [DispId(506936), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Extension2_Track();
    }
}
