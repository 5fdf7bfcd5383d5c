using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using Xunit;
using Path = System.IO.Path;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tests
{
    /// <summary>
    /// Pulls of a board's layers: the design goes through 022's export and import, 022's change detection compares it
    /// with the design the assembly holds, and the board design service applies the changes on the Inventor stand-in.
    /// </summary>
    public class LayerPullTests
    {
        private const int Mm = 393701; // board coordinates of one millimetre (10000 a mil)
        private readonly Application app = new Application();
        private readonly CompositionContainer container;
        private readonly Mock<IServerConnectionService> connection = new Mock<IServerConnectionService>();
        private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
        private readonly AssemblyDocument assembly;

        public LayerPullTests()
        {
            container = DetectedChangesTests.Compose(app, connection.Object, repository.Object, new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object);
            assembly = AddInTests.NewAssembly(app);
            assembly.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, "P1");
            app.ActiveDocument = assembly;
        }

        // A 50 x 40 mm board, 1.6 mm thick, with a plated 1 mm hole at (20, 15) mm and the copper layers given.
        private static BoardDesignData Board(params BoardCopperLayer[] layers)
        {
            var hole = new BoardHole { Designator = "H1", OriginalDesignator = "H1", UniqueID = "H1-ID", HoleType = HoleType.Round, Diameter = Mm, IsPlated = true, Location = new BoardPoint(20 * Mm, 15 * Mm, 0) };
            return new BoardDesignData(new BoardComponentType[0], new[] { hole }, new BoardCutout[0], false)
            {
                Unit = BoardUnitType.mm, BoardThickness = 629921, BoardLayers = new List<BoardLayer>(), CopperLayers = layers.ToList(),
                BoardOutline = BoardSizeTests.Rectangle(0, 0, 50 * Mm, 40 * Mm),
            };
        }

        // The design as a pull downloads it: pushed through the export and read back by the import.
        private IDesignData Pushed(BoardDesignData design)
        {
            using (var stream = new MemoryStream())
            {
                container.GetExportedValue<IDesignExportService>().ExportDesign(design, stream);
                stream.Position = 0;
                return container.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());
            }
        }

        // The detection's changes against the held design (an empty one for a new board), applied to the project.
        private IList<DesignChangeItemsViewModel> Pull(IDesignData incoming, IDesignData held)
        {
            var changes = container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(incoming,
                held ?? new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false));
            container.GetExportedValue<IBoardDesignService>().ApplyChangesToProject(new ProjectData { ID = "P1" }, incoming, changes, null);
            return changes;
        }

        // With copper collaboration on, the plated hole gets a copper part as thick as the board between its 20 um
        // solder masks (1.6 - 0.04 mm = 0.156 cm), standing on the bottom mask (0.002 cm), its ring round the hole.
        [Fact]
        public void A_board_pulled_with_copper_collaboration_gets_its_plated_hole_copper()
        {
            connection.Setup(c => c.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry")).Returns(true);
            var settings = (System.Configuration.SettingsBase)typeof(StandardAddInServer).Assembly.GetType("Melnotro.Designer.Mcad.InventorAddIn.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["EnableCopperCollaboration"] = true;
            container.GetExportedValue<IDesignChangesPolicy>().DetectCopperChanges = true;
            try
            {
                Pull(Pushed(Board(new BoardCopperLayer("Top Solder", 37, 7874, ""), new BoardCopperLayer("Bottom Solder", 38, 7874, ""))), null);
            }
            finally
            {
                settings["EnableCopperCollaboration"] = false;
            }

            var interLayer = (AssemblyDocument)assembly.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>()
                .Single(o => o.Name.StartsWith("Copper_layer_Interlayer")).Definition.Document;
            var holes = interLayer.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>().Single();
            var box = ((PartDocument)holes.Definition.Document).ComponentDefinition.Features.ExtrudeFeatures[1].RangeBox;
            Assert.Equal(0.156, box.MaxPoint.Z - box.MinPoint.Z, 4);
            Assert.Equal(0.002, holes.Transformation.Cell[3, 4], 4);
            Assert.Equal((2.0, 1.5), (Math.Round((box.MinPoint.X + box.MaxPoint.X) / 2, 4), Math.Round((box.MinPoint.Y + box.MaxPoint.Y) / 2, 4)));
        }

        // The top overlay's PNG decal "Logo" (a red image, hash A1) is pulled, then the same board with Logo's image
        // changed (a blue one, hash B2): the detection writes a DecalModel change, ShapeChanged, for Logo on Top Overlay,
        // and the board's decal made from the red image (hash A1) gives way to one made from the blue image (hash B2).
        [Fact]
        public void A_pulled_decal_whose_image_changed_is_replaced_on_the_board()
        {
            var folder = Path.GetDirectoryName(assembly.FullFileName);
            var images = new Dictionary<string, string>();
            foreach (var (hash, color) in new[] { ("A1", System.Drawing.Color.Red), ("B2", System.Drawing.Color.Blue) })
            {
                using (var bitmap = new System.Drawing.Bitmap(20, 16))
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    graphics.Clear(color);
                    bitmap.Save(images[hash] = Path.Combine(folder, "download-" + hash + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            // The pull's download gives each layer model its file.
            repository.Setup(r => r.DownloadMissing3dBodyModels(It.IsAny<ServerConnectionData>(), It.IsAny<List<Board3dBodyModelData>>(), It.IsAny<string>(), It.IsAny<string>()))
                .Callback((ServerConnectionData c, List<Board3dBodyModelData> models, string f, string p) => models.ForEach(m => m.ModelFilePath = images[m.ModelFileHash]));
            BoardDesignData Decal(string hash) => Board(new BoardCopperLayer("Top Overlay", 33, 7874, "", new[]
                { new Board3dBodyModelData { ModelDisplayName = "Logo", ModelIdOnServer = "L-" + hash, ModelFileExtension = ".png", ModelFileHash = hash } }));
            var held = Pushed(Decal("A1"));
            Pull(held, null);
            Assert.Equal("A1", Assert.Single(((PartDocument)assembly.FindBoard().Definition.Document).GetImageDecalFeatures()).GetParameter(Enumerations.DecalImageType.Overlay, ParamsStorage.ImageParameterFileHash));

            var change = Pull(Pushed(Decal("B2")), held).SelectMany(c => c.Changes).Single(c => c.ObjectType == DataChangeObjectType.DecalModel);
            Assert.Equal((DataChangeType.ShapeChanged, "Logo", "Top Overlay"), (change.ChangeType, change.ObjectDesignator, change.HRID));
            var board = (PartDocument)assembly.FindBoard().Definition.Document;
            var decal = Assert.Single(board.GetImageDecalFeatures());
            Assert.Equal("B2", decal.GetParameter(Enumerations.DecalImageType.Overlay, ParamsStorage.ImageParameterFileHash));
        }
    }
}
