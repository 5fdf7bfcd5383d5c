// Plain stand-in for the running Fusion application as 049's host library reaches it: the active hub's data
// projects, online/offline state, the toolbar (tabs, panels,
// command buttons), starting commands (a started command is reported to the command-start listeners, then, when it
// ends, to the command-end listeners), the host's event queue that DoEvents works off, and the document events.
using System;
using System.Collections.Generic;

namespace Fusion.StandIn
{
    /// <summary>A panel of a toolbar tab, holding command buttons by id.</summary>
    public class ToolbarPanel
    {
        public ToolbarPanel(ToolbarTab tab, string id, string name)
        {
            Tab = tab;
            Id = id;
            Name = name;
        }

        public ToolbarTab Tab { get; }
        public string Id { get; }
        public string Name { get; }
        public List<CommandDefinition> Commands { get; } = new List<CommandDefinition>();
    }

    /// <summary>A command button: id, name, tooltip and the folder of its icons.</summary>
    public class CommandDefinition
    {
        public CommandDefinition(string id, string name, string tooltip, string resourceFolder)
        {
            Id = id;
            Name = name;
            Tooltip = tooltip;
            ResourceFolder = resourceFolder;
        }

        public string Id { get; }
        public string Name { get; }
        public string Tooltip { get; }
        public string ResourceFolder { get; }
    }

    public class Application
    {
        private readonly Queue<Action> pendingEvents = new Queue<Action>();

        /// <summary>The running host (one per process).</summary>
        public static Application Instance { get; } = new Application();

        public string Version => typeof(Application).Assembly.GetName().Version.ToString();

        /// <summary>Toolbar tabs by workspace id.</summary>
        public Dictionary<string, List<ToolbarTab>> WorkspaceTabs { get; } = new Dictionary<string, List<ToolbarTab>>();
        public List<ToolbarPanel> Panels { get; } = new List<ToolbarPanel>();
        public Dictionary<string, CommandDefinition> CommandDefinitions { get; } = new Dictionary<string, CommandDefinition>();

        /// <summary>The data projects of the active hub.</summary>
        public List<DataProject> DataProjects { get; } = new List<DataProject>();

        /// <summary>Whether the active hub is a team hub (not a personal one).</summary>
        public bool IsTeamHub { get; set; }

        public bool IsOffline { get; private set; }

        /// <summary>The open design documents and the active one.</summary>
        public List<Design> Documents { get; } = new List<Design>();
        public Design ActiveDocument { get; set; }
        /// <summary>Selected components of the active document.</summary>
        public List<Occurrence> Selection { get; } = new List<Occurrence>();
        public bool IsCommandPromptShown { get; set; }
        public string UserId { get; set; }
        public string LastError { get; set; } = string.Empty;
        /// <summary>Text commands the host was given, in order.</summary>
        public List<string> TextCommands { get; } = new List<string>();
        /// <summary>The folder the user picks in the save dialog; null when the user cancels it.</summary>
        public DataFolder SaveDialogFolder { get; set; }
        /// <summary>Items the add-ins put into the context menu.</summary>
        public List<string> ContextMenuItems { get; } = new List<string>();
        /// <summary>How often the view was fitted to the design.</summary>
        public int ViewFits { get; private set; }

        public void FitView() => ViewFits++;

                /// <summary>Command id, when a command starts and when it ends.</summary>
        public event Action<string> CommandStarting;
        public event Action<string> CommandTerminated;

        /// <summary>Document name and path when a document becomes active; path when one is saved.</summary>
        public event Action<string, string> DocumentActivated;
        public event Action<string> DocumentSaved;

        public ToolbarTab AddTab(string workspaceId, string id, string name)
        {
            if (!WorkspaceTabs.TryGetValue(workspaceId, out List<ToolbarTab> tabs))
                WorkspaceTabs[workspaceId] = tabs = new List<ToolbarTab>();
            ToolbarTab tab = tabs.Find(t => t.Id == id);
            if (tab == null)
                tabs.Add(tab = new ToolbarTab(id, name));
            return tab;
        }

        public ToolbarPanel AddPanel(ToolbarTab tab, string id, string name)
        {
            ToolbarPanel panel = Panels.Find(p => p.Tab == tab && p.Id == id);
            if (panel == null)
                Panels.Add(panel = new ToolbarPanel(tab, id, name));
            return panel;
        }

        /// <summary>False when a command with this id is defined already.</summary>
        public bool AddCommand(ToolbarPanel panel, CommandDefinition command)
        {
            if (CommandDefinitions.ContainsKey(command.Id))
                return false;
            CommandDefinitions.Add(command.Id, command);
            panel.Commands.Add(command);
            return true;
        }

        /// <summary>
        /// Starts a command: its start is reported at once, its end once the host works off its events.
        /// </summary>
        public void StartCommand(string commandId)
        {
            CommandStarting?.Invoke(commandId);
            // The host's own command that switches between working online and offline.
            if (commandId == "WorkOfflineCommand")
                IsOffline = !IsOffline;
            pendingEvents.Enqueue(() => CommandTerminated?.Invoke(commandId));
        }

        /// <summary>Works off the queued events, in order, including those queued meanwhile.</summary>
        public void DoEvents()
        {
            while (pendingEvents.Count > 0)
                pendingEvents.Dequeue()();
        }

        public void OnDocumentActivated(string name, string path) => pendingEvents.Enqueue(() => DocumentActivated?.Invoke(name, path));

        public void OnDocumentSaved(string path) => pendingEvents.Enqueue(() => DocumentSaved?.Invoke(path));
    }
}
