/// <summary>
/// Owns an eight-byte native block holding an attribute pointer; Dispose and the finalizer both
/// call reset, which hands the block to Module1.sgg, frees it and nulls the field, so any later
/// reset does nothing.
/// </summary>
internal class AttributeHandle : System.IDisposable
{
  private unsafe adsk.core.amq* pPtr;

  public unsafe void reset()
  {
    adsk.core.amq* current = pPtr;
    if (current != null)
    {
      Module1.sgg(current);
      Module1.delete((void *) current, 8ul);
    }
    pPtr = null;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe adsk.core.Attribute* op_MemberSelection()
  {
    // Reads the pointer stored at the start of the block, so it needs a live block; after reset
    // pPtr is null.
    return *((adsk.core.Attribute**) pPtr);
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

  ~AttributeHandle()
  {
    Dispose(false);
  }
}
