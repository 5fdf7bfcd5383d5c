/*
 * Describes a filtered iterator over PCB objects. It is walked by calling Internal_FirstPCBObject
 * and then Internal_NextPCBObject, and both return untyped IDispatch objects that the caller
 * casts. Filters are added through AddFilter_ calls: an object set, a layer set in four
 * marshalling forms, a rectangular area, or all layers. SetState_FilterAll is a separate call.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AbstractIterator
    {
        [DispId(504633), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FirstPCBObject();

        [DispId(504634), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NextPCBObject();

        [DispId(504635), TypeLibFunc(1)]
        void SetState_FilterAll();

        /// <summary>
        /// The object set is passed as a DXP.ITransportSet and marshalled as a COM interface.
        /// </summary>
        [DispId(504636), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_ObjectSet([In][MarshalAs(UnmanagedType.Interface)] DXP.ITransportSet argObjectSet);

        [DispId(504637), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_LayerSet([In][MarshalAs(UnmanagedType.Interface)] DXP.ITransportSet argLayerSet);

        /// <summary>
        /// These three layer-set overloads and AddFilter_LayerSet differ only in DispId and
        /// marshalling: ITransportSet, raw IUnknown, or IDispatch. Pick the one that matches the
        /// reference the caller holds.
        /// </summary>
        [DispId(504638), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_LayerSet_1([In][MarshalAs(UnmanagedType.IUnknown)] object argLayerSet);

        [DispId(504639), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_LayerSet_2([In][MarshalAs(UnmanagedType.Interface)] DXP.ITransportSet argLayerSet);

        [DispId(504640), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_IPCB_LayerSet([In][MarshalAs(UnmanagedType.IDispatch)] object argLayerSet);

        /// <summary>
        /// Takes two int corners. For example, AddFilter_Area(0, 0, 1000, 500) spans (0, 0) to
        /// (1000, 500); no unit is declared.
        /// </summary>
        [DispId(504641), TypeLibFunc(1)]
        void AddFilter_Area(int argx1, int argy1, int argx2, int argy2);

        [DispId(504642), TypeLibFunc(1)]
        void AddFilter_AllLayers();
    }
}
