/*
 * Declares a primitive list with indexed get, count, add, delete and clear. It also offers an
 * expanded-list accessor whose result is an untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PrimitiveList
  {
    [DispId(526890)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);
    [DispId(526926)] int GetCount();
    /// <summary>
    /// Returns a separate object rather than a count or element, and its contents are defined by
    /// the server.
    /// </summary>
    [DispId(526975)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetExpandedList();
    [DispId(526934)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argPrim);
    [DispId(526906)] void Delete(int argIndex);
    [DispId(526967)] void ClearAll();
  }
}
