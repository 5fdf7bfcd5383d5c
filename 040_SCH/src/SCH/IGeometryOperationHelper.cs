/*
 * Typed accessors for a single geometry operation. Its type is the interface's integer cast to
 * TGeometryOperationType. Its brush and pen are cast with as and become null when the underlying
 * object is of another type.
 */
using DXP;

namespace SCH
{
    public static class IGeometryOperationHelper
    {
        public static TGeometryOperationType GetOperationType(this IGeometryOperation geometryoperationIntf)
        {
            return (TGeometryOperationType) geometryoperationIntf.Internal_GetOperationType();
        }

        public static IGeometryBrushInfo GetBrush(this IGeometryOperation geometryoperationIntf)
        {
            return geometryoperationIntf.Internal_GetBrush() as IGeometryBrushInfo;
        }

        public static IGeometryPenInfo GetPen(this IGeometryOperation geometryoperationIntf)
        {
            return geometryoperationIntf.Internal_GetPen() as IGeometryPenInfo;
        }

    }
}
