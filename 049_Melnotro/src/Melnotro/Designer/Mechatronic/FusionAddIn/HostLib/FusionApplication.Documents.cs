using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// The application's documents, selection, timeline and view commands.
  /// </summary>
  public partial class FusionApplication
  {
    // The attribute the add-in marks its board component with (as 051's AttributesHelper names it).
    private const string BoardAttributesGroupName = "MelnotroCoDesignerAttributes";
    private const string BoardTypeAttributeName = "ComponentType";

    /// <summary>
    /// The active design document; null when none is open.
    /// </summary>
    public FusionDesignDocument ActiveDocument => m_app.ActiveDocument == null ? null : new FusionDesignDocument(m_app.ActiveDocument);

    public IList<FusionDesignDocument> Documents => m_app.Documents.Select(d => new FusionDesignDocument(d)).ToList();

    public bool IsCommandPromptShown
    {
      get => m_app.IsCommandPromptShown;
      set => m_app.IsCommandPromptShown = value;
    }

    public static string UserId => Get().m_app.UserId;

    /// <summary>
    /// The message of the host's last failed call.
    /// </summary>
    public string GetLastError() => m_app.LastError;

    /// <summary>
    /// A new design document, not saved yet, made active.
    /// </summary>
    public FusionDesignDocument CreateNewDesignDocument(string name, bool visible)
    {
      var design = new global::Fusion.StandIn.Design(name) { IsVisible = visible };
      m_app.Documents.Add(design);
      m_app.ActiveDocument = design;
      m_app.OnDocumentActivated(name, null);
      return new FusionDesignDocument(design);
    }

    /// <summary>
    /// Opens the design saved as this data file (the open one when it is open already) and makes it active.
    /// </summary>
    public FusionDesignDocument OpenDocument(IFusionNode dataFile, bool visible)
    {
      global::Fusion.StandIn.Design design = m_app.Documents.FirstOrDefault(d => new FusionDesignDocument(d).DataFile?.Path == dataFile.Path);
      if (design == null)
      {
        global::Fusion.StandIn.DataFolder folder = FindFolder(dataFile.Parent);
        if (folder == null || !folder.Files.Contains(dataFile.Name))
        {
          FusionLog.Error("No such file: " + dataFile.Path);
          return null;
        }
        design = new global::Fusion.StandIn.Design(dataFile.Name) { Folder = folder, FileName = dataFile.Name };
        m_app.Documents.Add(design);
      }
      design.IsVisible |= visible;
      m_app.ActiveDocument = design;
      m_app.OnDocumentActivated(design.Name, dataFile.Path);
      return new FusionDesignDocument(design);
    }

    /// <summary>
    /// Shows the save dialog for the active document with this name; false when the user cancels it.
    /// </summary>
    public bool OpenSaveDialog(string fileName)
    {
      global::Fusion.StandIn.Design design = m_app.ActiveDocument;
      if (design == null || m_app.SaveDialogFolder == null)
        return false;
      design.Folder = m_app.SaveDialogFolder;
      design.FileName = fileName;
      design.Name = fileName;
      return design.Save(string.Empty);
    }

    /// <summary>
    /// Adds the item that shows a component's parameters to the context menu.
    /// </summary>
    public void AddContextShowParameters()
    {
      if (!m_app.ContextMenuItems.Contains("ShowParameters"))
        m_app.ContextMenuItems.Add("ShowParameters");
    }

    /// <summary>
    /// Deletes the data file with this id from its folder; false when there is none.
    /// </summary>
    public bool DeleteFusionDocument(string fileId)
    {
      foreach (global::Fusion.StandIn.DataProject project in m_app.DataProjects)
      {
        foreach (global::Fusion.StandIn.DataFolder folder in AllFolders(project))
        {
          string file = folder.Files.FirstOrDefault(f => folder.Id + "/" + f == fileId);
          if (file != null)
            return folder.Files.Remove(file);
        }
      }
      return false;
    }

    /// <summary>
    /// The component marked as the board ("Board" type attribute) in the document; null when there is none.
    /// </summary>
    public static FusionComponent GetBoardComponent(FusionDesignDocument document) =>
      document?.FindObjectsByAttribute(BoardAttributesGroupName, BoardTypeAttributeName, "Board").OfType<FusionComponent>().FirstOrDefault();

    /// <summary>
    /// The board's body: the new-body extrude of the board component.
    /// </summary>
    public static ExtrudeFeatureObject GetBoardExtrude(FusionDesignDocument document) =>
      GetBoardComponent(document)?.GetExtrudeFeatures(FusionFeatureOperation.NewBody).FirstOrDefault();

    public static IList<FusionComponent> GetSelectedComponents() => Get().m_app.Selection.Select(o => new FusionComponent(o)).ToList();

    public static void ClearSelection() => Get().m_app.Selection.Clear();

    /// <summary>
    /// Rolls the active design's timeline marker to its start / its end.
    /// </summary>
    public static void TimelineToStart()
    {
      if (Get().m_app.ActiveDocument != null)
        Get().m_app.ActiveDocument.TimelineMarker = 0;
    }

    public static void TimelineToEnd() => Get().ActiveDocument?.UpdateTimeline();

    public static void FitView() => Get().m_app.FitView();

    /// <summary>
    /// Runs one of the host's text commands ("Commands.Start &lt;id&gt;" starts a command).
    /// </summary>
    public static void ExecuteTextCommand(string command)
    {
      Get().m_app.TextCommands.Add(command);
      const string start = "Commands.Start ";
      if (command.StartsWith(start))
        ExecuteDefaultCommand(command.Substring(start.Length).Trim());
    }

    /// <summary>
    /// The description of the active document's latest saved revision; empty when it has none.
    /// </summary>
    public string GetLastrevisionDescriptionForCurrentDocument() => m_app.ActiveDocument?.RevisionDescriptions.LastOrDefault() ?? string.Empty;

    private static IEnumerable<global::Fusion.StandIn.DataFolder> AllFolders(global::Fusion.StandIn.DataFolder folder) =>
      new[] { folder }.Concat(folder.Folders.SelectMany(AllFolders));

    private global::Fusion.StandIn.DataFolder FindFolder(IFusionNode node) =>
      node == null ? null : m_app.DataProjects.SelectMany(AllFolders).FirstOrDefault(f => f.Id == node.Id || (f.Parent == null && node is FusionProjectNode && f.Id == node.Id));
  }
}
