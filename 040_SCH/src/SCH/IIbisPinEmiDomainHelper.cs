/*
 * Casts the domain's raw value status to the TIbisNumStatus enum.
 */
using SCH;

namespace SCH
{
public static class IIbisPinEmiDomainHelper
{
    public static TIbisNumStatus GetValueStatus(this IIbisPinEmiDomain ibispinemidomainIntf)
    {
        return (TIbisNumStatus)ibispinemidomainIntf.Internal_GetValueStatus();
    }


}
}
