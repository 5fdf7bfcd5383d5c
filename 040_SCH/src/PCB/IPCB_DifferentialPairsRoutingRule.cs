/*
 * Defines a differential-pair routing rule. Its gap and width limits are kept per layer, each with
 * a minimum, a maximum and a preferred value. The uncoupled length and the impedance settings
 * apply to the whole rule. Per-layer getters take an IV7_Layer, and per-layer setters take the
 * layer first and the value second. Nothing here checks that the minimum is at most the preferred
 * value or that the preferred value is at most the maximum; any int is passed on as given.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DifferentialPairsRoutingRule : IPCB_Rule, IPCB_Primitive
    {
        /// <summary>
        /// Each per-layer gap accessor reads or writes a single layer, so setting a gap on one
        /// layer does not pass through the values for the others.
        /// </summary>
        [DispId(504763)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MaxGap(IV7_Layer argL);
        [DispId(504764)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MinGap(IV7_Layer argL);
        [DispId(504765)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_PreferedGap(IV7_Layer argL);
        /// <summary>
        /// The maximum uncoupled length is one int for the whole rule, with no layer argument.
        /// </summary>
        [DispId(504766)]
        int GetState_MaxUncoupledLength();
        [DispId(504767)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MaxGap(IV7_Layer argL, int argValue);
        [DispId(504768)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MinGap(IV7_Layer argL, int argValue);
        [DispId(504769)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PreferedGap(IV7_Layer argL, int argValue);
        [DispId(504770)]
        void SetState_MaxUncoupledLength(int argValue);
        /// <summary>
        /// The width accessors follow the same per-layer min, max and preferred pattern as the gap
        /// accessors, each under its own DispId.
        /// </summary>
        [DispId(510135)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MaxWidth(IV7_Layer argL);
        [DispId(510136)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MinWidth(IV7_Layer argL);
        [DispId(510137)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_PreferedWidth(IV7_Layer argL);
        [DispId(510138)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MaxWidth(IV7_Layer argL, int argValue);
        [DispId(510139)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MinWidth(IV7_Layer argL, int argValue);
        [DispId(510140)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PreferedWidth(IV7_Layer argL, int argValue);
        /// <summary>
        /// The impedance flag and the three impedance doubles have no layer argument, unlike gap
        /// and width.
        /// </summary>
        [DispId(510282)]
        bool GetState_ImpedanceDriven();
        [DispId(510283)]
        double GetState_MinImpedance();
        [DispId(510284)]
        double GetState_MaxImpedance();
        [DispId(510285)]
        double GetState_FavoredImpedance();
        [DispId(510286)]
        void SetState_ImpedanceDriven(bool argValue);
        [DispId(510287)]
        void SetState_MinImpedance(double argValue);
        [DispId(510288)]
        void SetState_MaxImpedance(double argValue);
        [DispId(510289)]
        void SetState_FavoredImpedance(double argValue);
    }
}
