/*
 * Extends the differential-pair routing rule with gap accessors that take the layer as an int
 * instead of an IV7_Layer. The _1 suffix keeps each name distinct from the base member it mirrors,
 * and each has its own DispId. No int-keyed width accessors exist here, so widths still go through
 * the base members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DifferentialPairsRoutingRule2 : IPCB_DifferentialPairsRoutingRule, IPCB_Rule, IPCB_Primitive
    {
        /// <summary>
        /// For example, GetState_MaxGap_1 is reached through DispId 506817, while the base
        /// GetState_MaxGap taking an IV7_Layer is reached through 504763.
        /// </summary>
        [DispId(506817)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MaxGap_1(int argL);
        [DispId(506818)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_MinGap_1(int argL);
        [DispId(506819)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_PreferedGap_1(int argL);
        [DispId(506820)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MaxGap_1(int argL, int argValue);
        [DispId(506821)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_MinGap_1(int argL, int argValue);
        [DispId(506822)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PreferedGap_1(int argL, int argValue);
        /// <summary>
        /// This setter has the same shape as the base SetState_MaxUncoupledLength but is dispatched
        /// through 506823 rather than 504770.
        /// </summary>
        [DispId(506823)]
        void SetState_MaxUncoupledLength_1(int argValue);
    }
}
