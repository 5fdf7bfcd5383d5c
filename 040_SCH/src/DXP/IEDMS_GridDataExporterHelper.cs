/*
 * Lets a grid exporter take an IInterfaceList by widening it to object for the forwarded
 * ExportData call.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_GridDataExporterHelper
{
    public static void ExportData(this IEDMS_GridDataExporter edms_griddataexporterIntf, IInterfaceList argDataSource)
    {
        object
            inArgDataSource = argDataSource;
        edms_griddataexporterIntf.ExportData(inArgDataSource);
    }
}
}
