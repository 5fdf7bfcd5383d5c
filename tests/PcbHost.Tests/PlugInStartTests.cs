/*
 * Runs plug-in assemblies through the host program's entry points (Program.Run,
 * Program.RunOutputJob, LayerStackManager.Run and WriteImage) on sample files in the test output's
 * samples folder. Each test checks what the host wrote to HostLog.Out and any file the run
 * produced. Every test gives HostLog.Out a fresh StringWriter, so only its own run's lines are
 * checked. Tests that write files use a new temp folder and delete it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PcbHost.Tests
{
    /// <summary>The IPC-2581 plug-in (037) started by the stand-in host the way the host starts it.</summary>
    public class PlugInStartTests
    {
        [Fact]
        public void ShowCommentsPanel_ShowsTheBoardsCommentThreadsFromTheWorkspaceServer()
        {
            var log = new StringWriter();
            HostLog.Out = log;

            // The arguments are the plug-in assembly path, the command, an empty parameter string,
            // the board file and the panel names.
            Program.Run(typeof(Melnotro.CommentViewer.CommentsViewerServerModule).Assembly.Location, "ShowCommentsPanel", "",
                Path.Combine(Path.GetDirectoryName(typeof(PlugInStartTests).Assembly.Location), "samples", "board.txt"), new[] { "Panel_Comments" });

            // The panel's contents are logged in order, and the board's two comment threads appear
            // as two CommentThreadPanel entries.
            Assert.Contains("panel Comments shows: SettingsPanel | Display settings | CommentPanel | CommentThreadPanel | CommentThreadPanel", log.ToString());
        }

        [Fact]
        public void ShowGalvariaPanel_RunsWithTheModuleLoggingThroughTheHost()
        {
            var log = new StringWriter();
            HostLog.Out = log;

            // No panel names are passed here, unlike the comments test.
            Program.Run(typeof(Melnotro.Galvaria.Plugin.GalvariaServerModule).Assembly.Location, "ShowGalvariaPanel", "", Path.Combine(Samples, "board.txt"), new string[0]);

            // Under Mono the panel's WPF view cannot be built: the module logs and reports it, and the command still runs.
            Assert.Contains("log Galvaria error: ", log.ToString());
            Assert.Contains("panel Galvaria: its module failed to make it", log.ToString());
            // The command still finishes after the module reports that it could not make the
            // panel.
            Assert.Contains("command ShowGalvariaPanel done", log.ToString());
        }

        [Fact]
        public void ExportPcbToIpc2581_RunsOnTheSampleBoardAndWritesItsFile()
        {
            // A GUID in the folder name keeps runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "PcbHost.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                string board = Path.Combine(folder, "board.txt");
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(PlugInStartTests).Assembly.Location), "samples", "board.txt"), board);
                var log = new StringWriter();
                HostLog.Out = log;

                Program.Run(typeof(Melnotro.Ipc2581.GeneratorModule).Assembly.Location, "ExportPCBToIPC2581", "", board, new string[0]);

                // The output name comes from the board's document name, "demo.PcbDoc", not from
                // the file name board.txt.
                string output = Path.Combine(folder, "demo.PcbDoc_IPC-2581.xml");
                Assert.True(File.Exists(output), log.ToString());
                Assert.Contains("file written: " + output, log.ToString());
                Assert.Contains("clicked OK", log.ToString());
                // Each Component becomes "package on layer". The list is sorted, so the order in
                // the file does not matter.
                var components = XDocument.Load(output).Descendants().Where(e => e.Name.LocalName == "Component")
                    .Select(e => (string)e.Attribute("packageRef") + " on " + (string)e.Attribute("layerRef")).OrderBy(c => c);
                Assert.Equal(new[] { "HDR1X2 on Top Layer", "R0603 on Bottom Layer", "SO8 on Top Layer" }, components);
                // The last layer of the board's layer iterator is exported too.
                Assert.Contains(XDocument.Load(output).Descendants().Where(e => e.Name.LocalName == "Layer"), e => (string)e.Attribute("name") == "Keep-Out Layer");
                // The 28 mil core is written as a dielectric with its thickness in the stackup.
                var core = XDocument.Load(output).Descendants().Where(e => (string)e.Attribute("name") == "Core" || (string)e.Attribute("layerOrGroupRef") == "Core");
                Assert.Equal("DIELCORE", (string)core.Single(e => e.Name.LocalName == "Layer").Attribute("layerFunction"));
                // 28 mil times 0.0254 gives 0.7112 mm.
                Assert.Equal("0.7112", (string)core.Single(e => e.Name.LocalName == "StackupLayer").Attribute("thickness"));
            }
            finally
            {
                // Deleting recursively removes the copied board and the export together.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void OutputJob_GeneratesTheFileWithTheJobsSettings()
        {
            string folder = Path.Combine(Path.GetTempPath(), "PcbHost.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                HostLog.Out = new StringWriter();

                Program.RunOutputJob(typeof(Melnotro.OutputJobFactory).Assembly.Location, "IPC2581Version=A|MeasurementSystem=Imperial|FloatingPointPrecision=3",
                    Path.Combine(Samples, "board.txt"), folder);

                var doc = XDocument.Load(Path.Combine(folder, "demo.cvg"));
                Assert.Equal("A", (string)doc.Root.Attribute("revision"));
                Assert.Contains("units=\"INCH\"", doc.ToString());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LayerStackEditor_OkGivesTheStackTextBack()
        {
            var log = new StringWriter();
            HostLog.Out = log;

            int status = LayerStackManager.Run(typeof(Melnotro.Designer.LayerStackManager.Hosting.LayerStackManagerHost).Assembly.Location,
                Path.Combine(Samples, "stack.txt"));

            Assert.Equal(1, status);
            Assert.Contains("dialog \"Layer Stack Manager\": clicked OK", log.ToString());
            // The stack text given back is logged, and it includes the dielectric layer's name
            // record.
            Assert.Contains("|LAYER_V8_3NAME=Dielectric 1|", log.ToString());
        }

        [Fact]
        public void LayerStackImage_IsWrittenAsAPngOfTheGivenHeight()
        {
            string folder = Path.Combine(Path.GetTempPath(), "PcbHost.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                HostLog.Out = new StringWriter();

                LayerStackManager.WriteImage(typeof(Melnotro.Designer.LayerStackManager.Hosting.LayerStackManagerHost).Assembly.Location,
                    Path.Combine(Samples, "stack.txt"), 300, folder);

                using (var image = System.Drawing.Image.FromFile(Path.Combine(folder, "stack.png")))
                    Assert.Equal(300, image.Height);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The samples folder sits next to the test assembly.
        /// </summary>
        private static string Samples => Path.Combine(Path.GetDirectoryName(typeof(PlugInStartTests).Assembly.Location), "samples");
    }
}
