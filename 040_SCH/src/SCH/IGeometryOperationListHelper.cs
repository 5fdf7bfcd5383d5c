/*
 * Fetches the operation at an index as IGeometryOperation. The index is not checked here, and a
 * result of another type becomes null.
 */
using DXP;

namespace SCH
{
    public static class IGeometryOperationListHelper
    {
        public static IGeometryOperation GetItem(this IGeometryOperationList geometryoperationlistIntf, int argIndex)
        {
            return geometryoperationlistIntf.Internal_GetItem(argIndex) as IGeometryOperation;
        }

    }
}
