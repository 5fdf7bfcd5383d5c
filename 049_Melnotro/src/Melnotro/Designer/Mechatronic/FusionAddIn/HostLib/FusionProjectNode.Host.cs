using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// The project node's tree over the host's data project its handle holds.
  /// </summary>
  public partial class FusionProjectNode
  {
    internal FusionProjectNode(global::DataProjectHandle project)
    {
      m_project = project;
      m_nodeType = FusionNodeType.Project;
    }

    public virtual string Id => m_project.Project.Id;

    public virtual string Name => m_project.Project.Name;

    public virtual int VersionNumber => 0;

    public virtual IList<IFusionNode> Children => FusionFolderNode.ChildrenOf(m_project.Project, this);

    public virtual IList<IFusionNode> ChildFolders => Children.Where(n => n.NodeType == FusionNodeType.Folder).ToList();

    public virtual IFusionNode CreateChildNode(string childName, FusionNodeType nodeType) =>
      FusionFolderNode.CreateChild(m_project.Project, this, childName, nodeType);

    /// <summary>
    /// The folder that holds the project's top-level folders and files.
    /// </summary>
    public virtual IFusionNode RootFolder => new FusionFolderNode(m_project.Project, null, this);

    /// <summary>
    /// The folder with this id anywhere in the project; null when there is none.
    /// </summary>
    public virtual IFusionNode GetChildFolderNodeById(string id) => FusionFolderNode.FindFolder(RootFolder, id);
  }

  /// <summary>
  /// A folder or file under a project node.
  /// </summary>
  public class FusionFolderNode : IFusionNode
  {
    private readonly global::Fusion.StandIn.DataFolder m_folder;
    private readonly string m_fileName;

    internal FusionFolderNode(global::Fusion.StandIn.DataFolder folder, string fileName, IFusionNode parent)
    {
      m_folder = folder;
      m_fileName = fileName;
      Parent = parent;
    }

    public string Id => m_fileName == null ? m_folder.Id : m_folder.Id + "/" + m_fileName;

    public FusionNodeType NodeType => m_fileName == null ? FusionNodeType.Folder : FusionNodeType.File;

    public string Name => m_fileName ?? m_folder.Name;

    /// <summary>
    /// The number of saved versions of a file; 0 for a folder.
    /// </summary>
    public int VersionNumber => m_fileName != null && m_folder.FileVersions.TryGetValue(m_fileName, out int version) ? version : 0;

    // The root folder stands for its project in a path.
    public string Path => Parent is FusionProjectNode && m_folder.Parent == null && m_fileName == null ? Parent.Path : Parent.Path + "/" + Name;

    /// <summary>
    /// The direct child with this id; null when there is none.
    /// </summary>
    public IFusionNode GetChildNodeById(string id) => Children.FirstOrDefault(n => n.Id == id);

    internal static IFusionNode FindFolder(IFusionNode node, string id)
    {
      foreach (IFusionNode child in node.ChildFolders)
      {
        if (child.Id == id)
          return child;
        IFusionNode found = FindFolder(child, id);
        if (found != null)
          return found;
      }
      return null;
    }

    public IFusionNode Parent { get; }

    public IList<IFusionNode> Children => m_fileName == null ? ChildrenOf(m_folder, this) : new List<IFusionNode>();

    public IList<IFusionNode> ChildFolders => Children.Where(n => n.NodeType == FusionNodeType.Folder).ToList();

    public IFusionNode CreateChildNode(string childName, FusionNodeType nodeType) => CreateChild(m_folder, this, childName, nodeType);

    public void Dispose()
    {
    }

    internal static IList<IFusionNode> ChildrenOf(global::Fusion.StandIn.DataFolder folder, IFusionNode node) =>
      folder.Folders.Select(f => (IFusionNode) new FusionFolderNode(f, null, node))
        .Concat(folder.Files.Select(f => (IFusionNode) new FusionFolderNode(folder, f, node)))
        .ToList();

    internal static IFusionNode CreateChild(global::Fusion.StandIn.DataFolder folder, IFusionNode node, string childName, FusionNodeType nodeType)
    {
      if (nodeType == FusionNodeType.Folder)
        return new FusionFolderNode(folder.AddFolder(childName), null, node);
      if (nodeType == FusionNodeType.File)
      {
        folder.Files.Add(childName);
        return new FusionFolderNode(folder, childName, node);
      }
      return null;
    }
  }
}
