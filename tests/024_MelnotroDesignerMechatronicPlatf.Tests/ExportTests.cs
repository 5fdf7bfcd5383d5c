/*
 * Exports a board read from a small text description through the platform's PcbExporter and checks
 * the design data produced. The file is parsed by BoardFile.Read and wrapped in an ExportBoard.
 * That board is reached as the current board through ExportClient, which answers only the "PCB"
 * module, and then ExportPcbServer. ExportBoard forwards the file name, iterators, outline and
 * layer stack to the parsed board, and fixes the display unit at metric and the origin at zero.
 * The globals are cleaned up and the temporary file deleted in finally.
 */
using System;
using System.IO;
using System.Linq;
using DXP;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Platform.Tests
{
    public class ExportTests
    {
        [Fact]
        public void Board_is_read_into_design_data_with_its_units_thickness_layer_stack_and_outline()
        {
            // A fresh temporary file holds the board description for this run only.
            var file = Path.GetTempFileName();
            // Board name and origin, a 2000 x 1500 mil rectangular outline, and a stack of top
            // copper, a core dielectric and bottom copper.
            File.WriteAllText(file, string.Join("\n",
                "board FileName=demo.PcbDoc XOrigin=0 YOrigin=0",
                "outline 0,0 2000,0 2000,1500 0,1500",
                "signal \"Top Layer\" Layer=eV6_TopLayer CopperThickness=1.4",
                "dielectric \"Core\" Layer=eV6_NoLayer V7ID=16842752 DielectricHeight=28 DielectricMaterial=FR-4",
                "signal \"Bottom Layer\" Layer=eV6_BottomLayer CopperThickness=1.4"));
            var board = new ExportBoard(BoardFile.Read(file));
            DXP.GlobalVars.Client = (IClient)new ExportClient(new ExportPcbServer(board)).Proxy;
            try
            {
                // The exporter is built over the board's proxy.
                var exporter = new PcbExporter(null, (IPCB_Board)board.Proxy, false, PlatformFlavor.AD);
                var data = exporter.GetDesignData(new DesignDataConfiguration { ApplicationSpecificConfiguration = new PlatformDesignDataConfiguration() }, new ProgressUtil());

                Assert.Equal("demo.PcbDoc", data.DesignFileName);
                // Metric comes from ExportBoard's fixed display unit, not from the file.
                Assert.Equal(BoardUnitType.Metric, data.Unit);
                // The stack sums to 1.4 + 28 + 1.4 = 30.8 mil, which is 308000 at 10000
                // coordinates per mil.
                Assert.Equal(308000, data.BoardThickness);
                // The dielectric reports an internal position between the two signal layers, and
                // the order follows the file.
                Assert.Equal(new[] { ("Top Layer", BoardLayerType.Signal, BoardLayerPosition.Top), ("Core", BoardLayerType.Dielectric, BoardLayerPosition.Internal),
                    ("Bottom Layer", BoardLayerType.Signal, BoardLayerPosition.Bottom) }, data.BoardLayers.Select(l => (l.Name, l.LayerType, l.LayerPosition)));
                var corners = ((ComplexShape)data.BoardOutline).Shapes.SelectMany(s => ((PolylineShape)s).Points).Select(p => (p.X, p.Y)).Distinct();
                // 2000 mil and 1500 mil become 20000000 and 15000000 at 10000 coordinates per mil.
                Assert.Equal(new[] { (0, 0), (20000000, 0), (20000000, 15000000), (0, 15000000) }, corners);
            }
            finally
            {
                // Both global cleanups run, and the temporary file is removed, even when an
                // assertion fails.
                DXP.GlobalVars.CleanUp();
                PCB.GlobalVars.CleanUp();
                File.Delete(file);
            }
        }
    }

    /// <summary>
    /// Serves the board interface from a parsed PcbHost.Board, adding fixed answers for unit,
    /// origin and solder mask colour.
    /// </summary>
    internal sealed class ExportBoard : HostObject
    {
        private readonly PcbHost.Board inner;
        public ExportBoard(PcbHost.Board inner) { this.inner = inner; }
        protected override Type[] Interfaces => new[] { typeof(IPCB_Board) };
        public int Internal_GetState_DisplayUnit() => (int)TUnit.eMetric;
        public string GetState_FileName() => inner.Get<string>("FileName");
        public object Internal_BoardIterator_Create() => inner.Internal_BoardIterator_Create();
        /// <summary>
        /// Only clears the caller's reference; there is nothing to release.
        /// </summary>
        public void BoardIterator_Destroy(ref object iterator) { iterator = null; }
        public object Internal_GetState_BoardOutline() => inner.Outline;
        public object Internal_LayerIterator() => inner.Internal_LayerIterator();
        /// <summary>
        /// A new layer stack object on each call, iterating the same parsed board.
        /// </summary>
        public object Internal_GetState_LayerStack() => new ExportLayerStack(inner);
        public int GetState_WorldXOrigin() => 0;
        public int GetState_WorldYOrigin() => 0;
        public uint GetState_ViewConfigTopSolderMaskColor3D() => 0x00AA00;
    }

    internal sealed class ExportLayerStack : HostObject
    {
        private readonly PcbHost.Board board;
        public ExportLayerStack(PcbHost.Board board) { this.board = board; }
        /// <summary>
        /// The stack's iterator is the board's own layer iterator.
        /// </summary>
        protected override Type[] Interfaces => new[] { typeof(IPCB_LayerStack) };
        public object Internal_Iterator() => board.Internal_LayerIterator();
    }

    internal sealed class ExportPcbServer : HostObject
    {
        private readonly ExportBoard board;
        public ExportPcbServer(ExportBoard board) { this.board = board; }
        /// <summary>
        /// Answers both as a generic server module and as the PCB server.
        /// </summary>
        protected override Type[] Interfaces => new[] { typeof(IServerModule), typeof(IPCB_ServerInterface) };
        public object Internal_GetCurrentPCBBoard() => board;
    }

    internal sealed class ExportClient : HostObject
    {
        private readonly ExportPcbServer server;
        public ExportClient(ExportPcbServer server) { this.server = server; }
        protected override Type[] Interfaces => new[] { typeof(IClient) };
        /// <summary>
        /// Any module name other than "PCB" gets null.
        /// </summary>
        public object Internal_GetServerModuleByName(string name) => name == "PCB" ? server : null;
    }
}
