/*
 * Defines an opaque native value whose layout is fixed at 48 bytes, more than its single
 * eight-byte field declares; MoveAssign does no work itself and passes target and source straight
 * to Module1.txe.
 */
namespace std.filesystem
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
  [System.Runtime.CompilerServices.UnsafeValueType]
  [System.Runtime.CompilerServices.NativeCppClass]
  internal struct FileSystemPathBuffer
  {
    private long reserved;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void MoveAssign(FileSystemPathBuffer* target, FileSystemPathBuffer* source)
    {
      Module1.txe(target, source);
    }
  }
}
