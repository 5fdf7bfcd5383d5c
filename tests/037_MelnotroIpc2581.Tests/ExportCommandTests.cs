/*
 * RunCommand creates the plug-in module for a TestBoard, launches the ExportPCBToIPC2581 command,
 * and lets a DialogAnswer fill in and close the settings dialog when it is shown. It then requires
 * that no message box appeared and returns the expected output path, the board's file name with
 * "_IPC-2581.xml" appended. The facts load that file and check the revision, units, layers, holes,
 * components and rounding that the chosen settings and board options produce. The error and cancel
 * facts check that no file is written.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DXP;
using Xunit;
using Version = Melnotro.Ipc2581.Configuration.Configuration.IPC2581Version;

namespace Melnotro.Ipc2581.Tests
{
    public class ExportCommandTests
    {
        /// <summary>
        /// Elements of the IPC-2581 namespace are looked up under this name.
        /// </summary>
        private static readonly XNamespace Ipc = "http://webstds.ipc.org/2581";

        private static string RunCommand(TestBoard board, DialogAnswer answer)
        {
            var module = (ServerModule)new CSharpPlugin.PluginFactory().InvokePluginFactory(board.Client);
            string parameters = "";
            // Disposing the answer detaches its idle handler before the message check, so later
            // message boxes are not swallowed.
            using (answer)
            {
                // The command gets an empty parameter string and no extra argument.
                module.CommandLauncher.LaunchCommand("ExportPCBToIPC2581", ref parameters, null);
                Assert.True(answer.Answered);
            }
            // The collected messages become the failure text, so an unexpected dialog shows its
            // title and text.
            Assert.True(answer.Messages.Count == 0, string.Join("\n", answer.Messages));
            return board.FileName + "_IPC-2581.xml";
        }

        /// <summary>
        /// Finds the one Line that carries a startX attribute; Single fails if the board yields
        /// none or more than one.
        /// </summary>
        private static XElement Track(XDocument doc)
        {
            return doc.Descendants().Single(e => e.Name.LocalName == "Line" && e.Attribute("startX") != null);
        }

        [Fact]
        public void Command_writes_revision_B_metric_file_beside_the_board()
        {
            var board = new TestBoard(TempFolder.Create());

            var doc = XDocument.Load(RunCommand(board, new DialogAnswer(Version.B, EDimensionStyle.Metric, 6)));

            Assert.Equal("IPC-2581", doc.Root.Name.LocalName);
            Assert.Equal("B", (string)doc.Root.Attribute("revision"));
            // Metric in the dialog gives MILLIMETER in the CadHeader.
            Assert.Equal("MILLIMETER", (string)doc.Root.Element(Ipc + "Ecad").Element(Ipc + "CadHeader").Attribute("units"));
            Assert.Equal(new[] { "Top Layer", "Bottom Layer", "Drill Drawing (Top Layer-Bottom Layer)", "Drill Guide (Top Layer-Bottom Layer)" },
                doc.Descendants(Ipc + "Layer").Select(l => (string)l.Attribute("name")));
            Assert.Equal("GND", (string)Track(doc).Parent.Parent.Attribute("net"));
            // 1800 mil × 0.0254 = 45.72 mm.
            Assert.Equal("45.72", (string)Track(doc).Attribute("endX"));
            // The 12 mil via hole and the 35 mil pad hole, in their pad stacks and on the drill
            // guide layer.
            var holes = doc.Descendants(Ipc + "LayerHole").ToDictionary(h => (string)h.Attribute("name"), h => (string)h.Attribute("diameter"));
            // 12 mil × 0.0254 = 0.3048 mm, and 35 mil × 0.0254 = 0.889 mm.
            Assert.Equal("0.3048", holes["Via_1"]);
            Assert.Equal("0.889", holes["1 Hole"]);
            // The diameters are sorted as strings, which puts "0.3048" before "0.889".
            Assert.Equal(new[] { "0.3048", "0.889" },
                doc.Descendants(Ipc + "Hole").Select(h => (string)h.Attribute("diameter")).OrderBy(d => d));
            // Component R1 with its package and BOM line; designators carry the board name.
            var component = doc.Descendants(Ipc + "Component").Single();
            // The board name "Sample" and an underscore come before the designator R1.
            Assert.Equal("Sample_R1", (string)component.Attribute("refDes"));
            Assert.Equal("0805", (string)component.Attribute("packageRef"));
            Assert.Equal("0805", (string)doc.Descendants(Ipc + "Package").Single().Attribute("name"));
            Assert.Equal("Sample_R1", (string)doc.Descendants(Ipc + "BomItem").Single().Element(Ipc + "RefDes").Attribute("name"));
        }

        [Fact]
        public void A_slot_pad_tented_on_top_cuts_the_copper_but_not_the_top_solder_mask()
        {
            var board = new TestBoard(TempFolder.Create(), tentedSlot: true);

            var doc = XDocument.Load(RunCommand(board, new DialogAnswer(Version.B, EDimensionStyle.Metric, 6)));

            // Each slot cavity is tied to the layerRef of its nearest enclosing LayerFeature.
            var layers = doc.Descendants(Ipc + "SlotCavity").Select(s => (string)s.Ancestors(Ipc + "LayerFeature").First().Attribute("layerRef"));
            Assert.Contains("Top Layer", layers);
            Assert.DoesNotContain("Top Solder", layers);
        }

        [Fact]
        public void A_hidden_component_is_left_out_and_its_pad_kept()
        {
            var board = new TestBoard(TempFolder.Create(), hiddenComponent: true);

            var doc = XDocument.Load(RunCommand(board, new DialogAnswer(Version.B, EDimensionStyle.Metric, 6)));

            Assert.Empty(doc.Descendants(Ipc + "Component"));
            // The pad's 0.889 mm hole is still written although its component is omitted.
            Assert.Contains("0.889", doc.Descendants(Ipc + "Hole").Select(h => (string)h.Attribute("diameter")));
        }

        [Fact]
        public void Revision_units_and_precision_chosen_in_the_dialog_show_in_the_file()
        {
            var board = new TestBoard(TempFolder.Create());

            // Revision A, imperial units and one decimal place.
            var text = File.ReadAllText(RunCommand(board, new DialogAnswer(Version.A, EDimensionStyle.Imperial, 1)));

            var doc = XDocument.Parse(text);
            Assert.Equal("A", (string)doc.Root.Attribute("revision"));
            Assert.Contains("units=\"INCH\"", text);
            // 1800 mil is 1.8 inch; the 250 mil track height rounds to one decimal: 0.2
            Assert.Contains("1.8", text);
            // The quotes make this match an attribute value of 0.2 itself; the next line rules out
            // the unrounded 0.25.
            Assert.Contains("\"0.2\"", text);
            Assert.DoesNotContain("0.25", text);
        }

        [Fact]
        public void Without_an_open_board_the_command_shows_the_error_and_writes_nothing()
        {
            var board = new TestBoard(TempFolder.Create());
            // With no current board the command fails inside the export, and the test expects its
            // error message box instead.
            board.CurrentBoard = null;
            var module = (ServerModule)new CSharpPlugin.PluginFactory().InvokePluginFactory(board.Client);
            string parameters = "";

            using (var answer = new DialogAnswer(Version.B, EDimensionStyle.Metric, 6))
            {
                module.CommandLauncher.LaunchCommand("ExportPCBToIPC2581", ref parameters, null);

                // Only the error box appears, because the export fails before the settings dialog
                // is shown.
                Assert.Single(answer.Messages);
                Assert.StartsWith("IPC-2581 Export Error: System.NullReferenceException", answer.Messages[0]);
            }
            // The board's folder stays empty.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(board.FileName)));
        }

        [Fact]
        public void Cancelling_the_dialog_writes_no_file()
        {
            var board = new TestBoard(TempFolder.Create());

            // ok: false presses CancelBtn instead of OkButton.
            string file = RunCommand(board, new DialogAnswer(Version.B, EDimensionStyle.Metric, 6, ok: false));

            Assert.False(File.Exists(file));
        }
    }
}
