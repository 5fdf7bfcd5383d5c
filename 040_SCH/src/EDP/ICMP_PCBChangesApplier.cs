/*
 * Declares four late-bound ways to apply a changes object: to a PCB document or to a board, each
 * with and without a callback object. All arguments are untyped object, so mismatched types fail
 * only when the server handles the call.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBChangesApplier
  {
    [DispId(526525)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ApplyChanges(object argDestinationPCBDocument,
      object argChanges);
    /// <summary>
    /// Same inputs as ApplyChanges plus a callback object, passed last.
    /// </summary>
    [DispId(527262)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ApplyChangesWithCallback(object argDestinationPCBDocument,
      object argChanges, object argCallback);
    /// <summary>
    /// Targets a board object directly instead of a document. Unlike the document variants, these
    /// two are not hidden from IntelliSense.
    /// </summary>
    [DispId(527586)]
    void ApplyChangesToBoard(object argDestinationBoard, object argChanges);
    [DispId(527585)]
    void ApplyChangesToBoardWithCallback(object argDestinationBoard,
      object argChanges, object argCallback);
  }
}
