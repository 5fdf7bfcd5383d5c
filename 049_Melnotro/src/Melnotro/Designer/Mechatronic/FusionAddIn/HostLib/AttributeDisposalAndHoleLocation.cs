/*
 * Gathers small members of three classes: FusionAttribute releases its native attribute handle
 * when disposed, and its Validate does nothing; AttributesHelper is empty; HoleFeatureObject
 * exposes its location as a BoardPoint by casting GetLocation and passing values to SetLocation.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  public partial class FusionAttribute : System.IDisposable
  {
    private readonly global::AttributeHandle m_attribute;

    public void Validate()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // The handle has its own finalizer, so it is disposed only on the explicit path and is left
      // to its finalizer otherwise.
      if (disposing)
      {
        ((global::System.IDisposable)m_attribute).Dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
  }

  internal class AttributesHelper
  {
    public AttributesHelper()
    {
    }
  }

  public partial class HoleFeatureObject : FusionFeatureObject
  {
    public BoardPoint Location
    {
      get => (BoardPoint) GetLocation();
      set => SetLocation(value);
    }
  }
}
