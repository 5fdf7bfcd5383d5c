/*
 * Provides module-level entry points for the SDK model: load or look up an assembly by full file
 * path, look one up by an int document ID, and wrap a data model in a new document. All four
 * return object, so the concrete type is decided by the implementing object and callers must cast.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_ServerModule
{
    /// <summary>
    /// The load and get variants take the same full-path string and differ only in name and DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520639)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_LoadAssemblyByPath2(string argFullPath);

    [global::System.Runtime.InteropServices.DispId(520640)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetAssemblyByPath2(string argFullPath);

    [global::System.Runtime.InteropServices.DispId(520641)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetAssemblyByDocumentId2(int argDocumentID);

    [global::System.Runtime.InteropServices.DispId(520642)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreateDocumentFromDataModel2(object argDataModel);
}
