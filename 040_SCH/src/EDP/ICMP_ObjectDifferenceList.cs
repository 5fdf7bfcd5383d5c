/*
 * Declares a late-bound list of object differences with indexed get and delete, a count and a
 * clear. Elements go in and come out as untyped object, and calls bind by DispId at run time.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ObjectDifferenceList
  {
    /// <summary>
    /// Read by index within the range given by GetCount. The returned object needs a cast by the
    /// caller.
    /// </summary>
    [DispId(527109)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);
    [DispId(527111)] int GetCount();
    [DispId(527110)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argDiff);
    [DispId(527107)] void Delete(int argIndex);
    [DispId(527113)] void ClearAll();
  }
}
