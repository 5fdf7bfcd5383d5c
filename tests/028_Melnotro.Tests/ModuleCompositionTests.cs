/*
 * Writes a small board description to a temp file, wraps it in a host client and a module object,
 * and composes the module's six assemblies into one MEF container. It then initializes the hosting
 * service with the module, runs a push through AutoCommands, and reads the IDX back from a fresh
 * folder. The finally block disposes the client, calls CleanUp on both GlobalVars classes and
 * removes the temp file and folder, so later tests in the process start without this board.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DXP;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SWPCB.Tests
{
    /// <summary>
    /// The module's services composed from the files it loads (as MechatronicModule.Compose does; under Mono the module
    /// itself stops where the panel builds its WPF pane): the push of AutoCommand exports the host's board as IDX into
    /// the test folder through the composed user actions, their server connection, repository and UI services.
    /// </summary>
    public class ModuleCompositionTests
    {
        /// <summary>The host's module object the services read their options through (MechatronicModule's base).</summary>
        private sealed class HostModule : ServerModule
        {
            /// <summary>
            /// The base receives the client and the module name "Mechatronic".
            /// </summary>
            public HostModule(IClient client) : base(client, "Mechatronic") { }
            /// <summary>
            /// Every document request returns null, so the module holds no server documents of its
            /// own.
            /// </summary>
            protected override IServerDocument NewDocumentInstance(string argKind, string argFileName) => null;
        }

        [Fact]
        public void Push_through_the_modules_composition_writes_the_boards_idx()
        {
            var boardFile = Path.GetTempFileName();
            // The GUID keeps parallel runs apart; the folder is not created here, which is why the
            // finally block checks that it exists before deleting it.
            var folder = Path.Combine(Path.GetTempPath(), "swpcb-push-" + Guid.NewGuid().ToString("N"));
            // The outline is a 2000 by 1500 rectangle with four corners, which gives the four
            // CartesianPoints the IDX check expects.
            File.WriteAllText(boardFile, string.Join("\n",
                "board FileName=demo.PcbDoc XOrigin=0 YOrigin=0",
                "outline 0,0 2000,0 2000,1500 0,1500",
                "signal \"Top Layer\" Layer=eV6_TopLayer CopperThickness=1.4",
                "dielectric \"Core\" Layer=eV6_NoLayer V7ID=16842752 DielectricHeight=28 DielectricMaterial=FR-4",
                "signal \"Bottom Layer\" Layer=eV6_BottomLayer CopperThickness=1.4"));
            var client = new Client(BoardFile.Read(boardFile), new string[0], null);
            var module = new HostModule((IClient)client.Proxy);
            try
            {
                var moduleFolder = Path.GetDirectoryName(typeof(MechatronicModule).Assembly.Location);
                var catalog = new AggregateCatalog();
                foreach (var file in new[] { "Core", "Core.Server.Net", "Core.Windows", "Platform", "HostingSW", "SWPCB" })
                    catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(moduleFolder, "Melnotro.Designer.Mechatronic." + file + ".dll")));
                using (var container = new CompositionContainer(catalog, true))
                {
                    // The container is registered both as an ExportProvider and as itself, so
                    // parts importing either contract get this same container.
                    container.ComposeExportedValue<ExportProvider>(container);
                    container.ComposeExportedValue(container);
                    // Runs before the push, so the composed services have the host module to read
                    // their options through.
                    container.GetExportedValue<Platform.IPlatformHostingService>().Initialize(module);

                    // The command text holds pipe-separated key=value pairs: the command name and
                    // the target folder.
                    var result = new AutoCommands("command=push|folder=" + folder, container.GetExportedValue<IUserActionsService>()).Process();

                    Assert.EndsWith("result=ok", result);
                    var idx = XDocument.Load(Path.Combine(folder, "design.idx"));
                    Assert.Equal("EDMDDataSet", idx.Root.Name.LocalName);
                    // At least four points, one for each corner of the outline.
                    Assert.True(idx.Descendants().Count(e => e.Name.LocalName == "CartesianPoint") >= 4);
                }
            }
            finally
            {
                client.Dispose();
                DXP.GlobalVars.CleanUp();
                PCB.GlobalVars.CleanUp();
                File.Delete(boardFile);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
