/*
 * Exposes the curve's entries as a typed IIbisRangePList, or null if the object has another type.
 */
using SCH;

namespace SCH
{
public static class IIbisCurveHelper
{
    public static IIbisRangePList GetRangePList(this IIbisCurve ibiscurveIntf)
    {
        return ibiscurveIntf.Internal_GetRangePList() as IIbisRangePList;
    }


}
}
