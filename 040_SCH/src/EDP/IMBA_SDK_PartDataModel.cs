/*
 * Declares the late-bound COM contract for a part in the SDK scene model: string metadata (title,
 * document path, file format) with matching setters, a raw int part type, and an indexed list of
 * items that AttachItem2 extends. The interface is IDispatch-only, so each call is routed by its
 * DispId. The numbers, not member order or names, decide which member of the implementing object
 * runs.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_PartDataModel : IMBA_SDK_SceneObjectDataModel, IMBA_SDK_CoreObjectDataModel
{
    [global::System.Runtime.InteropServices.DispId(520560)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_GetPartType();

    [global::System.Runtime.InteropServices.DispId(520561)]
    string GetTitle();

    [global::System.Runtime.InteropServices.DispId(520562)]
    string GetDocumentPath();

    [global::System.Runtime.InteropServices.DispId(520563)]
    string GetFileFormat();

    [global::System.Runtime.InteropServices.DispId(520564)]
    int GetItemCount();

    /// <summary>
    /// Items come back typed as object, so the caller casts them. GetItemCount supplies the count,
    /// and this interface fixes no index base or bounds rule.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520565)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetItem2(int argIndex);

    /// <summary>
    /// Its DispId lies outside the 520560–520570 run of its neighbours. Dispatch goes by the
    /// attribute, so its position in the declaration is irrelevant.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520651)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetECOProperties2();

    [global::System.Runtime.InteropServices.DispId(520566)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void SetPartType(int argValue);

    [global::System.Runtime.InteropServices.DispId(520567)]
    void SetTitle(string argValue);

    [global::System.Runtime.InteropServices.DispId(520568)]
    void SetDocumentPath(string argValue);

    [global::System.Runtime.InteropServices.DispId(520569)]
    void SetFileFormat(string argValue);

    [global::System.Runtime.InteropServices.DispId(520570)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void AttachItem2(object argItem);
}
