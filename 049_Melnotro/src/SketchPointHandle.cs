/// <summary>
/// Owns an eight-byte native block for a sketch point; reset hands it to Module1.rwy, frees it and
/// nulls the field, and Dispose and the finalizer both go through reset, so repeated disposal does
/// nothing.
/// </summary>
internal class SketchPointHandle : System.IDisposable
{
  private unsafe adsk.core.alo* pPtr;

  public unsafe void reset()
  {
    adsk.core.alo* current = pPtr;
    if (current != null)
    {
      Module1.rwy(current);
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

  ~SketchPointHandle()
  {
    Dispose(false);
  }

  public unsafe adsk.core.alo* NativePtr()
  {
    // Returns the block itself, not the point inside it; a pointer taken earlier refers to freed
    // memory once reset has run.
    return pPtr;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public unsafe adsk.fusion.SketchPoint* op_MemberSelection()
  {
    return *((adsk.fusion.SketchPoint**) pPtr);
  }
}
