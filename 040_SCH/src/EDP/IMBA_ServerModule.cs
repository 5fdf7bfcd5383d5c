/*
 * Extends DXP's IServerModule with assembly loading and lookup by path or document ID, creation of
 * a data-model factory, and wrapping of a data model in a document, all returned as object. It
 * mirrors IMBA_SDK_ServerModule under different DispIds, and only this version offers
 * Internal_CreateDataModelFactory.
 */
using DXP;

namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_ServerModule : IServerModule
{
    [global::System.Runtime.InteropServices.DispId(525721)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_LoadAssemblyByPath(string argFullPath);

    [global::System.Runtime.InteropServices.DispId(525722)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetAssemblyByPath(string argFullPath);

    [global::System.Runtime.InteropServices.DispId(525732)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetAssemblyByDocumentId(int argDocumentID);

    /// <summary>
    /// DispId 525746 falls out of declaration order among its neighbours. Only the attribute value
    /// matters for dispatch.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(525746)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateDataModelFactory();

    [global::System.Runtime.InteropServices.DispId(525723)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateDocumentFromDataModel(object argDataModel);
}
