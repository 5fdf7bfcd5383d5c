/*
 * Typed view of a component Emi record. The domain getter and the three status getters cast raw
 * values to TIbisComponentEmiDomain or TIbisNumStatus. The two list getters cast the returned
 * objects with as and yield null on a type mismatch.
 */
using SCH;

namespace SCH
{
public static class IIbisComponentEmiHelper
{
    public static TIbisComponentEmiDomain GetDomain(this IIbisComponentEmi ibiscomponentemiIntf)
    {
        return (TIbisComponentEmiDomain)ibiscomponentemiIntf.Internal_GetDomain();
    }

    public static IIbisPinEmiList GetPinEmis(this IIbisComponentEmi ibiscomponentemiIntf)
    {
        return ibiscomponentemiIntf.Internal_GetPinEmis() as IIbisPinEmiList;
    }

    public static IIbisPinEmiDomainList GetPinEmiDomains(this IIbisComponentEmi ibiscomponentemiIntf)
    {
        return ibiscomponentemiIntf.Internal_GetPinEmiDomains() as IIbisPinEmiDomainList;
    }

    /// <summary>
    /// Cpd, CHeatsinkGnd and CHeatsinkFloat each get a status getter here, and none of these
    /// getters returns the underlying value itself.
    /// </summary>
    public static TIbisNumStatus GetCpdStatus(this IIbisComponentEmi ibiscomponentemiIntf)
    {
        return (TIbisNumStatus)ibiscomponentemiIntf.Internal_GetCpdStatus();
    }

    public static TIbisNumStatus GetCHeatsinkGndStatus(this IIbisComponentEmi ibiscomponentemiIntf)
    {
        return (TIbisNumStatus)ibiscomponentemiIntf.Internal_GetCHeatsinkGndStatus();
    }

    public static TIbisNumStatus GetCHeatsinkFloatStatus(this IIbisComponentEmi ibiscomponentemiIntf)
    {
        return (TIbisNumStatus)ibiscomponentemiIntf.Internal_GetCHeatsinkFloatStatus();
    }


}
}
