using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.swconst;
using SolidWorks.StandIn;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Tests
{
    /// <summary>
    /// A board pulled as the program pulls it: the design written and read back by the core's IDX export and import, the
    /// changes found by the core's change detection against the board the host holds, applied by the add-in's importer on
    /// the in-memory host (the hosting service started, so the host's lengths are the measurement service's).
    /// </summary>
    [Collection("SOLIDWORKS host")]
    public class BoardPullTests
    {
        private const int MilsToCoords = 10000;

        private static readonly System.Reflection.Assembly Core = System.Reflection.Assembly.Load("Melnotro.Designer.Mechatronic.Core");

        private static PolylineShape Rectangle(int x0, int y0, int x1, int y1) => new PolylineShape
        {
            Points = new[] { new BoardPoint(x0, y0), new BoardPoint(x1, y0), new BoardPoint(x1, y1), new BoardPoint(x0, y1), new BoardPoint(x0, y0) }
        };

        private sealed class Pull : IDisposable
        {
            public HostApp Host;
            public CompositionContainer Container;
            public CompositionContainer Services;
            public HostingStartTests.Recorder<IErrorHandlingService> Errors = new HostingStartTests.Recorder<IErrorHandlingService>();
            public HostDocument Assembly;
            public string Folder;

            public Pull()
            {
                var (host, _, container, _) = HostingStartTests.Start();
                Host = host;
                Container = container;
                Folder = Path.Combine(Path.GetTempPath(), "pull-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                Assembly = host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, Path.Combine(Folder, "Demo.SLDASM")));
                container.ComposeExportedValue(new HostingStartTests.Recorder<ISwSettingsService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<ISwBoardDesignService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<IBoardDesignService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<IServerSettingsService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<IProductSpecificFlags>().Instance);
                Services = new CompositionContainer(new TypeCatalog(typeof(Mechatronic.Core.BoardGeometryService), typeof(DesignChangesPolicy), typeof(SwDesignShapeService),
                    Core.GetType("Melnotro.Designer.Mechatronic.DesignExportService"), Core.GetType("Melnotro.Designer.Mechatronic.DesignImportService"),
                    Core.GetType("Melnotro.Designer.Mechatronic.DataSerializationService"), Core.GetType("Melnotro.Designer.Mechatronic.DesignChangeDetectionService")), container);
                Services.ComposeExportedValue(Errors.Instance);
            }

            /// <summary>The design as the other side's revision reaches the add-in: IDX written and read back.</summary>
            public BoardDesignData Received(BoardDesignData design)
            {
                var stream = new MemoryStream();
                Services.GetExportedValue<IDesignExportService>().ExportDesign(design, stream);
                stream.Position = 0;
                return (BoardDesignData)Services.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());
            }

            /// <summary>
            /// Applies the changes the detection finds between the received design and the host's current one. The outline
            /// change of a new board is handed as the detection writes it (kind and details): the detection's own grouping
            /// of its changes fails on an outline change (it keys it as a component by its empty designator), so it runs
            /// here against a board of the same outline.
            /// </summary>
            public List<DesignChangeItem> Apply(BoardDesignData received, BoardDesignData current)
            {
                var outline = current ?? new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
                    { BoardOutline = received.BoardOutline, BoardThickness = received.BoardThickness, BoardLayers = new List<BoardLayer>() };
                var changes = Services.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(received, outline).SelectMany(vm => vm.Changes).ToList();
                if (current == null)
                    changes.Insert(0, new DesignChangeItem { ChangeType = DataChangeType.OutlineChanged, BoardOutlineChangeDetails = "Shape" });
                var context = new SwBoardContext
                {
                    Assembly = Assembly, BoardData = received, BoardFolderPath = Folder, PartsFolderPath = Folder,
                    Configuration = new SwDesigndataConfiguration { CurrentDesign = current as SwBoardDesignData },
                };
                SwComponents.TryFindBoardOutlinePart(context, false);
                new SwFromPcbImporter(context, new RigidFlexTests.FieldImports(Services)).ApplyChanges(changes, null);
                Assert.DoesNotContain(Errors.Calls, c => c.StartsWith("LogError"));
                return changes;
            }

            public HostDocument BoardPart => Host.Documents.Single(d => d.Title == "BoardOutline_Demo.sldprt");

            public void Dispose()
            {
                Services.Dispose();
                Container.Dispose();
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void A_pulled_board_is_built_in_metres_at_its_real_size()
        {
            using (var pull = new Pull())
            {
                // 50.8 x 38.1 mm (2000 x 1500 mil), 1.6 mm thick (1.6 / 0.0254 mil), in the board units of the design data.
                var design = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
                {
                    BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 2000 * MilsToCoords, 1500 * MilsToCoords) } },
                    BoardThickness = (int)Math.Round(1.6 / 0.0254 * MilsToCoords),
                    BoardLayers = new List<BoardLayer>(),
                };
                var received = pull.Received(design);

                pull.Apply(received, null);

                var board = pull.BoardPart.Features.Single(f => f.Name == "Board");
                var points = board.SubFeatures.OfType<HostSketch>().Single().Segments.SelectMany(s => new[] { s.Start, s.End }).ToList();
                Assert.Equal(0.0016, ((HostExtrudeData)board.Definition).GetDepth(true), 7);
                Assert.Equal(0.0508, points.Max(p => p[0]) - points.Min(p => p[0]), 7);
                Assert.Equal(0.0381, points.Max(p => p[1]) - points.Min(p => p[1]), 7);
            }
        }
    }
}
