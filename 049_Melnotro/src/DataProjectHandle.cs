/// <summary>
/// Owns an eight-byte native block for a data project; reset hands it to Module1.qzo, frees it and
/// nulls the field, and Dispose and the finalizer both go through reset, so disposing twice does
/// nothing the second time.
/// </summary>
internal class DataProjectHandle : System.IDisposable
{
  private unsafe adsk.core.NativeHandle100* pPtr;

  public unsafe void reset()
  {
    adsk.core.NativeHandle100* current = pPtr;
    if (current != null)
    {
      Module1.qzo(current);
      Module1.delete((void *) current, 8ul);
    }
    pPtr = null;
  }

  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    reset();
  }

  public void Dispose()
  {
    Dispose(true);
    System.GC.SuppressFinalize((object) this);
  }

  ~DataProjectHandle()
  {
    Dispose(false);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe adsk.core.DataProject* op_MemberSelection()
  {
    // Returns the project pointer stored in the block; only valid while reset has not yet run.
    return *((adsk.core.DataProject**) pPtr);
  }
}
