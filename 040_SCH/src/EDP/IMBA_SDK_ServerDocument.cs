/*
 * Exposes a document's identity as a string unique ID and an int document ID, each with a setter.
 * It also gives untyped access to the document's data model and controller and a call to
 * invalidate the data model. The int ID has the same type that
 * IMBA_SDK_ServerModule.Internal_GetAssemblyByDocumentId2 takes.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_ServerDocument
{
    [global::System.Runtime.InteropServices.DispId(520633)]
    string GetState_UniqueID();

    [global::System.Runtime.InteropServices.DispId(520634)]
    int GetState_DocumentID();

    [global::System.Runtime.InteropServices.DispId(520635)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_DataModel2();

    /// <summary>
    /// DispId 520669 lies apart from the 520633–520638 run of the other members. Dispatch uses this
    /// number, not the declaration order.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520669)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_Controller2();

    [global::System.Runtime.InteropServices.DispId(520636)]
    void SetState_UniqueID(string argValue);

    [global::System.Runtime.InteropServices.DispId(520637)]
    void SetState_DocumentID(int argValue);

    [global::System.Runtime.InteropServices.DispId(520638)]
    void InvalidateDataModel();
}
