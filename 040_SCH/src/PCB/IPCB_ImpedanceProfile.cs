/*
 * Declares a dispatch interface for an impedance profile. It holds an id, a name and a display
 * name, a target impedance and tolerance as doubles, differential pair and coplanar flags, and a
 * set of trace impedances. Trace impedances are created for a substack object and a layer, fetched
 * by index or by that same substack and layer pair, counted, and removed by object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_ImpedanceProfile
    {
        [DispId(520323)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_MasterLayerStack();
        /// <summary>
        /// GetState_ID has no setter in this interface, unlike Name and DisplayName.
        /// </summary>
        [DispId(520324)]
        string GetState_ID();
        [DispId(520325)]
        string GetState_Name();
        [DispId(520326)]
        void SetState_Name(
            string argValue);
        [DispId(520674)]
        string GetState_DisplayName();
        [DispId(520675)]
        void SetState_DisplayName(
            string argValue);
        [DispId(520327)]
        double GetState_Impedance();
        [DispId(520328)]
        void SetState_Impedance(
            double argValue);
        [DispId(520676)]
        double GetState_ImpedanceTolerance();
        [DispId(520677)]
        void SetState_ImpedanceTolerance(
            double argValue);
        [DispId(520329)]
        bool GetState_IsDiffPair();
        [DispId(520330)]
        void SetState_IsDiffPair(
            bool argValue);
        [DispId(520331)]
        int GetTraceImpedanceCount();
        [DispId(520334)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateTraceImpedance(
            object argSubstack,
            IV7_Layer argLayer);
        /// <summary>
        /// Takes an object that Internal_CreateTraceImpedance or one of the lookups returned, and
        /// reports the outcome as a bool.
        /// </summary>
        [DispId(520335)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool RemoveTraceImpedance(
            object argTraceImpedance);
        /// <summary>
        /// Pair this with GetTraceImpedanceCount to walk all entries; the interface itself states
        /// no index base or bounds check.
        /// </summary>
        [DispId(523130)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTraceImpedanceByIndex(
            int argIndex);
        [DispId(523131)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTraceImpedanceForLayer(
            object argSubstack,
            IV7_Layer argLayer);
        [DispId(523353)]
        bool GetState_IsCoplanar();
        [DispId(523354)]
        void SetState_IsCoplanar(
            bool argValue);

    }
}
