/*
 * Indexed access to PinEmi domains, casting the stored object to IIbisPinEmiDomain or returning
 * null.
 */
using SCH;

namespace SCH
{
public static class IIbisPinEmiDomainListHelper
{
    public static IIbisPinEmiDomain GetPinEmiDomain(this IIbisPinEmiDomainList ibispinemidomainlistIntf, System.Int32 argIndex)
    {
        return ibispinemidomainlistIntf.Internal_GetPinEmiDomain(argIndex) as IIbisPinEmiDomain;
    }


}
}
