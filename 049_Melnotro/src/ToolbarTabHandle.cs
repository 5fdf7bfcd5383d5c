/// <summary>
/// Owns an eight-byte native block for a toolbar tab that is filled from another handle through
/// Module1.rzc, either in the copy constructor or in op_Assign; reset releases it with Module1.rza,
/// frees it and nulls the field, and Dispose and the finalizer both use reset.
/// </summary>
internal class ToolbarTabHandle : System.IDisposable
{
  private unsafe adsk.core.aer* pPtr;

  public unsafe ToolbarTabHandle(ToolbarTabHandle ptr)
  {
    // A fresh block is allocated for every copy and zeroed before rzc fills it from the source; if
    // anything throws before construction completes, the finally frees the block.
    adsk.core.aer* memory = (adsk.core.aer*)Module1.@new(8ul);
    bool constructed = false;
    adsk.core.aer* handle;
    try
    {
      if (memory != null)
      {
        *((long *) memory) = 0L;
      }
      handle = memory;
      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        Module1.delete((void *) memory, 8ul);
      }
    }
    pPtr = handle;
    Module1.rzc(handle, ptr.pPtr);
  }

  public unsafe void reset()
  {
    adsk.core.aer* current = pPtr;
    if (current != null)
    {
      Module1.rza(current);
      Module1.delete((void *) current, 8ul);
    }
    pPtr = null;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe void op_Assign(ToolbarTabHandle ptr)
  {
    // Unlike the constructor this reuses the existing block, so it needs a handle that has not
    // been reset.
    Module1.rzc(pPtr, ptr.pPtr);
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

  ~ToolbarTabHandle()
  {
    Dispose(false);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe adsk.core.ToolbarTab* op_MemberSelection()
  {
    return *((adsk.core.ToolbarTab**) pPtr);
  }
}
