/*
 * Extends the comparer base with two late-bound comparisons, one taking two documents and one
 * taking two object lists. Each returns its result as an untyped object for the caller to cast.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ObjectModelComparer : ICMP_ComparerBase
  {
    [DispId(526605)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Compare(object argDocument1, object argDocument2);
    /// <summary>
    /// Compares object lists instead of whole documents, so a caller can diff a chosen subset.
    /// </summary>
    [DispId(526784)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CompareObjects(object argObjectList1,
      object argObjectList2);
  }
}
