/*
 * Inherits document comparison and the comparer base, and adds a board-to-board comparison whose
 * result is returned as an untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBComparer : ICMP_DocumentComparer,
    ICMP_ComparerBase
  {
    [DispId(527584)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CompareBoards(object argBoard1, object argBoard2);
  }
}
