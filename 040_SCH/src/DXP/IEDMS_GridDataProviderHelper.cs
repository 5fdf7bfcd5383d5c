/*
 * Typed wrappers for a grid data provider. Getters cast the Internal_ results to
 * IEDMS_DictionaryWideString with as, while the setters, DoExport and LoadAndProcessData widen
 * their typed argument to object before forwarding. The object-typed locals keep each forwarded
 * call from binding back to the extension of the same name.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_GridDataProviderHelper
{
    /// <summary>
    /// A null result can mean a null return or a non-dictionary object; the cast does not tell them
    /// apart.
    /// </summary>
    public static IEDMS_DictionaryWideString GetColumns(this IEDMS_GridDataProvider edms_griddataproviderIntf)
    {
        return edms_griddataproviderIntf.Internal_GetColumns() as IEDMS_DictionaryWideString;
    }

    public static void SetColumns(this IEDMS_GridDataProvider edms_griddataproviderIntf, IEDMS_DictionaryWideString argValue)
    {
        object
            inArgValue = argValue;
        edms_griddataproviderIntf.SetColumns(inArgValue);
    }

    public static void DoExport(this IEDMS_GridDataProvider edms_griddataproviderIntf, IEDMS_WideStringsList argDataSource)
    {
        object
            inArgDataSource = argDataSource;
        edms_griddataproviderIntf.DoExport(inArgDataSource);
    }

    /// <summary>
    /// Takes the exporter as IEDMS_GridDataExporter but forwards it only as object, so the
    /// interface receives the same reference untyped and its bool comes back unchanged.
    /// </summary>
    public static bool LoadAndProcessData(this IEDMS_GridDataProvider edms_griddataproviderIntf, IEDMS_GridDataExporter argDataProcessor)
    {
        object
            inArgDataProcessor = argDataProcessor;
        return edms_griddataproviderIntf.LoadAndProcessData(inArgDataProcessor);
    }

    public static IEDMS_DictionaryWideString GetParameters(this IEDMS_GridDataProvider edms_griddataproviderIntf)
    {
        return edms_griddataproviderIntf.Internal_GetParameters() as IEDMS_DictionaryWideString;
    }

    public static void SetParameters(this IEDMS_GridDataProvider edms_griddataproviderIntf, IEDMS_DictionaryWideString argValue)
    {
        object
            inArgValue = argValue;
        edms_griddataproviderIntf.SetParameters(inArgValue);
    }
}
}
