/*
 * Non-SDK counterpart of the scene-object contract: a parent link, visibility, and an indexed
 * child list with add and search. It lacks the transform, pivot and part-item members of
 * IMBA_SDK_SceneObjectDataModel. Its DispIds (520393–520401) differ from the SDK version's, so
 * members with the same names do not dispatch to the same members of the implementing object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SceneObjectDataModel : IMBA_CoreObjectDataModel
{
    [global::System.Runtime.InteropServices.DispId(520393)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetParent();

    [global::System.Runtime.InteropServices.DispId(520394)]
    bool GetVisible();

    [global::System.Runtime.InteropServices.DispId(520395)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void SetParent(object argValue);

    [global::System.Runtime.InteropServices.DispId(520396)]
    void SetVisible(bool argValue);

    [global::System.Runtime.InteropServices.DispId(520397)]
    int GetChildCount();

    [global::System.Runtime.InteropServices.DispId(520398)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetChild(int argIndex);

    /// <summary>
    /// AddChild and IndexOf take the child as object and return int. DispId 520399 is unused
    /// between Internal_GetChild and AddChild.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520400)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int AddChild(object argChild);

    [global::System.Runtime.InteropServices.DispId(520401)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int IndexOf(object argChild);
}
