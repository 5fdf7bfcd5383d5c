/*
 * Defines an opaque eight-byte native value whose special operation ignores both instances it
 * receives and just calls Module1.__std_terminate.
 */
namespace std
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
  [System.Runtime.CompilerServices.NativeCppClass]
  internal struct NativeTerminateStub
  {
    private long reserved;

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe void Terminate(NativeTerminateStub* first, NativeTerminateStub* second)
    {
      Module1.__std_terminate();
    }
  }
}
