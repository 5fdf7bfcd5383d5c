/*
 * Returns the exported geometry as an IGeometryOperationList, or null when the exporter's result
 * is not one.
 */
using DXP;

namespace SCH
{
    public static class IGeometryExporterHelper
    {
        public static IGeometryOperationList ExportGeometry(this IGeometryExporter geometryexporterIntf)
        {
            return geometryexporterIntf.Internal_ExportGeometry() as IGeometryOperationList;
        }

    }
}
