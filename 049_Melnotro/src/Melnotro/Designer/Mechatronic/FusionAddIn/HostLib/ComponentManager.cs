using System.Collections.Generic;
using System.IO;
using System.Linq;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// The components folder of the board's project: model files are uploaded into it as data files, counted as cached
  /// once the host holds them, and placed from it into the active document as referenced components.
  /// </summary>
  public class ComponentManager
  {
    private readonly IFusionNode m_parentFolder;
    private readonly string m_folderName;
    private readonly HashSet<string> m_cached = new HashSet<string>();
    private readonly List<string> m_uploaded = new List<string>();

    /// <summary>
    /// A team hub: the folder of this name beside the active document.
    /// </summary>
    public ComponentManager(string folderName) : this(null, folderName)
    {
    }

    public ComponentManager(IFusionNode parentFolder, string folderName)
    {
      m_parentFolder = parentFolder;
      m_folderName = folderName;
    }

    /// <summary>
    /// The components folder, made when missing; null when there is no saved document to put it beside.
    /// </summary>
    private global::Fusion.StandIn.DataFolder Folder
    {
      get
      {
        global::Fusion.StandIn.Application app = global::Fusion.StandIn.Application.Instance;
        global::Fusion.StandIn.DataFolder parent = m_parentFolder == null
          ? app.ActiveDocument?.Folder
          : app.DataProjects.SelectMany(AllFolders).FirstOrDefault(f => f.Id == m_parentFolder.Id);
        if (parent == null)
          return null;
        return parent.Folders.FirstOrDefault(f => f.Name == m_folderName) ?? parent.AddFolder(m_folderName);
      }
    }

    /// <summary>
    /// Uploads the model files the folder does not hold yet; false when there is no folder or a file is missing.
    /// </summary>
    public bool UploadMissingComponents(List<string> modelPaths)
    {
      global::Fusion.StandIn.DataFolder folder = Folder;
      if (folder == null)
        return false;
      bool allUploaded = true;
      foreach (string path in modelPaths)
      {
        string name = Path.GetFileNameWithoutExtension(path);
        if (folder.Files.Contains(name))
          continue;
        if (!File.Exists(path))
        {
          allUploaded = false;
          continue;
        }
        folder.Files.Add(name);
        m_uploaded.Add(name);
      }
      return allUploaded;
    }

    /// <summary>
    /// When the folder holds every model already, their host cache files count as cached; false otherwise.
    /// </summary>
    public bool UseCachedComponents(List<string> modelPaths, List<string> cachePaths)
    {
      global::Fusion.StandIn.DataFolder folder = Folder;
      if (folder == null || modelPaths.Any(p => !folder.Files.Contains(Path.GetFileNameWithoutExtension(p))))
        return false;
      m_cached.UnionWith(cachePaths);
      return true;
    }

    /// <summary>
    /// The cache files and component names counted as cached.
    /// </summary>
    public IList<string> GetCached() => m_cached.ToList();

    /// <summary>
    /// Counts an uploaded component as cached; false when the folder does not hold it.
    /// </summary>
    public bool CacheComponent(string componentName)
    {
      if (Folder?.Files.Contains(componentName) != true)
        return false;
      m_cached.Add(componentName);
      return true;
    }

    /// <summary>
    /// Whether every file uploaded here is in the folder.
    /// </summary>
    public bool EnsureAllComponentsUploaded(ScopesLogger log)
    {
      global::Fusion.StandIn.DataFolder folder = Folder;
      List<string> missing = m_uploaded.Where(n => folder?.Files.Contains(n) != true).ToList();
      foreach (string name in missing)
        log.Debug("Component not uploaded: " + name);
      return missing.Count == 0;
    }

    /// <summary>
    /// Places the folder's component of this file name into the active document; null when it is not there.
    /// </summary>
    public FusionComponent PlaceComponent(string componentFileName, DoubleMatrix position)
    {
      global::Fusion.StandIn.DataFolder folder = Folder;
      string name = Path.GetFileNameWithoutExtension(componentFileName);
      global::Fusion.StandIn.Design design = global::Fusion.StandIn.Application.Instance.ActiveDocument;
      if (folder == null || design == null || !folder.Files.Contains(name))
        return null;
      return Place(design, folder, name, position);
    }

    /// <summary>
    /// Places another copy of a placed component; null when it is not a referenced one.
    /// </summary>
    public FusionComponent PlaceExistComponent(FusionComponent component, DoubleMatrix position)
    {
      global::Fusion.StandIn.Occurrence existing = component.m_occurrence;
      if (existing.ReferencedFileName == null || existing.Parent == null)
        return null;
      return Place(existing.Design, existing.ReferencedFolder, existing.ReferencedFileName, position);
    }

    private static FusionComponent Place(global::Fusion.StandIn.Design design, global::Fusion.StandIn.DataFolder folder, string name, DoubleMatrix position)
    {
      var occurrence = new global::Fusion.StandIn.Occurrence(name, design, design.Root) { ReferencedFolder = folder, ReferencedFileName = name };
      var component = new FusionComponent(occurrence);
      if (position != null)
        component.Transformation = position;
      design.IsModified = true;
      return component;
    }

    private static IEnumerable<global::Fusion.StandIn.DataFolder> AllFolders(global::Fusion.StandIn.DataFolder folder) =>
      new[] { folder }.Concat(folder.Folders.SelectMany(AllFolders));
  }
}
