/*
 * Declares a late-bound list of objects with the same shape as the difference list: indexed get
 * and delete, count, add and clear. Elements are typed object, and each member binds through its
 * DispId.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ObjectList
  {
    [DispId(526781)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);
    [DispId(526779)] int GetCount();
    [DispId(526783)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argObj);
    [DispId(526782)] void Delete(int argIndex);
    [DispId(526780)] void ClearAll();
  }
}
