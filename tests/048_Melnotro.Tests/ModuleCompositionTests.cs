using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DXP;
using Melnotro.CollaborationPanel.Business.SystemServices;
using Melnotro.CollaborationPanel.Business.ViewModels;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Platform;
using Moq;
using PcbHost;
using Xunit;

namespace Melnotro.CollaborationPanel.Business.Tests
{
    /// <summary>
    /// The panel's module on the host stand-in (stubs/PcbHost). Under Mono the module's catalog stops at its own assembly,
    /// whose panel types need WPF; there its composition is made of the same files, with this assembly's types MEF can read.
    /// </summary>
    public class ModuleCompositionTests
    {
        /// <summary>The host's module the services run under, forwarding the host's notifications as MechatronicModule does.</summary>
        private sealed class HostModule : ServerModule
        {
            /// <summary>
            /// Assigned only after composition; until then, and for any other implementation, the
            /// pattern match below drops notifications.
            /// </summary>
            public IProjectManagerService ProjectManager;

            public HostModule(IClient client) : base(client, "Mechatronic") { }

            /// <summary>
            /// The module opens no documents of its own.
            /// </summary>
            protected override IServerDocument NewDocumentInstance(string argKind, string argFileName) => null;

            protected override void ReceiveNotificationImpl(INotification notification) =>
                (ProjectManager as ProjectManagerService)?.ProcessNotification(notification);
        }

        [Fact]
        public void SignIn_through_the_host_takes_the_composed_panel_to_the_workspace_licence_which_the_host_refuses()
        {
            var client = new Client(null, new string[0], null);
            // The module talks to the host only through the client's proxy, and AddModule
            // registers it to receive the host's notifications.
            var module = new HostModule((IClient)client.Proxy);
            client.AddModule(module);
            try
            {
                var assembly = typeof(MainViewModel).Assembly;
                Type[] types;
                // GetTypes throws when some types cannot load, and the exception's Types array
                // holds null in their places, so only the non-null ones are kept.
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var catalog = new AggregateCatalog(new TypeCatalog(types.Where(Readable)));
                foreach (var file in new[] { "Core", "Core.Server.Net", "Core.Windows", "Platform" })
                    catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(Path.GetDirectoryName(assembly.Location), "Melnotro.Designer.Mechatronic." + file + ".dll")));
                // The second argument makes the container thread-safe.
                using (var container = new CompositionContainer(catalog, true))
                {
                    // The container is exported both as an ExportProvider and as itself, so parts
                    // importing either contract receive it.
                    container.ComposeExportedValue<ExportProvider>(container);
                    container.ComposeExportedValue(container);
                    // Under Mono the user look-up cannot be read (its user pictures are WPF images); the panel only holds it.
                    if (!catalog.Parts.Any(p => p.ExportDefinitions.Any(d => d.ContractName == typeof(IUserManagerService).FullName)))
                        container.ComposeExportedValue(new Mock<IUserManagerService>().Object);
                    // The hosting service must know the module before anything that depends on it
                    // is resolved.
                    container.GetExportedValue<IPlatformHostingService>().Initialize(module);
                    // Links notifications forwarded by HostModule to the composed project manager.
                    module.ProjectManager = container.GetExportedValue<IProjectManagerService>();
                    var main = container.GetExportedValue<MainViewModel>();
                    main.Initialize();
                    Assert.Equal(CoDesignerPanelState.NoLoggedIn, main.State);

                    // Sign-in goes through the host: its portal really logs in, yet the panel
                    // stops at the workspace check and never offers a pull.
                    main.SignInCommand.Execute(null);

                    Assert.True(client.Portal.LoggedIn());
                    Assert.Equal(CoDesignerPanelState.UnavailableWorkspace, main.State);
                    Assert.Null(main.HomeViewModel.DefaultPullCommand);
                }
            }
            finally
            {
                // Disposed in finally so a failed assertion does not leave the host client alive
                // for the next test.
                client.Dispose();
            }
        }

        /// <summary>Under Mono a type whose members need WPF loads, but MEF cannot read it.</summary>
        private static bool Readable(Type type)
        {
            // The count is always at least zero; the comparison only forces MEF to read every
            // export definition, so a load failure throws inside the try.
            try { return new TypeCatalog(type).Parts.SelectMany(p => p.ExportDefinitions).Count() >= 0; }
            catch (Exception e) when (e is TypeLoadException || e is FileNotFoundException) { return false; }
        }

        [WpfFact]
        public void The_factorys_module_shows_its_panel_over_the_composed_MainViewModel()
        {
            // This client gets a Windows Forms form, which showing a panel needs; the first test
            // passes null.
            var client = new Client(null, new string[0], new System.Windows.Forms.Form());
            try
            {
                var module = (MechatronicModule)new CSharpPlugin.PluginFactory().InvokePluginFactory((IClient)client.Proxy);
                client.AddModule(module);
                string parameters = "";

                // Showing the collaboration window is expected to have finished the module's model
                // initialization by the time Run returns.
                client.Run("Mechatronic:ShowMechatronicCollaborationWindow", ref parameters, null);

                Assert.Equal(TaskStatus.RanToCompletion, module.ModelInitTask.Status);
                Assert.Equal(CoDesignerPanelState.NoLoggedIn, module.MainViewModel.State);
                Assert.True(client.GuiManager.IsPanelVisibleInCurrentForm("MechatronicCollaboration"));
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}
