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
                container.ComposeExportedValue(new HostingStartTests.Recorder<IApplicationSpecificServiceFactory>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<IRepositoryService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<Contracts.Composition.IComponentCompositionService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<IServerSettingsService>().Instance);
                container.ComposeExportedValue(new HostingStartTests.Recorder<IProductSpecificFlags>().Instance);
                Services = new CompositionContainer(new TypeCatalog(typeof(Mechatronic.Core.BoardGeometryService), typeof(DesignChangesPolicy), typeof(SwDesignShapeService), typeof(SwBoardDesignService),
                    Core.GetType("Melnotro.Designer.Mechatronic.DesignExportService"), Core.GetType("Melnotro.Designer.Mechatronic.DesignImportService"),
                    Core.GetType("Melnotro.Designer.Mechatronic.DataSerializationService"), Core.GetType("Melnotro.Designer.Mechatronic.DesignChangeDetectionService")), container);
                Services.ComposeExportedValue(Errors.Instance);
            }

            /// <summary>
            /// The design as the other side's revision reaches the add-in: IDX written and read back, its models named by
            /// their part (as the repository's download names them).
            /// </summary>
            public BoardDesignData Received(BoardDesignData design)
            {
                var stream = new MemoryStream();
                Services.GetExportedValue<IDesignExportService>().ExportDesign(design, stream);
                stream.Position = 0;
                var received = (BoardDesignData)Services.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());
                foreach (var type in received.ComponentTypes)
                    type.BodyShape.ModelData.ModelPartName = type.BodyShape.ModelData.ModelDisplayName;
                return received;
            }

            /// <summary>
            /// Applies the changes the detection finds between the received design and the host's current one (an empty
            /// board for a new one).
            /// </summary>
            public List<DesignChangeItem> Apply(BoardDesignData received, BoardDesignData current)
            {
                var changes = Services.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(received,
                    current ?? new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)).SelectMany(vm => vm.Changes).ToList();
                var context = new SwBoardContext
                {
                    Assembly = Assembly, BoardData = received, BoardFolderPath = Folder, PartsFolderPath = Folder,
                    Configuration = new SwDesigndataConfiguration { CurrentDesign = current as SwBoardDesignData }, SwBoard = (current as SwBoardDesignData)?.SwContext.SwBoard,
                };
                // As the board design service prepares a pull: the board part of the board the host's design was read from.
                context.BoardOutlinePart = context.SwBoard?.OutlinePart;
                context.BoardOutlineComponent = context.SwBoard?.OutlineComponent;
                context.MultiRegionContext.Initialize();
                new SwFromPcbImporter(context, new RigidFlexTests.FieldImports(Services)).ApplyChanges(changes, null);
                Assert.DoesNotContain(Errors.Calls, c => c.StartsWith("LogError"));
                return changes;
            }

            public HostDocument BoardPart => Host.Documents.Single(d => d.Title == "BoardOutline_Demo.sldprt");

            /// <summary>
            /// The components' model, the part SOIC8 in the parts folder; with typeId, carrying the type id the board design
            /// service's model import writes.
            /// </summary>
            public void AddModel(bool typeId)
            {
                var modelPath = Path.Combine(Folder, "SOIC8.sldprt");
                var model = Host.Open(new HostDocument(swDocumentTypes_e.swDocPART, modelPath));
                SwDocumentService.SetDocumentCustomProperty(model, "Mechatronic Part Type", DesignChangeItem.PartCategory.Component.ToString());
                if (typeId)
                    SwDocumentService.SetDocumentCustomProperty(model, "Mechatronic Component Type ID", "SOIC8");
                File.WriteAllText(modelPath, "model");
            }

            /// <summary>The board as the board design service reads it from the host: its board assembly and board part.</summary>
            public SwBoardContext HostBoard()
            {
                var context = new SwBoardContext { Assembly = Assembly, ExportedPartsFolderPath = Folder };
                SwComponents.TryFindBoardOutlinePart(context, true);
                context.MultiRegionContext.Initialize();
                context.SwBoard = new SwBoardAssembly(context);
                return context;
            }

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
                    BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { RigidFlexTests.Rectangle(0, 0, 2000 * MilsToCoords, 1500 * MilsToCoords) } },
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

        /// <summary>A 2000 x 1500 mil board with a square hole H1 and the component U1 (its model the part SOIC8).</summary>
        private static BoardDesignData Board(int holeSize, int componentX)
        {
            var type = new BoardComponentType
            {
                Id = "SOIC8", BodyShape = new ComponentBodyShape { Shape = RigidFlexTests.Rectangle(-20000, -20000, 20000, 20000), Height = 15000, ModelData = new Board3dBodyModelData { ModelDisplayName = "SOIC8", ModelIdOnServer = "M-SOIC8" } },
            };
            type.Components.Add(new BoardComponent { Id = "C-1", Designator = "U1", ComponentType = type, Location = new BoardPoint(componentX, 500 * MilsToCoords, 0), Placement = BoardComponentPlacement.Top });
            var hole = new BoardHole { Designator = "H1", OriginalDesignator = "H1", HoleType = HoleType.Rectangular, Size = new BoardPoint(holeSize, holeSize), Diameter = holeSize, UniqueID = "HU1", Location = new BoardPoint(1000 * MilsToCoords, 1000 * MilsToCoords, 0) };
            return new BoardDesignData(new[] { type }, new[] { hole }, new BoardCutout[0], false)
            {
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { RigidFlexTests.Rectangle(0, 0, 2000 * MilsToCoords, 1500 * MilsToCoords) } },
                BoardThickness = 630000,
                BoardLayers = new List<BoardLayer>(),
            };
        }

        /// <summary>
        /// The pulled board pushed back as the board design service reads it (the exporter over the board assembly): U1 and U2
        /// of one footprint, the square hole H1, the round hole H2 and the cutout C1 (under its own designator) come back in board units. A model
        /// without the type id the model import writes is marked as a free body on the way (saved, closed, opened again).
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void A_pulled_board_is_pushed_back_with_its_components_holes_and_cutout(bool modelHasTypeId)
        {
            using (var pull = new Pull())
            {
                pull.AddModel(modelHasTypeId);
                var board = Board(100 * MilsToCoords, 500 * MilsToCoords);
                var type = board.ComponentTypes.Single();
                type.Components.Add(new BoardComponent { Id = "C-2", Designator = "U2", ComponentType = type, Location = new BoardPoint(1500 * MilsToCoords, 500 * MilsToCoords, 0), Placement = BoardComponentPlacement.Top });
                var round = new BoardHole { Designator = "H2", OriginalDesignator = "H2", HoleType = HoleType.Circular, Size = new BoardPoint(50 * MilsToCoords, 50 * MilsToCoords), Diameter = 50 * MilsToCoords, UniqueID = "HU2", Location = new BoardPoint(300 * MilsToCoords, 1200 * MilsToCoords, 0) };
                var cutout = new BoardCutout { Designator = "C1", UniqueID = "CU1", Shape = new ComplexShape { Shapes = new GeometricShape[] { RigidFlexTests.Rectangle(1400 * MilsToCoords, 1000 * MilsToCoords, 1800 * MilsToCoords, 1300 * MilsToCoords) } } };
                pull.Apply(pull.Received(new BoardDesignData(board.ComponentTypes, board.Holes.Concat(new[] { round }).ToArray(), new[] { cutout }, false)
                {
                    BoardOutline = board.BoardOutline, BoardThickness = board.BoardThickness, BoardLayers = board.BoardLayers,
                }), null);

                // A free body's export is hashed by the composed hashing service.
                UiFactory.ComponentCompositionServiceInstance = new RigidFlexTests.FieldImports(new CompositionContainer(new TypeCatalog(typeof(HashingService))));
                var pushed = new Design.SwToPcbExporter().GetDesignData(pull.HostBoard(), null);
                UiFactory.ComponentCompositionServiceInstance = null;

                Assert.Equal(new[] { ("U1", new BoardPoint(5000000, 5000000, 0), !modelHasTypeId), ("U2", new BoardPoint(15000000, 5000000, 0), !modelHasTypeId) },
                    pushed.ComponentTypes.Single().Components.Select(c => (c.Designator, c.Location, c.IsFree3DBody)).OrderBy(c => c.Designator));
                var h1 = pushed.Holes.Single(h => h.Designator == "H1");
                var h2 = pushed.Holes.Single(h => h.Designator == "H2");
                Assert.Equal(new object[] { HoleType.Rectangular, new BoardPoint(1000000, 1000000, 0), new BoardPoint(10000000, 10000000, 0), HoleType.Circular, 500000, new BoardPoint(3000000, 12000000, 0) },
                    new object[] { h1.HoleType, h1.Size, h1.Location, h2.HoleType, h2.Diameter, h2.Location });
                Assert.Equal("C1", pushed.Cutouts.Single().Designator);
                Assert.Equal(new[] { new BoardPoint(14000000, 10000000), new BoardPoint(18000000, 10000000), new BoardPoint(18000000, 13000000), new BoardPoint(14000000, 13000000) },
                    RigidFlexTests.Points(pushed.Cutouts.Single().Shape).Distinct());
            }
        }

        [Fact]
        public void The_detections_changes_for_a_resized_hole_and_a_moved_component_are_applied_to_the_board()
        {
            using (var pull = new Pull())
            {
                pull.AddModel(false);
                var first = pull.Received(Board(100 * MilsToCoords, 500 * MilsToCoords));
                pull.Apply(first, null);

                // The board as the host holds it after that pull (its board assembly, the pulled design) against the same
                // board with H1 150 mil wide and U1 300 mil to the right.
                var context = pull.HostBoard();
                var current = new SwBoardDesignData(context, first.ComponentTypes, first.Holes, first.Cutouts) { BoardOutline = first.BoardOutline, BoardThickness = first.BoardThickness, BoardLayers = first.BoardLayers };
                var changes = pull.Apply(pull.Received(Board(150 * MilsToCoords, 800 * MilsToCoords)), current);

                Assert.Contains((DataChangeType.ShapeChanged, DataChangeObjectType.Hole, "H1"), changes.Select(c => (c.ChangeType, c.ObjectType, c.ObjectDesignator)));
                Assert.Contains((DataChangeType.Updated, DataChangeObjectType.Component, "U1"), changes.Select(c => (c.ChangeType, c.ObjectType, c.ObjectDesignator)));
                var u1 = (HostComponent)pull.Assembly.Components.Single(c => c.ComponentReference == "U1");
                Assert.Equal(0.02032, ((double[])u1.Transform.ArrayData)[9], 9);
                var cut = pull.BoardPart.AllFeatures().Where(f => f.TypeName == "Cut" && !f.Suppressed).Select(f => f.SubFeatures.OfType<HostSketch>().Single()).Single();
                var corners = cut.Segments.SelectMany(seg => new[] { seg.Start, seg.End }).ToList();
                Assert.Equal(0.00381, corners.Max(p => p[0]) - corners.Min(p => p[0]), 9);
            }
        }

        /// <summary>A new holes sketch made by one round of changes: the next round adds only its own hole.</summary>
        [Fact]
        public void A_new_holes_sketch_gets_each_queued_hole_once()
        {
            using (var pull = new Pull())
            {
                pull.AddModel(false);
                pull.Apply(pull.Received(Board(100 * MilsToCoords, 500 * MilsToCoords)), null);
                var holes = new SwSketchBasedHoles(pull.BoardPart);
                foreach (var (designator, x) in new[] { ("H5", 400), ("H6", 1600) })
                {
                    holes.EnqueueAdding(new BoardHole { Designator = designator, OriginalDesignator = designator, HoleType = HoleType.Rectangular, Size = new BoardPoint(500000, 500000), Diameter = 500000, UniqueID = "U" + designator, Location = new BoardPoint(x * MilsToCoords, 300 * MilsToCoords, 0) });
                    holes.ProcessChanges(pull.BoardPart);
                }

                // As the board is read back: its holes sketches loaded from the board part.
                Assert.Equal(new[] { "H1", "H5", "H6" }, pull.HostBoard().SwBoard.HoleCollector.HolesObjects.SelectMany(o => o.RetrieveHoles()).Select(h => h.Designator).OrderBy(d => d));
            }
        }
    }
}
