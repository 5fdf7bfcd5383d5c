/*
 * Wraps the untyped Internal_ accessors of the IIbis interfaces in typed extension methods. Each
 * method makes one Internal_ call. It then either casts the returned int to a status, mode or EMI
 * enum, or narrows the returned object to an interface with the as operator. The helpers keep no
 * state and need no call order, so any one can be used on its own. Their return types chain into
 * paths, such as schedule model list to model to delay to its statuses, or curve to range list to
 * one range to its value status. An as conversion yields null instead of throwing, so each step of
 * such a chain may need a null check.
 */
namespace SCH
{
	using SdkRegistration;
    /// <summary>
    /// Status readers for a schedule delay. There is one per Internal_ status getter, and each
    /// turns that getter's int into TIbisNumStatus by a plain cast.
    /// </summary>
    public static class IIbisDriverScheduleDelayHelper
    {
        /// <summary>
        /// The cast is unchecked. If Internal_GetRonStatus returns 3, the result is
        /// (TIbisNumStatus)3 whether or not the enum declares a member with that value, so a switch
        /// over the result needs a default branch for undeclared values.
        /// </summary>
        public static TIbisNumStatus GetRonStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
        {
            int ret = ibisdriverscheduledelayIntf.Internal_GetRonStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// Same read-then-cast step as GetRonStatus. No value is cached, so each call goes back to
        /// Internal_GetRoffStatus.
        /// </summary>
        public static TIbisNumStatus GetRoffStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
        {
            int ret = ibisdriverscheduledelayIntf.Internal_GetRoffStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// Reads Internal_GetFonStatus once per call and casts it unchanged; no mapping or range
        /// check happens between the int and the enum.
        /// </summary>
        public static TIbisNumStatus GetFonStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
        {
            int ret = ibisdriverscheduledelayIntf.Internal_GetFonStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// Last of the four delay statuses. Like the others it reads no value other than the status
        /// int.
        /// </summary>
        public static TIbisNumStatus GetFoffStatus(this IIbisDriverScheduleDelay ibisdriverscheduledelayIntf)
        {
            int ret = ibisdriverscheduledelayIntf.Internal_GetFoffStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Entry from a schedule model to its delay object, which the IIbisDriverScheduleDelayHelper
    /// methods above then read for statuses.
    /// </summary>
    public static class IIbisDriverScheduleModelHelper
    {
        public static IIbisDriverScheduleDelay GetDrvshDelay(this IIbisDriverScheduleModel ibisdriverschedulemodelIntf)
        {
            // The Internal_ getter hands back a plain object. The as conversion below gives null,
            // not an InvalidCastException, both when that object is null and when it does not
            // implement IIbisDriverScheduleDelay, so a null result does not tell those two cases
            // apart.
            object tmp = ibisdriverschedulemodelIntf.Internal_GetDrvshDelay();

            return tmp as IIbisDriverScheduleDelay;
        }
    }

    /// <summary>
    /// Two lookups into a schedule model list, by position and by name. Both forward their argument
    /// untouched and narrow the result the same way, so both return either an
    /// IIbisDriverScheduleModel or null.
    /// </summary>
    public static class IIbisDriverScheduleModelListHelper
    {
        /// <summary>
        /// argIndex is forwarded as given, with no bounds check in this wrapper. The result for an
        /// out-of-range index is whatever Internal_GetDrvshModel does, and any result that is not a
        /// schedule model arrives here as null.
        /// </summary>
        public static IIbisDriverScheduleModel GetDrvshModel(this IIbisDriverScheduleModelList ibisdriverschedulemodellistIntf, int argIndex)
        {
            object tmp = ibisdriverschedulemodellistIntf.Internal_GetDrvshModel(argIndex);

            return tmp as IIbisDriverScheduleModel;
        }

        /// <summary>
        /// argName is forwarded unchanged, null included. This wrapper does no trimming or case
        /// folding, so the matching rules are those of Internal_GetDrvshModelByName.
        /// </summary>
        public static IIbisDriverScheduleModel GetDrvshModelByName(this IIbisDriverScheduleModelList ibisdriverschedulemodellistIntf, string argName)
        {
            object tmp = ibisdriverschedulemodellistIntf.Internal_GetDrvshModelByName(argName);

            return tmp as IIbisDriverScheduleModel;
        }
    }

    /// <summary>
    /// Range accessors for a model spec. Every method in this class returns IIbisRange through the
    /// same as conversion. A caller can therefore treat them uniformly, for example by keeping
    /// delegates of type Func&lt;IIbisModelSpec, IIbisRange&gt; in a table keyed by quantity.
    /// </summary>
    public static class IIbisModelSpecHelper
    {
        public static IIbisRange GetVinh(this IIbisModelSpec ibismodelspecIntf)
        {
            // Each accessor maps one to one onto the Internal_ getter with the same suffix and
            // calls it once per call, with nothing cached between calls.
            object tmp = ibismodelspecIntf.Internal_GetVinh();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVinl(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVinl();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// The P and M variants are separate getters. This class never derives them from GetVinh,
        /// nor falls back to GetVinh when they return null.
        /// </summary>
        public static IIbisRange GetVinhP(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVinhP();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVinhM(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVinhM();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// Same one-to-one mapping for the Vinl family. GetVinlP and GetVinlM stay independent of
        /// GetVinl here.
        /// </summary>
        public static IIbisRange GetVinlP(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVinlP();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVinlM(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVinlM();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// The overshoot accessors come in L and H pairs for the S group. The D group adds a T
        /// variant, and each calls only its own Internal_ getter.
        /// </summary>
        public static IIbisRange GetSOshootL(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetSOshootL();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetSOshootH(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetSOshootH();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetDOshootL(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootL();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetDOshootH(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootH();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetDOshootT(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootT();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// Pulse accessors follow the same H, L and T pattern as the D overshoot group, again one
        /// Internal_ getter each.
        /// </summary>
        public static IIbisRange GetPulseH(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetPulseH();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetPulseL(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetPulseL();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetPulseT(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetPulseT();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// Vmeas, Vref, Cref and Rref are the plain measurement and reference getters. Their Rising
        /// and Falling forms further down are separate calls.
        /// </summary>
        public static IIbisRange GetVmeas(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVmeas();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVref(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVref();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetCref(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetCref();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetRref(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetRref();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// The _diff suffix is kept from the Internal_ name as it stands. Rref_diff and Rref are
        /// separate getters, and neither falls back to the other in this wrapper.
        /// </summary>
        public static IIbisRange GetRref_diff(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetRref_diff();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetCref_diff(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetCref_diff();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// The Rising and Falling variants are read on their own. When one of them comes back null,
        /// this class does not substitute the plain GetVref, GetCref, GetRref or GetVmeas result.
        /// </summary>
        public static IIbisRange GetVrefRising(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVrefRising();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVrefFalling(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVrefFalling();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetCrefRising(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetCrefRising();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetCrefFalling(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetCrefFalling();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetRrefRising(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetRrefRising();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetRrefFalling(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetRrefFalling();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVmeasRising(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVmeasRising();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetVmeasFalling(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetVmeasFalling();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// The Amp and Area accessors extend the D overshoot group with H and L pairs. Each returns
        /// IIbisRange like every other method in this class.
        /// </summary>
        public static IIbisRange GetDOshootAmpH(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootAmpH();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetDOshootAmpL(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootAmpL();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetDOshootAreaH(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootAreaH();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetDOshootAreaL(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetDOshootAreaL();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// The Weak accessors close the class. GetWeakR, GetWeakV and GetWeakI each read their own
        /// Internal_ getter and narrow it in the same way.
        /// </summary>
        public static IIbisRange GetWeakR(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetWeakR();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetWeakV(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetWeakV();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetWeakI(this IIbisModelSpec ibismodelspecIntf)
        {
            object tmp = ibismodelspecIntf.Internal_GetWeakI();

            return tmp as IIbisRange;
        }
    }

    /// <summary>
    /// Status readers for receiver thresholds. Unlike IIbisModelSpecHelper, which returns range
    /// objects, every method here returns TIbisNumStatus by an unchecked cast of the getter's int.
    /// </summary>
    public static class IIbisReceiverThresholdsHelper
    {
        /// <summary>
        /// Vth and its Min and Max forms are three independent reads. Knowing one status tells
        /// nothing about the other two.
        /// </summary>
        public static TIbisNumStatus GetVthStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVthStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVthMinStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVthMinStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVthMaxStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVthMaxStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// The Ac and Dc statuses for Vinh and Vinl are separate getters, read and cast one at a
        /// time.
        /// </summary>
        public static TIbisNumStatus GetVinhAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVinhAcStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVinhDcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVinhDcStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVinlAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVinlAcStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVinlDcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVinlDcStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// Single status getter that follows the same read-and-cast step as its neighbours in this
        /// class.
        /// </summary>
        public static TIbisNumStatus GetThresholdSensitivityStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetThresholdSensitivityStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// The Vcross Low and High statuses are separate reads; no ordering between the two values
        /// is checked here.
        /// </summary>
        public static TIbisNumStatus GetVcrossLowStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVcrossLowStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVcrossHighStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVcrossHighStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// The Vdiff Ac and Dc statuses are cast unchanged, so an undeclared int surfaces as an
        /// unnamed TIbisNumStatus value.
        /// </summary>
        public static TIbisNumStatus GetVdiffAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVdiffAcStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetVdiffDcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetVdiffDcStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// The two slew statuses close this class, each with its own Internal_ getter.
        /// </summary>
        public static TIbisNumStatus GetTslewAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetTslewAcStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetTdiffslewAcStatus(this IIbisReceiverThresholds ibisreceiverthresholdsIntf)
        {
            int ret = ibisreceiverthresholdsIntf.Internal_GetTdiffslewAcStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Last step of the path IIbisCurve.GetRangePList, then GetRangeP(i), then GetValueStatus.
    /// </summary>
    public static class IIbisRangePHelper
    {
        public static TIbisNumStatus GetValueStatus(this IIbisRangeP ibisrangepIntf)
        {
            // The cast keeps the raw int. If Internal_GetValueStatus returns 0, the result is
            // (TIbisNumStatus)0, which in C# is valid for any enum even when no member is declared
            // as 0.
            int ret = ibisrangepIntf.Internal_GetValueStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Indexed access into a range list. The index is not validated here, and a result of another
    /// type becomes null.
    /// </summary>
    public static class IIbisRangePListHelper
    {
        public static IIbisRangeP GetRangeP(this IIbisRangePList ibisrangeplistIntf, int argIndex)
        {
            object tmp = ibisrangeplistIntf.Internal_GetRangeP(argIndex);

            return tmp as IIbisRangeP;
        }
    }

    /// <summary>
    /// Links a curve to its range list, whose items GetRangeP and GetValueStatus then read.
    /// </summary>
    public static class IIbisCurveHelper
    {
        public static IIbisRangePList GetRangePList(this IIbisCurve ibiscurveIntf)
        {
            object tmp = ibiscurveIntf.Internal_GetRangePList();

            return tmp as IIbisRangePList;
        }
    }

    /// <summary>
    /// Series MOSFET accessors. GetIs returns an IIbisCurve, so its data is reached through
    /// IIbisCurveHelper.GetRangePList.
    /// </summary>
    public static class IIbisSeriesMosfetHelper
    {
        public static IIbisCurve GetIs(this IIbisSeriesMosfet ibisseriesmosfetIntf)
        {
            object tmp = ibisseriesmosfetIntf.Internal_GetIs();

            return tmp as IIbisCurve;
        }

        /// <summary>
        /// Status of the Vds value, cast from the getter's int without a range check.
        /// </summary>
        public static TIbisNumStatus GetVdsStatus(this IIbisSeriesMosfet ibisseriesmosfetIntf)
        {
            int ret = ibisseriesmosfetIntf.Internal_GetVdsStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Indexed access into a series MOSFET list. It is also reachable from
    /// IIbisSwitchInfoHelper.GetSeriesMosfetList.
    /// </summary>
    public static class IIbisSeriesMosfetListHelper
    {
        public static IIbisSeriesMosfet GetSeriesMosfet(this IIbisSeriesMosfetList ibisseriesmosfetlistIntf, int argIndex)
        {
            object tmp = ibisseriesmosfetlistIntf.Internal_GetSeriesMosfet(argIndex);

            return tmp as IIbisSeriesMosfet;
        }
    }

    /// <summary>
    /// Switch info accessors: six series range getters, one series current curve and one series
    /// MOSFET list. Each narrows its object result independently, so one null does not affect the
    /// others.
    /// </summary>
    public static class IIbisSwitchInfoHelper
    {
        public static IIbisRange GetRSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetRSeries();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetLSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetLSeries();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// Rl, Rc and Lc are separate getters from R, L and C. No value is combined or derived from
        /// the others in this class.
        /// </summary>
        public static IIbisRange GetRlSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetRlSeries();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetCSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetCSeries();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetRcSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetRcSeries();

            return tmp as IIbisRange;
        }

        public static IIbisRange GetLcSeries(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetLcSeries();

            return tmp as IIbisRange;
        }

        /// <summary>
        /// Returns a curve, so the series current data is walked through IIbisCurveHelper and
        /// IIbisRangePListHelper.
        /// </summary>
        public static IIbisCurve GetSeriesCurrent(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetSeriesCurrent();

            return tmp as IIbisCurve;
        }

        /// <summary>
        /// Gives the list that IIbisSeriesMosfetListHelper.GetSeriesMosfet indexes.
        /// </summary>
        public static IIbisSeriesMosfetList GetSeriesMosfetList(this IIbisSwitchInfo ibisswitchinfoIntf)
        {
            object tmp = ibisswitchinfoIntf.Internal_GetSeriesMosfetList();

            return tmp as IIbisSeriesMosfetList;
        }
    }

    /// <summary>
    /// Sub model mode reader. It uses the same unchecked cast as the status helpers, but to
    /// TIbisSubModelMode. If Internal_GetSubModelMode returns 1, the result is
    /// (TIbisSubModelMode)1.
    /// </summary>
    public static class IIbisAddSubModelHelper
    {
        public static TIbisSubModelMode GetSubModelMode(this IIbisAddSubModel ibisaddsubmodelIntf)
        {
            int ret = ibisaddsubmodelIntf.Internal_GetSubModelMode();

            return (TIbisSubModelMode)ret;
        }
    }

    /// <summary>
    /// Indexed access into an added sub model list. Each item then gives its mode through
    /// GetSubModelMode.
    /// </summary>
    public static class IIbisAddSubModelListHelper
    {
        public static IIbisAddSubModel GetAddSubModel(this IIbisAddSubModelList ibisaddsubmodellistIntf, int argIndex)
        {
            object tmp = ibisaddsubmodellistIntf.Internal_GetAddSubModel(argIndex);

            return tmp as IIbisAddSubModel;
        }
    }

    /// <summary>
    /// Typ, Min and Max statuses of one ramp line, three independent casts to TIbisNumStatus.
    /// </summary>
    public static class IIbisRampLineHelper
    {
        public static TIbisNumStatus GetTypStatus(this IIbisRampLine ibisramplineIntf)
        {
            int ret = ibisramplineIntf.Internal_GetTypStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetMinStatus(this IIbisRampLine ibisramplineIntf)
        {
            int ret = ibisramplineIntf.Internal_GetMinStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetMaxStatus(this IIbisRampLine ibisramplineIntf)
        {
            int ret = ibisramplineIntf.Internal_GetMaxStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Ramp accessors. GetD_r and GetD_f both return IIbisRampLine, so both are read with the same
    /// IIbisRampLineHelper statuses.
    /// </summary>
    public static class IIbisRampHelper
    {
        public static IIbisRampLine GetD_r(this IIbisRamp ibisrampIntf)
        {
            object tmp = ibisrampIntf.Internal_GetD_r();

            return tmp as IIbisRampLine;
        }

        public static IIbisRampLine GetD_f(this IIbisRamp ibisrampIntf)
        {
            object tmp = ibisrampIntf.Internal_GetD_f();

            return tmp as IIbisRampLine;
        }

        /// <summary>
        /// The load status belongs to the ramp itself, not to either ramp line, and is read
        /// straight from the ramp.
        /// </summary>
        public static TIbisNumStatus GetRloadStatus(this IIbisRamp ibisrampIntf)
        {
            int ret = ibisrampIntf.Internal_GetRloadStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Indexed access into a waveform list. The list is also what GetCompositeCurrent below
    /// returns.
    /// </summary>
    public static class IIbisWaveformListHelper
    {
        public static IIbisWaveform GetWaveform(this IIbisWaveformList ibiswaveformlistIntf, int argIndex)
        {
            object tmp = ibiswaveformlistIntf.Internal_GetWaveform(argIndex);

            return tmp as IIbisWaveform;
        }
    }

    /// <summary>
    /// Waveform accessors. GetCompositeCurrent returns an IIbisWaveformList whose items are again
    /// IIbisWaveform, so the types allow nesting. Code that recurses through it has no depth limit
    /// from this class and stops only where a returned list is null or empty.
    /// </summary>
    public static class IIbisWaveformHelper
    {
        /// <summary>
        /// The time range data comes back as an IIbisRangePList, read with GetRangeP and
        /// GetValueStatus.
        /// </summary>
        public static IIbisRangePList GetTrng(this IIbisWaveform ibiswaveformIntf)
        {
            object tmp = ibiswaveformIntf.Internal_GetTrng();

            return tmp as IIbisRangePList;
        }

        public static IIbisWaveformList GetCompositeCurrent(this IIbisWaveform ibiswaveformIntf)
        {
            object tmp = ibiswaveformIntf.Internal_GetCompositeCurrent();

            return tmp as IIbisWaveformList;
        }

        /// <summary>
        /// The fixture statuses, each read and cast on its own. The V_fixture min and max forms are
        /// separate getters from the plain V_fixture one.
        /// </summary>
        public static TIbisNumStatus GetR_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetR_fixtureStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetV_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetV_fixtureStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetV_fixture_minStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetV_fixture_minStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetV_fixture_maxStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetV_fixture_maxStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetC_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetC_fixtureStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetL_fixtureStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetL_fixtureStatus();

            return (TIbisNumStatus)ret;
        }

        /// <summary>
        /// The dut statuses follow the same pattern as the fixture ones, closing this class.
        /// </summary>
        public static TIbisNumStatus GetR_dutStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetR_dutStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetL_dutStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetL_dutStatus();

            return (TIbisNumStatus)ret;
        }

        public static TIbisNumStatus GetC_dutStatus(this IIbisWaveform ibiswaveformIntf)
        {
            int ret = ibiswaveformIntf.Internal_GetC_dutStatus();

            return (TIbisNumStatus)ret;
        }
    }

    /// <summary>
    /// Indexed access into a DtoA list, reached from IIbisCornerHelper.GetDtoAList.
    /// </summary>
    public static class IIbisDtoAListHelper
    {
        public static IIbisDtoA GetDtoA(this IIbisDtoAList ibisdtoalistIntf, int argIndex)
        {
            object tmp = ibisdtoalistIntf.Internal_GetDtoA(argIndex);

            return tmp as IIbisDtoA;
        }
    }

    /// <summary>
    /// Indexed access into an AtoD list, reached from IIbisCornerHelper.GetAtoDList.
    /// </summary>
    public static class IIbisAtoDListHelper
    {
        public static IIbisAtoD GetAtoD(this IIbisAtoDList ibisatodlistIntf, int argIndex)
        {
            object tmp = ibisatodlistIntf.Internal_GetAtoD(argIndex);

            return tmp as IIbisAtoD;
        }
    }

    /// <summary>
    /// A corner holds two converter lists. Each is narrowed separately, so either can be null while
    /// the other is present.
    /// </summary>
    public static class IIbisCornerHelper
    {
        public static IIbisDtoAList GetDtoAList(this IIbisCorner ibiscornerIntf)
        {
            object tmp = ibiscornerIntf.Internal_GetDtoAList();

            return tmp as IIbisDtoAList;
        }

        public static IIbisAtoDList GetAtoDList(this IIbisCorner ibiscornerIntf)
        {
            object tmp = ibiscornerIntf.Internal_GetAtoDList();

            return tmp as IIbisAtoDList;
        }
    }

    /// <summary>
    /// Indexed access into a port list. It serves all three port list getters of
    /// IIbisExternalModelHelper.
    /// </summary>
    public static class IIbisPortListHelper
    {
        public static IIbisPort GetPort(this IIbisPortList ibisportlistIntf, int argIndex)
        {
            object tmp = ibisportlistIntf.Internal_GetPort(argIndex);

            return tmp as IIbisPort;
        }
    }

    /// <summary>
    /// Indexed access into a port type list, reached from GetPortTypeList.
    /// </summary>
    public static class IIbisPortTypeListHelper
    {
        public static IIbisPortType GetPortType(this IIbisPortTypeList ibisporttypelistIntf, int argIndex)
        {
            object tmp = ibisporttypelistIntf.Internal_GetPortType(argIndex);

            return tmp as IIbisPortType;
        }
    }

    /// <summary>
    /// External model accessors. The Typ, Min and Max getters each return an IIbisCorner. The
    /// digital port, param and port getters all return IIbisPortList, so GetPort indexes any of the
    /// three the same way.
    /// </summary>
    public static class IIbisExternalModelHelper
    {
        public static IIbisCorner GetCornerTyp(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetCornerTyp();

            return tmp as IIbisCorner;
        }

        public static IIbisCorner GetCornerMin(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetCornerMin();

            return tmp as IIbisCorner;
        }

        public static IIbisCorner GetCornerMax(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetCornerMax();

            return tmp as IIbisCorner;
        }

        public static IIbisPortList GetDigitalPortList(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetDigitalPortList();

            return tmp as IIbisPortList;
        }

        public static IIbisPortList GetParamList(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetParamList();

            return tmp as IIbisPortList;
        }

        public static IIbisPortList GetPortList(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetPortList();

            return tmp as IIbisPortList;
        }

        public static IIbisPortTypeList GetPortTypeList(this IIbisExternalModel ibisexternalmodelIntf)
        {
            object tmp = ibisexternalmodelIntf.Internal_GetPortTypeList();

            return tmp as IIbisPortTypeList;
        }
    }

    /// <summary>
    /// Gives the AMI parse tree of one executable, narrowed to IIbisAmiParseTree or null.
    /// </summary>
    public static class IIbisAlgModExecutableHelper
    {
        public static IIbisAmiParseTree GetAmiParseTree(this IIbisAlgModExecutable ibisalgmodexecutableIntf)
        {
            object tmp = ibisalgmodexecutableIntf.Internal_GetAmiParseTree();

            return tmp as IIbisAmiParseTree;
        }
    }

    /// <summary>
    /// Indexed access into the executable list returned by GetAlgModExecutables.
    /// </summary>
    public static class IIbisAlgModExecutableListHelper
    {
        public static IIbisAlgModExecutable GetAlgModExecutable(this IIbisAlgModExecutableList ibisalgmodexecutablelistIntf, int argIndex)
        {
            object tmp = ibisalgmodexecutablelistIntf.Internal_GetAlgModExecutable(argIndex);

            return tmp as IIbisAlgModExecutable;
        }
    }

    /// <summary>
    /// Start of the path algorithmic model, then executable list, then GetAlgModExecutable(i), then
    /// GetAmiParseTree.
    /// </summary>
    public static class IIbisAlgorithmicModelHelper
    {
        public static IIbisAlgModExecutableList GetAlgModExecutables(this IIbisAlgorithmicModel ibisalgorithmicmodelIntf)
        {
            object tmp = ibisalgorithmicmodelIntf.Internal_GetAlgModExecutables();

            return tmp as IIbisAlgModExecutableList;
        }
    }

    /// <summary>
    /// EMI readers that cast the getters' ints to two enums, TIbisModelEmiDomain and
    /// TIbisModelEmiType, without a range check.
    /// </summary>
    public static class IIbisModelEmiHelper
    {
        public static TIbisModelEmiDomain GetDomain(this IIbisModelEmi ibismodelemiIntf)
        {
            int ret = ibismodelemiIntf.Internal_GetDomain();

            return (TIbisModelEmiDomain)ret;
        }

        /// <summary>
        /// Written as emi.GetType(), the call binds to object.GetType and returns a System.Type,
        /// because an instance member wins over an extension method. This conversion is reached
        /// only by calling IIbisModelEmiHelper.GetType(emi) directly.
        /// </summary>
        public static TIbisModelEmiType GetType(this IIbisModelEmi ibismodelemiIntf)
        {
            int ret = ibismodelemiIntf.Internal_GetType();

            return (TIbisModelEmiType)ret;
        }
    }
}
