/*
 * Turns a pen's line-join and dash-style integers into TPenLineJoin and TPenDashStyle by plain
 * casts, so an integer with no named member survives as an unnamed enum value.
 */
using DXP;

namespace SCH
{
    public static class IGeometryPenInfoHelper
    {
        public static TPenLineJoin GetLineJoin(this IGeometryPenInfo geometrypeninfoIntf)
        {
            return (TPenLineJoin) geometrypeninfoIntf.Internal_GetLineJoin();
        }

        public static TPenDashStyle GetDashStyle(this IGeometryPenInfo geometrypeninfoIntf)
        {
            return (TPenDashStyle) geometrypeninfoIntf.Internal_GetDashStyle();
        }

    }
}
