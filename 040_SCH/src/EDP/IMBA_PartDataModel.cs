/*
 * Data model of one part. It holds its title, its document, parent-document and source-project
 * paths, a string part id, the placement matrix stored as individual components, a unit code, the
 * source unique id, offset and origin values, board heights and thicknesses, and STEP export. Note
 * that the part id is a string here but an int in IMBA2_SDK_Part.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_PartDataModel : IMBA_CoreObjectDataModel
  {
    [DispId(520462)]
    string GetDocumentPath();
    [DispId(520461)]
    string GetTitle();
    [DispId(520471)]
    void SetDocumentPath(string argValue);
    [DispId(520470)]
    void SetTitle(string argValue);
    [DispId(520460)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetPartType();
    [DispId(525650)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetComponents();
    [DispId(525662)]
    string GetPartId();
    [DispId(525619)]
    string GetParentDocumentPath();
    [DispId(525660)]
    void SetParentDocumentPath(string argValue);
    [DispId(525631)]
    string GetSourceProjectFileName();
    [DispId(525657)]
    void SetSourceProjectFileName(string argValue);
    /// <summary>
    /// The placement is read and written one entry at a time by int index, not as an IMBAMat4
    /// object.
    /// </summary>
    [DispId(525813)]
    double GetTransformComponent(int argIndex);
    [DispId(525812)]
    void SetTransformComponent(int argIndex, double argValue);
    [DispId(525826)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetUnit();
    [DispId(525854)]
    string GetSourceUniqueID();
    /// <summary>
    /// Offsets, origins and thicknesses are ints, while the board Z top and bottom are doubles.
    /// </summary>
    [DispId(525859)]
    int GetOriginalOffsetX();
    [DispId(525860)]
    int GetOriginalOffsetY();
    [DispId(528237)]
    int GetMcadOriginX();
    [DispId(528236)]
    int GetMcadOriginY();
    [DispId(525874)]
    double GetBoardZTop();
    [DispId(525875)]
    double GetBoardZBottom();
    [DispId(525876)]
    int GetBoardThickness();
    [DispId(525877)]
    int GetBoardComponentThickness();
    /// <summary>
    /// Writes the part as a STEP file to argFullPath.
    /// </summary>
    [DispId(525862)]
    void SaveStepToFile(string argFullPath);
  }
}
