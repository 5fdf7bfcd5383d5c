/*
 * Holds a native toolbar tab handle and hands out separate handle objects for it: GetNativeObject
 * builds a new handle from the stored one and gives it to the caller. That copy has its own native
 * block, so the caller disposes it, while disposing the tab releases only the tab's own handle.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  public partial class FusionToolbarTab : System.IDisposable
  {
    private readonly global::ToolbarTabHandle m_toolbar_tab;

    internal virtual void GetNativeObject(ref global::ToolbarTabHandle result)
    {
      uint cleanupFlags = 0u;
      // The copy is built before the try, so if construction throws, result is left as it was.
      global::ToolbarTabHandle copy = new global::ToolbarTabHandle(m_toolbar_tab);
      bool assigned = false;
      try
      {
        cleanupFlags = 1u;
        result = copy;
        assigned = true;
      }
      finally
      {
        // Reached only if an exception leaves assigned false; bit 1 is cleared before disposing so
        // the cleanup runs once.
        if (!assigned)
        {
          if ((cleanupFlags & 1u) != 0u)
          {
            cleanupFlags &= 4294967294u;
            ((global::System.IDisposable)result).Dispose();
          }
        }
      }
    }

    public void Initialize()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ((global::System.IDisposable)m_toolbar_tab).Dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
  }
}
