/*
 * Declares a dispatch interface for a BOM manager: hidden accessors return options and schema as
 * untyped objects, Update and UpdateSchema take a deferred-update flag, and supplier data can be
 * refreshed on its own. Available currencies and allowed suppliers each come back as one string.
 * ExportSchemaEncoding is a hidden form of ExportSchema with an added int encoding.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBomManager
{
    [DispId(515008)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOptions();

    [DispId(515009)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSchema();

    [DispId(515011)]
    void Update(bool argDeferredUpdate, bool argUpdateSupplierData);

    [DispId(515012)]
    void ExportSchema(string argExporterName, string argFileName);

    [DispId(515392)]
    void UpdateSchema(bool argDeferredUpdate);

    [DispId(520270)]
    void UpdateSupplierData();

    [DispId(520271)]
    string GetAvailableCurrencies();

    [DispId(520272)]
    string GetAllowedSuppliers();

    [DispId(523800)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ExportSchemaEncoding(string argExporterName, string argFileName, int argEncoding);
}
