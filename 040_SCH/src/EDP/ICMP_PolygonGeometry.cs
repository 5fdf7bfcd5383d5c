/*
 * Treats a polygon geometry as a list of contours with indexed get, count, add, create, delete and
 * clear, on top of the geometry, PCB-object and object contracts.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PolygonGeometry : ICMP_Geometry, ICMP_PCBObject,
    ICMP_Object
  {
    [DispId(526933)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetContour(int argIndex);
    [DispId(526983)] int GetContourCount();
    [DispId(526923)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddContour(object argContour);
    /// <summary>
    /// Takes no argument and returns an object, whereas AddContour takes an existing contour and
    /// returns nothing.
    /// </summary>
    [DispId(526964)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddNewContour();
    [DispId(527017)] void DeleteContour(int argIndex);
    [DispId(526893)] void ClearAll();
  }
}
