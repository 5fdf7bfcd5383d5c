namespace SCH;

/// <summary>Helper class to provide read-only properties for IBIS model EMI data</summary>
public static class IIbisModelEmiHelper
{
    /// <summary>Calls through to IIbisModelEmi::GetDomain to return it as an TIbisModelEmiDomain.</summary>
    public static TIbisModelEmiDomain GetDomain(this IIbisModelEmi ibismodelemiIntf)
    {
        // The enum cast does not validate the value.
        return (TIbisModelEmiDomain)ibismodelemiIntf.Internal_GetDomain();
    }
    /// <summary>Calls through to IIbisModelEmi::GetType to return it as an TIbisModelEmiType.</summary>
    public static TIbisModelEmiType GetType(this IIbisModelEmi ibismodelemiIntf)
    {
        // Instance-call syntax binds to object.GetType(), so this helper runs only when called
        // statically. The enum cast is not validated.
        return (TIbisModelEmiType)ibismodelemiIntf.Internal_GetType();
    }
}
