/*
 * Holds a list of ICMP_Point values. It is accessed by index and count, filled either with an
 * existing point or with raw X and Y coordinates, and supports delete and clear.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PointList
  {
    /// <summary>
    /// Unlike most lists here, elements are typed as ICMP_Point, so no cast is needed.
    /// </summary>
    [DispId(526922)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICMP_Point Internal_Get(int argIndex);
    [DispId(526891)] int GetCount();
    [DispId(526991)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(ICMP_Point argPoint);
    /// <summary>
    /// Lets a caller add coordinates without first obtaining an ICMP_Point instance.
    /// </summary>
    [DispId(527084)] void AddXY(double argX, double argY);
    [DispId(527004)] void Delete(int argIndex);
    [DispId(526988)] void ClearAll();
  }
}
