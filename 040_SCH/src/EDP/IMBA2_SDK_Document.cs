/*
 * Declares the late-bound scripting surface of an assembly document. It covers adding and removing
 * parts from files, creating and editing mates between two items, converting coordinates between a
 * part's frame and the world, ray picking of faces and mating items, distance measurement, STEP
 * export and view control. The interface is IDispatch-only, so each call is resolved by its
 * DispId: those numbers must keep matching the host object, while method names can change. Parts,
 * faces, components, items and mates travel as plain Object, and casting them is left to the
 * caller.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA2_SDK_Document : IServerDocument
  {
    /// <summary>
    /// The EditorBrowsable(Never) attribute on this and the other Internal_ members only hides them
    /// from IntelliSense; they stay callable.
    /// </summary>
    [DispId(521755)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetDataModel();
    /// <summary>
    /// Each Add...Part call takes a file path and returns the new part as Object, the handle that
    /// RemovePart, SetPartTransform, UpdatePart and the argPart parameters below accept.
    /// </summary>
    [DispId(521800)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddPCBPart(string argFileName);
    [DispId(521801)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddSTEPPart(string argFileName);
    [DispId(521802)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddMBAPart(string argFileName);
    [DispId(521796)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RemovePart(Object argPart);
    [DispId(521936)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetPartTransform(Object argPart, IMBAMat4 argTransform);
    [DispId(521857)]
    void UpdateAllParts();
    [DispId(521858)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UpdatePart(Object argPart);
    /// <summary>
    /// The mate overloads build on each other: AddMate takes only the two items, AddMate2 adds a
    /// type, AddMate3 an orientation, AddMate4 both, and AddMateWithSettings also an
    /// IMBAMateSettings offset and rotation. Type and orientation are passed as int here, although
    /// Internal_CalculateMateSettings reports orientation as TMBAMateOrientation.
    /// </summary>
    [DispId(521798)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddMate(Object argItemA, Object argItemB);
    [DispId(521822)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddMate2(Object argItemA, Object argItemB, int argMateType);
    [DispId(521941)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddMate3(Object argItemA, Object argItemB, int argMateOrientation);
    [DispId(521942)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddMate4(Object argItemA, Object argItemB, int argMateType, int argMateOrientation);
    [DispId(521923)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_AddMateWithSettings(Object argItemA, Object argItemB, int argMateType, int argMateOrientation, IMBAMateSettings argMateSettings);
    /// <summary>
    /// Takes the Object returned by one of the AddMate calls and reports the outcome as bool.
    /// </summary>
    [DispId(521799)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RemoveMate(Object argMate);
    [DispId(521937)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetMateType(Object argMate, int argMateType);
    [DispId(521938)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetMateOrientation(Object argMate, int argMateOrientation);
    [DispId(521939)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetMateSettings(Object argMate, IMBAMateSettings argSettings);
    /// <summary>
    /// Each of the four conversions needs the part whose local frame is meant, and positions and
    /// directions use separate calls.
    /// </summary>
    [DispId(521814)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAVec3 Internal_ConvertLocalToWorldPosition(Object argPart, IMBAVec3 argPosition);
    [DispId(521815)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAVec3 Internal_ConvertLocalToWorldDirection(Object argPart, IMBAVec3 argDirection);
    [DispId(521816)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAVec3 Internal_ConvertWorldToLocalPosition(Object argPart, IMBAVec3 argPosition);
    [DispId(521817)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAVec3 Internal_ConvertWorldToLocalDirection(Object argPart, IMBAVec3 argDirection);
    /// <summary>
    /// The ray searches come in three scopes: the whole document, one part (OfPart) or one
    /// component (OfComponent). A face found this way can be passed to
    /// Internal_FindNearestMatingItemOfFaceByRay, which takes no radius.
    /// </summary>
    [DispId(521818)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindFaceByRay(IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection, double argRayRadius);
    [DispId(521924)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindFaceOfPartByRay(Object argPart, IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection, double argRayRadius);
    [DispId(521925)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindFaceOfComponentByRay(Object argComponent, IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection, double argRayRadius);
    [DispId(521819)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindNearestMatingItemOfFaceByRay(Object argFace, IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection);
    [DispId(521821)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindNearestMatingItemByRay(IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection, double argRayRadius);
    [DispId(521926)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindNearestMatingItemOfPartByRay(Object argPart, IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection, double argRayRadius);
    [DispId(521927)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindNearestMatingItemOfComponentByRay(Object argComponent, IMBAVec3 argRayOrigin, IMBAVec3 argRayDirection, double argRayRadius);
    /// <summary>
    /// Returns offset, rotation and a typed orientation for two items, the same values
    /// AddMateWithSettings and SetMateOrientation accept in other forms.
    /// </summary>
    [DispId(521928)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAMateSettingsWithOrientation Internal_CalculateMateSettings(Object argItemA, Object argItemB);
    [DispId(521929)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    double MeasureDistanceFaceToFace(Object argFaceA, Object argFaceB);
    [DispId(521930)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    double MeasureDistanceComponentToFace(Object argComponent, Object argFace);
    [DispId(521931)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    double MeasureDistanceComponentToComponent(Object argComponentA, Object argComponentB);
    [DispId(521988)]
    string GetSceneData();
    /// <summary>
    /// Unlike SetPartTransform, this takes the int id that IMBA2_SDK_Part.GetPartId returns instead
    /// of the part object.
    /// </summary>
    [DispId(525828)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetPartTransformByPartId(int argPartId, IMBAMat4 argTransform);
    [DispId(528268)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetPartTransform_ForPreview(int argPartId, IMBAMat4 argTransform);
    [DispId(528162)]
    void Export3DStep(string argFileName, string argParams);
    /// <summary>
    /// GetPartCount and Internal_GetPart together walk the document's parts by index.
    /// </summary>
    [DispId(528189)]
    int GetPartCount();
    [DispId(528190)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetPart(int argIndex);
    /// <summary>
    /// The rectangle is given by two X/Y corners, upper-left first, with no Z.
    /// </summary>
    [DispId(532420)]
    void ZoomOnRect(double argXLeftUpper, double argYLeftUpper, double argXLowerRight, double argYLowerRight);
    /// <summary>
    /// Maps a 3D document point to a screen IPoint.
    /// </summary>
    [DispId(532421)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPoint Internal_DocumentToScreen(double argX, double argY, double argZ);
    [DispId(532418)]
    void FitDocument();
    /// <summary>
    /// Returns the document unit as a bare int code.
    /// </summary>
    [DispId(532419)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDocumentUnit();
  }
}
