/*
 * Reports receiver thresholds through fifteen getters: fourteen doubles and one string for the
 * reference supply. Each double getter has a hidden int status getter. The status getters keep the
 * value order, so their DispIds shift by fifteen before the string and by fourteen after it.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisReceiverThresholds : IIbisObject
    {
        /// <summary>
        /// Vth, VthMin and VthMax form a typical, minimum and maximum trio as plain doubles, not as
        /// a range object.
        /// </summary>
        [DispId(509623)]
        double GetVth();

        [DispId(509624)]
        double GetVthMin();

        [DispId(509625)]
        double GetVthMax();

        [DispId(509626)]
        double GetVinhAc();

        [DispId(509627)]
        double GetVinhDc();

        [DispId(509628)]
        double GetVinlAc();

        [DispId(509629)]
        double GetVinlDc();

        [DispId(509630)]
        double GetThresholdSensitivity();

        /// <summary>
        /// This is the only string member and the only value without a status getter. That is why
        /// statuses after this point sit fourteen DispIds above their values instead of fifteen:
        /// VcrossLow at 509632 pairs with 509646.
        /// </summary>
        [DispId(509631)]
        string GetReferenceSupply();

        [DispId(509632)]
        double GetVcrossLow();

        [DispId(509633)]
        double GetVcrossHigh();

        [DispId(509634)]
        double GetVdiffAc();

        [DispId(509635)]
        double GetVdiffDc();

        [DispId(509636)]
        double GetTslewAc();

        [DispId(509637)]
        double GetTdiffslewAc();

        /// <summary>
        /// The hidden status getters start here. This one pairs with Vth, since 509623 plus fifteen
        /// gives 509638. The getters are not shown in completion but can be called by DispId.
        /// </summary>
        [DispId(509638)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVthStatus();

        [DispId(509639)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVthMinStatus();

        [DispId(509640)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVthMaxStatus();

        [DispId(509641)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVinhAcStatus();

        [DispId(509642)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVinhDcStatus();

        [DispId(509643)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVinlAcStatus();

        [DispId(509644)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVinlDcStatus();

        [DispId(509645)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetThresholdSensitivityStatus();

        [DispId(509646)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVcrossLowStatus();

        [DispId(509647)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVcrossHighStatus();

        [DispId(509648)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVdiffAcStatus();

        [DispId(509649)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVdiffDcStatus();

        [DispId(509650)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetTslewAcStatus();

        [DispId(509651)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetTdiffslewAcStatus();
    }
}
