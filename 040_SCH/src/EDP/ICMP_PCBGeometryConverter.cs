/*
 * Converts between PCB objects and geometry objects through late-bound calls. Getters take an
 * outline, contour, polygon, geometric polygon, region, arc or outline-derived split and bending
 * lines, and return a geometry as an untyped object. Setters write a geometry back onto the object
 * and return nothing. Two converters switch a contour between curved and line forms. Every
 * argument is object, so type mismatches surface only at run time inside the server.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBGeometryConverter
  {
    /// <summary>
    /// Pairs with ConvertToLineContour to move a contour between its two forms.
    /// </summary>
    [DispId(528012)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ConvertToCurvedContour(object argContour);
    [DispId(528011)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ConvertToLineContour(object argContour);
    /// <summary>
    /// The split-lines and bending-lines getters also take the board outline object as their input.
    /// </summary>
    [DispId(528016)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBBoardOutlineGeometry(
      object argPCBBoardOutline);
    [DispId(528009)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBContourGeometry(object argPCBContour);
    [DispId(528007)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBPolygonGeometry(object argPCBPolygon);
    [DispId(528142)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBGeometricPolygonGeometry(
      object argPCBGeometricPolygon);
    [DispId(528005)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBRegionGeometry(object argPCBRegion);
    [DispId(528018)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBSplitLinesGeometry(object argPCBBoardOutline);
    [DispId(528015)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBBendingLinesGeometry(
      object argPCBBoardOutline);
    /// <summary>
    /// The setters are visible in IntelliSense, unlike the hidden getters, and take the target
    /// object first and the geometry second.
    /// </summary>
    [DispId(528010)]
    void SetPCBBoardOutlineGeometry(object argPCBBoardOutline,
      object argGeometry);
    [DispId(528008)]
    void SetPCBContourGeometry(object argPCBContour,
      object argGeometry);
    /// <summary>
    /// A region has three setters, one per input geometry form: curved contour, curved poly and
    /// poly. The caller must pick the one that matches the geometry it holds.
    /// </summary>
    [DispId(528006)]
    void SetPCBRegionGeometryFromCurvedContour(object argPCBRegion,
      object argGeometry);
    [DispId(528013)]
    void SetPCBRegionGeometryFromCurvedPoly(object argPCBRegion,
      object argGeometry);
    [DispId(528017)]
    void SetPCBRegionGeometryFromPoly(object argPCBRegion,
      object argGeometry);
    [DispId(528014)]
    void SetPCBPolygonGeometry(object argPCBPolygon,
      object argGeometry);
    [DispId(528150)]
    void SetPCBGeometricPolygonGeometry(object argPCBGeometricPolygon,
      object argGeometry);
    /// <summary>
    /// Arc support follows the same get-and-set pairing as the other shapes, with the getter
    /// hidden.
    /// </summary>
    [DispId(530060)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPCBArcGeometry(object argPCBArc);
    [DispId(530059)]
    void SetPCBArcGeometry(object argPCBArc, object argGeometry);
  }
}
