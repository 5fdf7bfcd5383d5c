/*
 * Extends the document contract with one hidden accessor that returns the document's board as an
 * untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBDocument : ICMP_Document
  {
    [DispId(526604)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBoard();
  }
}
