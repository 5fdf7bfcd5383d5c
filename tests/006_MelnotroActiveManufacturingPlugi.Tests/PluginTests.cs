/*
 * Starts the plug-in through its factory on a new host for each test and checks what the module
 * does with host calls and notifications. It covers the module's name, its panel command, and how
 * ProjectProvider tracks the active PCB as document notifications arrive through
 * DXP.GlobalVars.Server. That global is static and is read after Start, so Dispose clears it after
 * each test, and the assembly attribute turns off parallel runs across every test class.
 */
using System;
using System.Collections.Generic;
using CSharpPlugin;
using DXP;
using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    public class PluginTests : IDisposable
    {
        private readonly TestClient client = new TestClient();

        public void Dispose() => DXP.GlobalVars.CleanUp();

        /// <summary>
        /// Each call starts a new module on the same client.
        /// </summary>
        private AmfDxpModule Start() => (AmfDxpModule)new PluginFactory().InvokePluginFactory((IClient)client.Proxy);

        [Fact]
        public void The_factory_starts_the_module_and_its_command_asks_the_host_for_the_quote_panel()
        {
            var module = Start();

            Assert.Equal("ActiveManufacturing", module.GetModuleName());
            // parameters is passed by reference and reused for both launches.
            string parameters = "";
            ((ICommandLauncher)module.Internal_GetCommandLauncher()).LaunchCommand("ShowAmfPanel", ref parameters, null);
            ((ICommandLauncher)module.Internal_GetCommandLauncher()).LaunchCommand("ShowAmfPanel", ref parameters, null);

            // SetPanelVisibleInCurrentForm appends on each call, so a single entry after two
            // launches means the second launch did not ask to show the panel again.
            Assert.Equal(new[] { "AmfPanel" }, client.GuiManager.Shown);
        }

        [Fact]
        public void An_activated_pcb_of_a_managed_project_becomes_the_active_document_until_it_closes()
        {
            // The active document's Id is expected to be this GUID, parsed.
            var project = new TestProject("/designs/Board.PrjPcb") { ManagedGuid = "5b1c3d4e-0000-4000-8000-00000000000a" };
            project.Add("/designs/Board.PcbDoc");
            client.Workspace.Projects.Add(project);
            var projectProvider = new ProjectProvider(Start());
            var events = new List<string>();
            // DocumentInfo is read with ?. because the change raised on close carries no document
            // info, which gives the "changed " entry.
            projectProvider.ActiveDocumentChanged += (s, e) => events.Add("changed " + e.ProjectDocument.DocumentInfo?.FullPath);
            projectProvider.DocumentActivated += (s, e) => events.Add("activated " + e.ProjectDocument.DocumentInfo.FullPath);
            projectProvider.DocumentClosed += (s, e) => events.Add("closed " + e.ProjectDocument.DocumentInfo.FullPath);
            var board = new TestServerDocument("/designs/Board.PcbDoc", "PCB");
            var module = (IServerModule)DXP.GlobalVars.Server;

            // Code 3 is expected to raise changed and then activated, and code 19 changed and then
            // closed, as the event list asserted below shows.
            module.ReceiveNotification(new TestDocumentNotification(3, board).Proxy);
            // Read before the close notification, after which the provider's active document is
            // empty.
            var active = projectProvider.ActiveProjectDocument;
            module.ReceiveNotification(new TestDocumentNotification(19, board).Proxy);

            Assert.Equal(AmfDocumentKind.Pcb, active.DocumentInfo.Kind);
            Assert.Equal(AmfProjectKind.Pcb, active.Kind);
            Assert.Equal(Guid.Parse(project.ManagedGuid), active.Id);
            Assert.True(active.IsOnline);
            Assert.Equal(new[] { "changed /designs/Board.PcbDoc", "activated /designs/Board.PcbDoc", "changed ", "closed /designs/Board.PcbDoc" }, events);
            Assert.True(projectProvider.ActiveProjectDocument.IsEmpty);
        }

        [Fact]
        public void Documents_other_than_pcbs_are_not_tracked_and_a_loose_pcb_belongs_to_the_free_documents()
        {
            var projectProvider = new ProjectProvider(Start());
            var module = (IServerModule)DXP.GlobalVars.Server;

            // A schematic document is ignored, so nothing becomes active.
            module.ReceiveNotification(new TestDocumentNotification(3, new TestServerDocument("/designs/Sheet.SchDoc", "SCH")).Proxy);
            Assert.True(projectProvider.ActiveProjectDocument.IsEmpty);

            // No project lists this path, so the workspace lookup returns null; the board is still
            // expected to land in the free documents as unmanaged.
            module.ReceiveNotification(new TestDocumentNotification(3, new TestServerDocument("/loose/New.PcbDoc", "PCB")).Proxy);
            Assert.Equal(AmfProjectKind.FreeDocuments, projectProvider.ActiveProjectDocument.Kind);
            Assert.False(projectProvider.ActiveProjectDocument.IsManaged);
        }
    }
}
