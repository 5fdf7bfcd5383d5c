using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  public partial class FusionToolbarTab
  {
    internal FusionToolbarTab(global::ToolbarTabHandle tab)
    {
      m_toolbar_tab = tab;
    }

    internal global::Fusion.StandIn.ToolbarTab Tab => m_toolbar_tab.Tab;
  }

  /// <summary>
  /// A panel of a toolbar tab.
  /// </summary>
  public class FusionToolbarPanel
  {
    internal FusionToolbarPanel(global::Fusion.StandIn.ToolbarPanel panel)
    {
      Panel = panel;
    }

    internal global::Fusion.StandIn.ToolbarPanel Panel { get; }
  }

  /// <summary>
  /// The running Fusion application: the toolbar, command starts and ends, documents' events.
  /// </summary>
  public partial class FusionApplication
  {
    private static FusionApplication s_application;
    private readonly global::Fusion.StandIn.Application m_app;

    private FusionApplication(global::Fusion.StandIn.Application app)
    {
      m_app = app;
      m_app.CommandStarting += id => OnStartCommand?.Invoke(id);
      m_app.CommandTerminated += id => OnFinishCommand?.Invoke(id);
      m_app.DocumentActivated += (name, path) => OnDocumentActivated?.Invoke(name, path);
      m_app.DocumentSaved += path => OnDocumentSaved?.Invoke(path);
    }

    /// <summary>
    /// The application the add-in runs in; the same object on every call.
    /// </summary>
    public static FusionApplication Get() =>
      s_application ?? (s_application = new FusionApplication(global::Fusion.StandIn.Application.Instance));

    public string Version => m_app.Version;

    /// <summary>
    /// The id of a command the user starts, its button's id for the add-in's own commands.
    /// </summary>
    public event ExecuteCommand OnStartCommand;

    /// <summary>
    /// The id of a command that has ended.
    /// </summary>
    public event ExecuteCommand OnFinishCommand;

    public event DocumentActivatedEventHandler OnDocumentActivated;

    public event DocumentSavedEventHandler OnDocumentSaved;

    public bool IsTeamHub => m_app.IsTeamHub;

    public bool IsOffLine => m_app.IsOffline;

    /// <summary>
    /// The projects of the active hub.
    /// </summary>
    public IList<IFusionNode> GetProjectNodes() =>
      m_app.DataProjects.Select(p => (IFusionNode) new FusionProjectNode(new global::DataProjectHandle(p))).ToList();

    /// <summary>
    /// The project with this id; null when the hub has none.
    /// </summary>
    public IFusionNode GetProjectById(string id) => GetProjectNodes().FirstOrDefault(p => p.Id == id);

    /// <summary>
    /// Creates a project of this name in the active hub.
    /// </summary>
    public IFusionNode CreateProjectNode(string name)
    {
      var project = new global::Fusion.StandIn.DataProject(name);
      m_app.DataProjects.Add(project);
      return new FusionProjectNode(new global::DataProjectHandle(project));
    }

    public FusionToolbarTab AddTab(string workspaceId, string tabId, string tabName) =>
      new FusionToolbarTab(new global::ToolbarTabHandle(m_app.AddTab(workspaceId, tabId, tabName)));

    public FusionToolbarPanel AddPanel(FusionToolbarTab tab, string panelId, string panelName) =>
      new FusionToolbarPanel(m_app.AddPanel(tab.Tab, panelId, panelName));

    /// <summary>
    /// Adds a button to the panel; false when a command with this id exists already.
    /// </summary>
    public bool AddCommand(FusionToolbarPanel panel, string commandId, string name, string tooltip, string resourceFolder) =>
      m_app.AddCommand(panel.Panel, new global::Fusion.StandIn.CommandDefinition(commandId, name, tooltip, resourceFolder));

    /// <summary>
    /// Starts one of the host's commands (or a button's) by its id.
    /// </summary>
    public static void ExecuteDefaultCommand(string commandId) => Get().m_app.StartCommand(commandId);

    /// <summary>
    /// Lets the host work off its pending events (command ends, document events).
    /// </summary>
    public static void DoEvents() => Get().m_app.DoEvents();

    /// <summary>
    /// Waits the given seconds while the host works off its events.
    /// </summary>
    public static void WaitFor(double seconds)
    {
      Stopwatch timer = Stopwatch.StartNew();
      do
      {
        DoEvents();
        System.Threading.Thread.Sleep(10);
      }
      while (timer.Elapsed.TotalSeconds < seconds);
    }
  }
}
