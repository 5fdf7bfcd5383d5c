/*
 * Returns the line set at an index as IGeometryOperationLines, or null when the object is of
 * another type.
 */
using DXP;

namespace SCH
{
    public static class IGeometryOperationPolygonsHelper
    {
        public static IGeometryOperationLines GetLines(this IGeometryOperationPolygons geometryoperationpolygonsIntf, int argIndex)
        {
            return geometryoperationpolygonsIntf.Internal_GetLines(argIndex) as IGeometryOperationLines;
        }

    }
}
