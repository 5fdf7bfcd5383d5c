/*
 * Read-only point exposing X and Y as doubles.
 */
using System.Runtime.InteropServices;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_Point
  {
    [DispId(527025)] double GetX();
    [DispId(527037)] double GetY();
  }
}
