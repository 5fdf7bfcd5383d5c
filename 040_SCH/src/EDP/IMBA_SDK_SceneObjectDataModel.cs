/*
 * Describes a node in the SDK scene tree as a late-bound IDispatch contract. It exposes a parent
 * link, an indexed child list that AddChild2 extends and IndexOf2 searches, a transform matrix, a
 * pivot point, a visibility flag and a conversion to the part-item view. Object-typed members
 * carry other scene objects untyped, so callers cast the results. The DispIds run from 520571 to
 * 520584 in declaration order, one per member, and dispatch goes by these numbers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_SceneObjectDataModel : IMBA_SDK_CoreObjectDataModel
{
    [global::System.Runtime.InteropServices.DispId(520571)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetParent2();

    [global::System.Runtime.InteropServices.DispId(520572)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    IMBA_SDK_Mat4 Internal_GetTransform2();

    [global::System.Runtime.InteropServices.DispId(520573)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    IMBA_SDK_Vec3 Internal_GetPivotPoint2();

    [global::System.Runtime.InteropServices.DispId(520574)]
    bool GetVisible();

    [global::System.Runtime.InteropServices.DispId(520575)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void SetParent2(object argValue);

    [global::System.Runtime.InteropServices.DispId(520576)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void SetTransform2(IMBA_SDK_Mat4 argValue);

    [global::System.Runtime.InteropServices.DispId(520577)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void SetPivotPoint2(IMBA_SDK_Vec3 argValue);

    [global::System.Runtime.InteropServices.DispId(520578)]
    void SetVisible(bool argValue);

    /// <summary>
    /// This is a second matrix getter beside Internal_GetTransform2. Only that one has a setter,
    /// SetTransform2, so this matrix cannot be written through this interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520579)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    IMBA_SDK_Mat4 Internal_GetAbsTransform2();

    [global::System.Runtime.InteropServices.DispId(520580)]
    int GetChildCount();

    /// <summary>
    /// Index-based child access is paired with GetChildCount. No index base or bounds rule is fixed
    /// on this side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520581)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetChild2(int argIndex);

    /// <summary>
    /// AddChild2 and IndexOf2 both take the child as object and return an int. This interface does
    /// not define what that int means.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520582)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int AddChild2(object argChild);

    [global::System.Runtime.InteropServices.DispId(520583)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int IndexOf2(object argChild);

    [global::System.Runtime.InteropServices.DispId(520584)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_AsPartItemDataModel2();
}
