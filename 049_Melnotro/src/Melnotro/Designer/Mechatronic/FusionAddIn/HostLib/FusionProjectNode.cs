/*
 * Wraps a native data project as a top-level node: it has no parent, its path is its name behind a
 * double slash, its node type can be set freely, and disposing it releases the project handle on
 * the explicit path only.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  public partial class FusionProjectNode : IFusionNode
  {
    private readonly global::DataProjectHandle m_project;
    private FusionNodeType m_nodeType;

    public virtual FusionNodeType NodeType
    {
      get => m_nodeType;
      set => m_nodeType = value;
    }

    public virtual string Path
    {
      get
      {
        // For a project named Boards this yields "//Boards".
        return string.Format("//{0}", Name);
      }
    }

    /// <summary>
    /// Always null, so a walk up the parent chain stops at a project node.
    /// </summary>
    public virtual IFusionNode Parent => null;

    public void Prepare()
    {
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ((global::System.IDisposable)m_project).Dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
  }
}
