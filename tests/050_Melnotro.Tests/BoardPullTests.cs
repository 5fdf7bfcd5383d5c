using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using CreoStandIn;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Moq;
using NLog;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>
    /// A board pull on the stand-in Creo session (stubs/CreoHost): the other side's design, written as IDX by 022's
    /// export and read by its import as a pull downloads it, built or changed by the add-in's board design service
    /// (composed with the core's services; the outside ones mocks), and the pulled board pushed back by the same service.
    /// </summary>
    public class BoardPullTests
    {
        private const int Line = 2, Extrude = 917, DepthTo = 434, HoleDiameter = 82;
        private readonly CompositionContainer container;
        private readonly Mock<IErrorHandlingService> errors = new Mock<IErrorHandlingService>();

        public BoardPullTests()
        {
            var addin = typeof(PartsLibrary).Assembly;
            container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly), new TypeCatalog(typeof(PartsLibrary),
                addin.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.CreoBoardDesignService"), addin.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings.CreoSettingsService"))));
            errors.Setup(e => e.Logger).Returns(LogManager.GetLogger("050.Tests"));
            typeof(CreoApp.CreoHost.MechatronicAddin).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(errors.Object);
            container.ComposeExportedValue(new Mock<IRepositoryService>().Object);
            container.ComposeExportedValue(new Mock<IServerConnectionService>().Object);
            container.ComposeExportedValue(new Mock<Melnotro.Designer.Mechatronic.Plugin.Server.IPluginServerConnectionService>().Object);
            container.ComposeExportedValue(Mock.Of<IDocumentService>(d => d.EnclosureModels == new List<Contracts.Design.Board.EnclosureBody>()));
            container.ComposeExportedValue(new Mock<IDesignShapeService>().Object);
            container.ComposeExportedValue(new Mock<IAnalyticsService>().Object);
            container.ComposeExportedValue(new Mock<IHashingService>().Object);
            container.ComposeExportedValue(new Mock<IUiService>().Object);
            container.ComposeExportedValue(new Mock<Melnotro.Designer.Mechatronic.Interfaces.ILocalSettings>().Object);
            // The server names the MCAD model of a component type by its MCAD_MODEL property.
            container.ComposeExportedValue(Mock.Of<IServerSettingsService>(x => x.UseNativeMCADModels == true && x.DMSComponentName == "MCAD_MODEL"));
            container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
            container.ComposeExportedValue(Mock.Of<IHostingEnvironmentService>(h => h.HostApp == HostingApplicationType.Creo));
            container.ComposeExportedValue(new Mock<Interfaces.ICreoHostingService>().Object);
        }

        /// <summary>The design as the pull reads it: written by the other side's export, read by the import.</summary>
        private IDesignData Pulled(BoardDesignData board)
        {
            var stream = new MemoryStream();
            container.GetExportedValue<IDesignExportService>().ExportDesign(board, stream);
            stream.Position = 0;
            return container.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());
        }

        private void Apply(string assembly, IDesignData design, IList<DesignChangeItemsViewModel> changes, bool fresh, bool copper = false)
        {
            var service = container.GetExportedValue<IBoardDesignService>();
            service.GetType().GetMethod("ApplyChangesToBoard").Invoke(service, new object[] { new CreoDesignDataConfiguration { LocalFilesTestMode = true, EnableCopperCollaboration = copper,
                Project = new ProjectData { ModelName = assembly, RepositoryID = "R1" } }, design, changes, Settings(), false, null, fresh });
        }

        private int Mm(double mm) => container.GetExportedValue<IMeasurementUnitsService>().UnitToCoord(BoardUnitType.mm, mm);

        private BoardPoint[] Rect(double x0, double y0, double x1, double y1) => new[] { new BoardPoint(Mm(x0), Mm(y0), 0), new BoardPoint(Mm(x1), Mm(y0), 0),
            new BoardPoint(Mm(x1), Mm(y1), 0), new BoardPoint(Mm(x0), Mm(y1), 0), new BoardPoint(Mm(x0), Mm(y0), 0) };

        private Contracts.Settings.Caching.ServerSettingsLazyCache Settings() => new Contracts.Settings.Caching.ServerSettingsLazyCache(
            container.GetExportedValue<IServerSettingsService>(), container.GetExportedValue<IServerConnectionService>(), errors.Object, false);

        // 50.8 x 38.1 mm, 1.6 mm thick, in a design whose unit is mm: the new board part (its length unit inches, as
        // the stand-in's new models have) is sketched 2 x 1.5 in and extruded 0.0629921 in (1.6 mm).
        [Fact]
        public void A_pulled_board_is_built_at_its_real_size_in_the_part_unit()
        {
            var board = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
            {
                Unit = BoardUnitType.mm,
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = Rect(0, 0, 50.8, 38.1) } } },
                BoardThickness = Mm(1.6),
                BoardLayers = new List<BoardLayer>(),
            };
            // The board's new assembly, as a checkout makes it, shown in a window.
            CreoApp.CreoHost.CreoHostingService.NewAssembly("SIZE050").Display();

            Apply("SIZE050", Pulled(board), new List<DesignChangeItemsViewModel>(), true);

            var part = CreoSession.Features("SIZE050").Single(f => f.Item2 == 1000).Item3;
            var features = CreoSession.Features(part);
            var sketch = features.Single(f => f.Item3 == "board_outline").Item1;
            var points = CreoSession.SketchEntities(part, sketch).Where(e => e.Item1 == Line).SelectMany(e => new[] { (e.Item2[0], e.Item2[1]), (e.Item2[2], e.Item2[3]) }).ToList();
            Assert.Equal(2.0, points.Max(p => p.Item1) - points.Min(p => p.Item1), 6);
            Assert.Equal(1.5, points.Max(p => p.Item2) - points.Min(p => p.Item2), 6);
            var extrude = features.Single(f => f.Item2 == Extrude).Item1;
            Assert.Equal(0.0629921, CreoSession.FeatureElementDouble(part, extrude, DepthTo), 6);
        }

        private BoardDesignData Board(int holeDiameter, int componentX, bool withObjects = true)
        {
            var type = new BoardComponentType { Id = "R0603", Properties = new[] { Tuple.Create("MCAD_MODEL", "R0603") }, BodyShape = new ComponentBodyShape { Height = Mm(0.5), Shape = new PolylineShape { Points = new[] { new BoardPoint(-Mm(0.8), -Mm(0.4), 0),
                new BoardPoint(Mm(0.8), -Mm(0.4), 0), new BoardPoint(Mm(0.8), Mm(0.4), 0), new BoardPoint(-Mm(0.8), Mm(0.4), 0), new BoardPoint(-Mm(0.8), -Mm(0.4), 0) } },
                ModelData = new Board3dBodyModelData { ModelDisplayName = "R0603", ModelPartName = "R0603", ModelIdOnServer = "M1", ModelFileHash = "AB12", ModelFileExtension = ".step" } } };
            if (withObjects)
                type.Components.Add(new BoardComponent { Id = "C-1", Designator = "R1", ComponentType = type, Location = new BoardPoint(componentX, Mm(20), 0), Placement = BoardComponentPlacement.Top });
            return new BoardDesignData(withObjects ? new[] { type } : new BoardComponentType[0],
                withObjects ? new[] { new BoardHole { Designator = "H1", OriginalDesignator = "H1", UniqueID = "HU1", Diameter = holeDiameter, Location = new BoardPoint(Mm(5), Mm(5), 0) } } : new BoardHole[0], new BoardCutout[0], false)
            {
                Unit = BoardUnitType.mm,
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = Rect(0, 0, 50.8, 38.1) } } },
                BoardThickness = Mm(1.6),
                BoardLayers = new List<BoardLayer>(),
                CopperLayers = new List<BoardCopperLayer>(),
            };
        }

        // A 50 x 40 mm, 1.6 mm board in a design whose unit is mm, with the given holes and copper layers.
        private BoardDesignData Board50x40(BoardHole[] holes, params BoardCopperLayer[] copperLayers) => new BoardDesignData(new BoardComponentType[0], holes, new BoardCutout[0], false)
            { Unit = BoardUnitType.mm, BoardThickness = Mm(1.6), BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = Rect(0, 0, 50, 40) } } },
                BoardLayers = new List<BoardLayer>(), CopperLayers = copperLayers.ToList() };

        // The changes 022's detection finds between a board and the same board with its hole resized (1 to 2 mm) and
        // its component moved (x 10 to 30 mm) are applied: the hole is made again 2 mm wide and the component placed
        // at 30 mm, in the inches of the board's part and assembly.
        [Fact]
        public void A_resized_hole_and_a_moved_component_are_applied_as_the_detection_reports_them()
        {
            var detection = container.GetExportedValue<IDesignChangeDetectionService>();
            CreoApp.CreoHost.CreoHostingService.NewAssembly("CHANGE050").Display();
            CreoSession.OpenModel("R0603", 2, Path.GetTempPath());
            var first = Pulled(Board(Mm(1), Mm(10)));
            Apply("CHANGE050", first, detection.DetectDesignChanges(first, Board(Mm(1), Mm(10), false)), true);
            var part = CreoSession.Features("CHANGE050").Single(f => f.Item3.EndsWith("_BOARD")).Item3;
            var second = Pulled(Board(Mm(2), Mm(30)));

            Apply("CHANGE050", second, detection.DetectDesignChanges(second, first), false);

            var hole = CreoSession.Features(part).Single(f => f.Item3 == "Hole_H1").Item1;
            Assert.Equal(0.07874, CreoSession.FeatureElementDouble(part, hole, HoleDiameter), 5);
            var component = CreoSession.Features("CHANGE050").Single(f => f.Item3 == "R1").Item1;
            Assert.Equal(new[] { 1.181102, 0.787402, 0.062992 }, CreoSession.ComponentPosition("CHANGE050", component).Skip(12).Take(3).Select(v => Math.Round(v, 6)));
            Assert.DoesNotContain(errors.Invocations, i => i.Method.Name == "LogError");
        }

        // A board pulled with a round and a rectangular hole, a cutout and two components, pushed back through the
        // add-in's push: each comes back at its place and size, in board units (1e-7 in, so 5 mm is 1968503).
        [Fact]
        public void A_pulled_board_pushed_back_gives_its_holes_cutout_and_components_at_their_places()
        {
            var first = Board(Mm(1), Mm(10));
            var type = first.ComponentTypes.Single();
            type.Components.Add(new BoardComponent { Id = "C-2", Designator = "R2", ComponentType = type, Location = new BoardPoint(Mm(30), Mm(25), 0), Placement = BoardComponentPlacement.Top });
            var board = new BoardDesignData(first.ComponentTypes, first.Holes.Concat(new[] { new BoardHole { Designator = "H2", OriginalDesignator = "H2", UniqueID = "HU2",
                HoleType = HoleType.Rectangle, Size = new BoardPoint(Mm(2), Mm(1), 0), Diameter = Mm(2), Location = new BoardPoint(Mm(40), Mm(5), 0) } }),
                new[] { new BoardCutout { Designator = "C1", OriginalDesignator = "C1", UniqueID = "CU1", Shape = new PolylineShape { Points = Rect(20, 10, 25, 15) } } }, false)
                { Unit = BoardUnitType.mm, BoardOutline = first.BoardOutline, BoardThickness = first.BoardThickness, BoardLayers = first.BoardLayers, CopperLayers = first.CopperLayers };
            CreoApp.CreoHost.CreoHostingService.NewAssembly("PUSH050").Display();
            // The component's model in session, as its download left it: its server model id.
            CreoSession.OpenModel("R0603", 2, Path.GetTempPath());
            CreoApp.CreoHost.ProParameter.CreateModelStringParameter(CreoApp.CreoHost.ProModel.FindByName("R0603", CreoApp.CreoHost.ProModel.MdlType.PRO_PART), "MelnotroMCAD_ModelIDonServer", "M1");
            var pulled = Pulled(board);
            Apply("PUSH050", pulled, container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(pulled, Board(Mm(1), Mm(10), false)), true);

            var pushed = (BoardDesignData)container.GetExportedValue<IBoardDesignService>().GetDesignData(new DesignDataConfiguration { ApplicationSpecificConfiguration =
                new CreoDesignDataConfiguration { Project = new ProjectData { ModelName = "PUSH050", RepositoryID = "R1" } } }, Settings());

            var geometry = container.GetExportedValue<IBoardGeometryService>();
            IEnumerable<(int, int)> Corners(GeometricShape shape) => shape.GetShapePoints(geometry).Select(p => (p.X, p.Y)).Distinct().OrderBy(p => p);
            Assert.Equal(new[] { (0, 0), (0, 15000000), (20000000, 0), (20000000, 15000000) }, Corners(pushed.BoardOutline.Shapes.Single()));
            Assert.Equal(new[] { ("H1", HoleType.Round, 1968503, 1968503, 393700, 393700), ("H2", HoleType.Rectangle, 15748031, 1968503, 787401, 393700) },
                pushed.Holes.OrderBy(h => h.Designator).Select(h => (h.Designator, h.HoleType, h.Location.X, h.Location.Y, h.Size.X, h.Size.Y)));
            Assert.Equal(new[] { (7874015, 3937007), (7874015, 5905511), (9842519, 3937007), (9842519, 5905511) }, Corners(pushed.Cutouts.Single().Shape));
            Assert.Equal(new[] { ("R1", 3937007, 7874015), ("R2", 11811023, 9842519) },
                pushed.ComponentTypes.SelectMany(t => t.Components).OrderBy(c => c.Designator).Select(c => (c.Designator, c.Location.X, c.Location.Y)));
        }

        // Copper collaboration on (its licence feature allowed, as 046's copper test allows it): a 50 x 40 mm, 1.6 mm board
        // with a plated 1 mm hole at (10, 15) mm and 20 um solder masks gets a plated-hole copper part 1.56 mm
        // (0.0614173 in) thick, placed on the bottom mask (z 0.02 mm, 0.0007874 in), its ring's circles (radius 0.5 and
        // 0.5127 mm) centred on the hole (0.393701, 0.590551 in). The copper layers carry no opacity: the part is coloured
        // opaque (transparency 0), not invisible.
        [Fact]
        public void A_plated_hole_gets_a_copper_part_between_the_solder_masks()
        {
            var board = Board50x40(new[] { new BoardHole { Designator = "H1", OriginalDesignator = "H1", UniqueID = "HU1", Diameter = Mm(1), IsPlated = true, Location = new BoardPoint(Mm(10), Mm(15), 0) } },
                new BoardCopperLayer("Top Solder", 37, Mm(0.02), ""), new BoardCopperLayer("Bottom Solder", 38, Mm(0.02), ""));
            Mock.Get(container.GetExportedValue<IServerConnectionService>()).Setup(c => c.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry")).Returns(true);
            CreoApp.CreoHost.CreoHostingService.NewAssembly("COPPER050").Display();
            var pulled = Pulled(board);

            Apply("COPPER050", pulled, container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(pulled, Board(0, 0, false)), true, copper: true);

            var interlayer = CreoSession.Features("COPPER050").Single(f => f.Item3.StartsWith("Interlayer")).Item3;
            var component = CreoSession.Features(interlayer).Single(f => f.Item3.StartsWith("Interlayer0"));
            var features = CreoSession.Features(component.Item3);
            Assert.Equal(0.0614173, CreoSession.FeatureElementDouble(component.Item3, features.Single(f => f.Item2 == Extrude).Item1, DepthTo), 6);
            Assert.Equal(0.0007874, CreoSession.ComponentPosition(interlayer, component.Item1)[14], 7);
            Assert.Equal(new[] { (0.393701, 0.590551, 0.019685), (0.393701, 0.590551, 0.020185) }, CreoSession.SketchEntities(component.Item3, features.Single(f => f.Item3 == "copper_layer").Item1)
                .Where(e => e.Item1 == 5).Select(e => (Math.Round(e.Item2[0], 6), Math.Round(e.Item2[1], 6), Math.Round(e.Item2[2], 6))));
            Assert.Equal(0, CreoSession.SurfaceTransparency(component.Item3, features.Single(f => f.Item2 == Extrude).Item1));
        }

        // A 50 x 40 mm board whose Top Overlay carries a PNG decal LOGO (red), pulled again with LOGO's image changed
        // (blue, a new hash): the detection writes the decal model's shape change, and the board part's top face, which
        // carried the red image, carries the blue one; the decal image the add-in keeps (decals/LOGO.png) is the blue one.
        [Fact]
        public void A_changed_decal_image_replaces_the_old_one_on_the_board()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "decal050", Guid.NewGuid().ToString("N"))).FullName;
            IDesignData Decal(System.Drawing.Color color, string hash)
            {
                var file = Path.Combine(folder, hash + ".png");
                using (var image = new System.Drawing.Bitmap(196, 157))
                {
                    using (var g = System.Drawing.Graphics.FromImage(image)) g.Clear(color);
                    image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
                }
                var pulled = Pulled(Board50x40(new BoardHole[0], new BoardCopperLayer("Top Overlay", 33, Mm(0.01), "", new[] { new Board3dBodyModelData { ModelDisplayName = "LOGO",
                    ModelPartName = "LOGO", ModelFileExtension = ".png", ModelFileHash = hash } })));
                // The model file where the pull's download leaves it (its repository is the test's mock).
                pulled.CopperLayers.Single().Models.Single().ModelFilePath = file;
                return pulled;
            }
            // The pixel at (5, 5) of an image file, or without one of the board part's top decal.
            System.Drawing.Color Pixel(string file = null)
            {
                if (file == null)
                {
                    var part = CreoSession.Features("DECAL050").Single(f => f.Item3.EndsWith("_BOARD")).Item3;
                    using (var decal = new System.Drawing.Bitmap(new MemoryStream(CreoSession.SurfaceDecal(part, CreoSession.Features(part).Single(f => f.Item2 == Extrude).Item1, false))))
                        return decal.GetPixel(5, 5);
                }
                using (var image = new System.Drawing.Bitmap(file))
                    return image.GetPixel(5, 5);
            }
            var detection = container.GetExportedValue<IDesignChangeDetectionService>();
            CreoApp.CreoHost.CreoHostingService.NewAssembly("DECAL050").Display();
            var first = Decal(System.Drawing.Color.Red, "AA01");
            Apply("DECAL050", first, detection.DetectDesignChanges(first, Board(0, 0, false)), true);
            Assert.Equal(unchecked((int)0xFFFF0000), Pixel().ToArgb());
            var second = Decal(System.Drawing.Color.Blue, "BB02");
            var changes = detection.DetectDesignChanges(second, first);

            Apply("DECAL050", second, changes, false);

            Assert.Equal((DataChangeObjectType.DecalModel, DataChangeType.ShapeChanged, "LOGO", "Top Overlay"),
                changes.SelectMany(c => c.Changes).Select(c => (c.ObjectType, c.ChangeType, c.ObjectDesignator, c.HRID)).Single());
            Assert.Equal(unchecked((int)0xFF0000FF), Pixel().ToArgb());
            Assert.Equal(unchecked((int)0xFF0000FF), Pixel(Path.Combine(container.GetExportedValue<PartsLibrary>().GetDownloadedModelsFolder("R1"), "decals", "LOGO.png")).ToArgb());
        }
    }
}
