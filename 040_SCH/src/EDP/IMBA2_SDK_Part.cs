/*
 * Reads one part of an assembly: its int id, its type code, design file and document paths, its
 * placement matrix, its components as Object, and its name.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA2_SDK_Part : IMBA2_SDK_CoreObject
  {
    /// <summary>
    /// This id is the value SetPartTransformByPartId and SetPartTransform_ForPreview expect as
    /// argPartId.
    /// </summary>
    [DispId(521701)]
    int GetPartId();
    [DispId(521702)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetPartType();
    [DispId(521860)]
    string GetDesignFileName();
    [DispId(521704)]
    string GetDocumentPath();
    [DispId(521705)]
    string GetParentDocumentPath();
    /// <summary>
    /// Returns the same IMBAMat4 type that SetPartTransform takes, so a placement read here can be
    /// written to another call.
    /// </summary>
    [DispId(521855)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMBAMat4 Internal_GetTransform();
    [DispId(521859)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetComponents();
    [DispId(528191)]
    string GetName();
  }
}
