/*
 * Status getters for a pin's Res, Ind and Cap values. Each casts the raw result of its Internal_
 * member to TIbisNumStatus.
 */
using SCH;

namespace SCH
{
public static class IIbisPinHelper
{
    public static TIbisNumStatus GetResStatus(this IIbisPin ibispinIntf)
    {
        return (TIbisNumStatus)ibispinIntf.Internal_GetResStatus();
    }

    public static TIbisNumStatus GetIndStatus(this IIbisPin ibispinIntf)
    {
        return (TIbisNumStatus)ibispinIntf.Internal_GetIndStatus();
    }

    public static TIbisNumStatus GetCapStatus(this IIbisPin ibispinIntf)
    {
        return (TIbisNumStatus)ibispinIntf.Internal_GetCapStatus();
    }


}
}
