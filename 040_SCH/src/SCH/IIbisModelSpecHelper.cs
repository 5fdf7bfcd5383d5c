/*
 * Typed getters for every range value in a model spec. Each method calls the Internal_ member of
 * the same name and casts the returned object with as, so it yields either an IIbisRange or null.
 * None of them caches, checks or converts the value. The typical, minimum and maximum statuses of
 * a returned range can then be read through GetTypStatus, GetMinStatus and GetMaxStatus from
 * IIbisRangeHelper.
 */
using SCH;

namespace SCH
{
public static class IIbisModelSpecHelper
{
    /// <summary>
    /// Vinh and Vinl come first, followed by a P and an M variant of each. All four getters have
    /// the same shape, so adding a field means adding a matching Internal_ call and as cast in the
    /// same way.
    /// </summary>
    public static IIbisRange GetVinh(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVinh() as IIbisRange;
    }

    public static IIbisRange GetVinl(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVinl() as IIbisRange;
    }

    public static IIbisRange GetVinhP(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVinhP() as IIbisRange;
    }

    public static IIbisRange GetVinhM(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVinhM() as IIbisRange;
    }

    public static IIbisRange GetVinlP(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVinlP() as IIbisRange;
    }

    public static IIbisRange GetVinlM(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVinlM() as IIbisRange;
    }

    /// <summary>
    /// Overshoot values: SOshoot has L and H forms, and DOshoot has L, H and T forms. Each one is
    /// returned as its own range.
    /// </summary>
    public static IIbisRange GetSOshootL(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetSOshootL() as IIbisRange;
    }

    public static IIbisRange GetSOshootH(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetSOshootH() as IIbisRange;
    }

    public static IIbisRange GetDOshootL(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootL() as IIbisRange;
    }

    public static IIbisRange GetDOshootH(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootH() as IIbisRange;
    }

    public static IIbisRange GetDOshootT(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootT() as IIbisRange;
    }

    /// <summary>
    /// Pulse values in H, L and T forms, mirroring the DOshoot trio above.
    /// </summary>
    public static IIbisRange GetPulseH(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetPulseH() as IIbisRange;
    }

    public static IIbisRange GetPulseL(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetPulseL() as IIbisRange;
    }

    public static IIbisRange GetPulseT(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetPulseT() as IIbisRange;
    }

    /// <summary>
    /// Vmeas, Vref, Cref and Rref here are the single-value forms. The Rising and Falling getters
    /// further down fetch separate ranges and are not derived from these.
    /// </summary>
    public static IIbisRange GetVmeas(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVmeas() as IIbisRange;
    }

    public static IIbisRange GetVref(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVref() as IIbisRange;
    }

    public static IIbisRange GetCref(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetCref() as IIbisRange;
    }

    public static IIbisRange GetRref(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetRref() as IIbisRange;
    }

    /// <summary>
    /// The _diff getters keep the underscore of their Internal_ counterparts and return their own
    /// ranges, separate from Rref and Cref above.
    /// </summary>
    public static IIbisRange GetRref_diff(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetRref_diff() as IIbisRange;
    }

    public static IIbisRange GetCref_diff(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetCref_diff() as IIbisRange;
    }

    /// <summary>
    /// Rising and Falling pairs for Vref, Cref, Rref and Vmeas, each fetched independently through
    /// its own Internal_ call.
    /// </summary>
    public static IIbisRange GetVrefRising(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVrefRising() as IIbisRange;
    }

    public static IIbisRange GetVrefFalling(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVrefFalling() as IIbisRange;
    }

    public static IIbisRange GetCrefRising(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetCrefRising() as IIbisRange;
    }

    public static IIbisRange GetCrefFalling(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetCrefFalling() as IIbisRange;
    }

    public static IIbisRange GetRrefRising(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetRrefRising() as IIbisRange;
    }

    public static IIbisRange GetRrefFalling(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetRrefFalling() as IIbisRange;
    }

    public static IIbisRange GetVmeasRising(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVmeasRising() as IIbisRange;
    }

    public static IIbisRange GetVmeasFalling(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetVmeasFalling() as IIbisRange;
    }

    /// <summary>
    /// Amplitude and area forms of DOshoot, split into H and L. These are distinct from the DOshoot
    /// L, H and T ranges above.
    /// </summary>
    public static IIbisRange GetDOshootAmpH(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootAmpH() as IIbisRange;
    }

    public static IIbisRange GetDOshootAmpL(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootAmpL() as IIbisRange;
    }

    public static IIbisRange GetDOshootAreaH(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootAreaH() as IIbisRange;
    }

    public static IIbisRange GetDOshootAreaL(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetDOshootAreaL() as IIbisRange;
    }

    /// <summary>
    /// The three Weak getters close the spec: R, V and I. Each returns null when the underlying
    /// object is not an IIbisRange.
    /// </summary>
    public static IIbisRange GetWeakR(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetWeakR() as IIbisRange;
    }

    public static IIbisRange GetWeakV(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetWeakV() as IIbisRange;
    }

    public static IIbisRange GetWeakI(this IIbisModelSpec ibismodelspecIntf)
    {
        return ibismodelspecIntf.Internal_GetWeakI() as IIbisRange;
    }


}
}
