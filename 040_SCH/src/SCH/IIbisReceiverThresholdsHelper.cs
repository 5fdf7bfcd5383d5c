/*
 * Status getters for the threshold fields of a receiver. Each method is the same one-liner: call
 * the Internal_ member named after the field and cast its raw result to TIbisNumStatus. Nothing is
 * cached or checked, so two calls query the underlying object twice. Only statuses are exposed
 * here, and none of these methods returns a threshold value itself.
 */
using SCH;

namespace SCH
{
public static class IIbisReceiverThresholdsHelper
{
    /// <summary>
    /// Vth and its Min and Max variants have three separate statuses rather than one combined
    /// range.
    /// </summary>
    public static TIbisNumStatus GetVthStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVthStatus();
    }

    public static TIbisNumStatus GetVthMinStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVthMinStatus();
    }

    public static TIbisNumStatus GetVthMaxStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVthMaxStatus();
    }

    /// <summary>
    /// The Ac and Dc forms of Vinh and Vinl have four independent statuses.
    /// </summary>
    public static TIbisNumStatus GetVinhAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVinhAcStatus();
    }

    public static TIbisNumStatus GetVinhDcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVinhDcStatus();
    }

    public static TIbisNumStatus GetVinlAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVinlAcStatus();
    }

    public static TIbisNumStatus GetVinlDcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVinlDcStatus();
    }

    /// <summary>
    /// ThresholdSensitivity has a single status of its own.
    /// </summary>
    public static TIbisNumStatus GetThresholdSensitivityStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetThresholdSensitivityStatus();
    }

    /// <summary>
    /// Low and high Vcross statuses come next, followed by the Ac and Dc forms of Vdiff.
    /// </summary>
    public static TIbisNumStatus GetVcrossLowStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVcrossLowStatus();
    }

    public static TIbisNumStatus GetVcrossHighStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVcrossHighStatus();
    }

    public static TIbisNumStatus GetVdiffAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVdiffAcStatus();
    }

    public static TIbisNumStatus GetVdiffDcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetVdiffDcStatus();
    }

    /// <summary>
    /// The two slew statuses, Tslew and Tdiffslew, appear only in Ac form among these getters.
    /// </summary>
    public static TIbisNumStatus GetTslewAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetTslewAcStatus();
    }

    public static TIbisNumStatus GetTdiffslewAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
    {
        return (TIbisNumStatus)ibisreceiverthresholdsIntf.Internal_GetTdiffslewAcStatus();
    }


}
}
