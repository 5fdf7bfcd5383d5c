/*
 * Exposes an IGeometryBrushInfo's brush type as a TGeometryBrushType by casting the interface's
 * integer, with no range check.
 */
using DXP;

namespace SCH
{
    public static class IGeometryBrushInfoHelper
    {
        public static TGeometryBrushType GetBrushType(this IGeometryBrushInfo geometrybrushinfoIntf)
        {
            return (TGeometryBrushType) geometrybrushinfoIntf.Internal_GetBrushType();
        }

    }
}
