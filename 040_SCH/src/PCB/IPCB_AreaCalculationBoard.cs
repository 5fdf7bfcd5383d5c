/*
 * Extends IPCB_AreaCalculation with a settable components area, a density that can only be read, a
 * hidden copper body list, and a per-layer area query. GetState_LayerArea takes a body list as an
 * untyped IDispatch object together with an IV7_Layer, so one list can be passed to several layer
 * queries.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AreaCalculationBoard : IPCB_AreaCalculation
    {
        [DispId(522414), TypeLibFunc(1)]
        double GetState_ComponentsArea();

        [DispId(522415), TypeLibFunc(1)]
        void SetState_ComponentsArea(double argValue);

        /// <summary>
        /// Density has a getter but no setter in this interface.
        /// </summary>
        [DispId(522416), TypeLibFunc(1)]
        double GetState_Density();

        [DispId(522418), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_CopperBodyList();

        [DispId(522419), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        double GetState_LayerArea([MarshalAs(UnmanagedType.IDispatch)] object argCopperBodyList, [MarshalAs(UnmanagedType.Interface)] IV7_Layer argLayer);
    }
}
