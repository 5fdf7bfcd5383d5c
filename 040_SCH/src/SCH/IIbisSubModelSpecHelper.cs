namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS sub model spec data</summary>
public static class IIbisSubModelSpecHelper
{
    /// <summary>Calls through to IIbisSubModelSpec::GetVtrigR to return it as an IIbisRange.</summary>
    public static IIbisRange GetVtrigR(this IIbisSubModelSpec ibissubmodelspecIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibissubmodelspecIntf.Internal_GetVtrigR() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSubModelSpec::GetVtrigF to return it as an IIbisRange.</summary>
    public static IIbisRange GetVtrigF(this IIbisSubModelSpec ibissubmodelspecIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibissubmodelspecIntf.Internal_GetVtrigF() as IIbisRange;
    }
    /// <summary>Calls through to IIbisSubModelSpec::GetOffDelay to return it as an IIbisRange.</summary>
    public static IIbisRange GetOffDelay(this IIbisSubModelSpec ibissubmodelspecIntf)
    {
        // The as-cast yields null rather than throwing on a type mismatch.
        return ibissubmodelspecIntf.Internal_GetOffDelay() as IIbisRange;
    }
}
