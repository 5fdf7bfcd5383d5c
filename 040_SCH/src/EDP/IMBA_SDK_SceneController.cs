/*
 * Edits scene objects addressed by string IDs rather than by object references. It sets transforms
 * and positions in world space or against a second reference object, rotates about a world axis,
 * deletes parts, and manages per-part string parameters. The transform, rotation and deletion
 * calls return an int whose meaning this interface leaves open.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_SceneController
{
    [global::System.Runtime.InteropServices.DispId(520661)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_SetWorldTransform2(string argObjectID, IMBA_SDK_Mat4 argNewWorldTransform);

    /// <summary>
    /// The relative variants take two IDs: the object being changed and the reference object its
    /// new matrix or position is given against.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520662)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_SetRelativeTransform2(string argObjectID, string argReferenceObjectID, IMBA_SDK_Mat4 argNewChildTransform);

    [global::System.Runtime.InteropServices.DispId(520663)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_SetWorldPosition2(string argObjectID, IMBA_SDK_Vec3 argNewWorldPosition);

    [global::System.Runtime.InteropServices.DispId(520664)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_SetRelativePosition2(string argObjectID, string argReferenceObjectID, IMBA_SDK_Vec3 argNewChildPosition);

    [global::System.Runtime.InteropServices.DispId(520665)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_Rotate2(string argObjectID, IMBA_SDK_Vec3 argWorldRotationAxis, float argAngle);

    [global::System.Runtime.InteropServices.DispId(520670)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DeletePart2(string argUID);

    /// <summary>
    /// Set, get and remove form a trio over the same key of part UID plus name. Every value crosses
    /// as a string, so numbers must be formatted and parsed by the caller.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(520689)]
    void PartSetParameter(string argUID, string argName, string argValue);

    [global::System.Runtime.InteropServices.DispId(520690)]
    string PartGetParameter(string argUID, string argName, string argDefValue);

    [global::System.Runtime.InteropServices.DispId(520691)]
    void PartRemoveParameter(string argUID, string argName);
}
