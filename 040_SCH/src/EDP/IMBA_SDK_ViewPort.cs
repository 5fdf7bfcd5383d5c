/*
 * Manages viewports derived from a part. A viewport is created from the original part's UID, and
 * every later operation (remove, visibility, rotation, colour, position, full transform) names its
 * target by a viewport UID string. Each operation returns an int whose meaning this interface does
 * not define, and the DispIds run contiguously from 520682 to 520688.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_ViewPort
{
    /// <summary>
    /// Returns the new viewport as object, not as a UID string, while every other member here
    /// expects a viewport UID.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520682)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_CreatePartViewPort2(string argOrgPartUID);

    [global::System.Runtime.InteropServices.DispId(520683)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_RemovePartViewPort2(string argViewPortUID);

    [global::System.Runtime.InteropServices.DispId(520684)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_ViewPortOp_SetVisible(string argViewPortUID, bool argVisible);

    [global::System.Runtime.InteropServices.DispId(520685)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_ViewPortOp_Rotate(string argViewPortUID, IMBA_SDK_Vec3 argVector, float argValue);

    /// <summary>
    /// The colour is a single uint, and its channel layout is not given here.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520686)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_ViewPortOp_SetColor(string argViewPortUID, uint argColor);

    [global::System.Runtime.InteropServices.DispId(520687)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_ViewPortOp_SetPosition(string argViewPortUID, IMBA_SDK_Vec3 argVector);

    [global::System.Runtime.InteropServices.DispId(520688)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_ViewPortOp_SetTransform(string argViewPortUID, IMBA_SDK_Mat4 argMatrix);
}
