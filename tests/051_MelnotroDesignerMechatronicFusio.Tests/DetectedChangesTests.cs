/*
 * Pulls a board design into a Fusion document through the add-in's board design service, then
 * pushes the document back. The tests check that holes and components land at the right places in
 * centimetres and return at their board coordinates. Board builds the design data and
 * SavedDocument makes a saved document to pull into. Pull composes the service through
 * BoardDesignService and calls its internal apply method with changes found by
 * BoardConstructorTests.Detection. The push goes through either a BoardExporter or the service's
 * internal GetDesignDataInternal, each given Exports as its composition. Board coordinates are
 * 10000 to a mil, so 2000000 is 200 mil, 5.08 mm, or 0.508 cm in the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.Interfaces;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Tests
{
    public class DetectedChangesTests
    {
        /// <summary>
        /// Builds a 1000 x 800 mil board, 16000 thick, with one round hole H1 of the given diameter
        /// at (200, 200) mil. It has one component type CT1, whose components U1, U2 and on sit on
        /// top, each at its given x and at y 400 mil.
        /// </summary>
        private static BoardDesignData Board(int holeDiameter, params int[] componentXs)
        {
            // The model file is written to the temp folder with only a STEP header line, so a real
            // file exists at ModelFilePath; every call rewrites the same path.
            string model = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "CT1.step");
            System.IO.File.WriteAllText(model, "ISO-10303-21;");
            // CT1's body is a triangle 10000 high whose model has the server id M1; the push test
            // checks that this id survives the round trip.
            var type = new BoardComponentType { Id = "CT1", BodyShape = new ComponentBodyShape { Height = 10000, Shape = new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(10000, 0), new BoardPoint(0, 10000) } }, ModelData = new Board3dBodyModelData {
                ModelFilePath = model, ModelFileExtension = ".step", ModelPartName = "CT1", ModelDisplayName = "CT1", ModelIdOnServer = "M1" } } };
            // Numbering starts at 1, so componentXs[0] becomes C1/U1 and componentXs[1] becomes
            // C2/U2; each component points back to the one shared type.
            for (int i = 1; i <= componentXs.Length; i++)
                type.Components.Add(new BoardComponent { Id = "C" + i, Designator = "U" + i, ComponentType = type, Placement = BoardComponentPlacement.Top, Location = new BoardPoint(componentXs[i - 1], 4000000) });
            var hole = new BoardHole { Designator = "H1", OriginalDesignator = "H1", HoleType = HoleType.Round, Diameter = holeDiameter, Location = new BoardPoint(2000000, 2000000) };
            return new BoardDesignData(new[] { type }, new[] { hole }, new BoardCutout[0], false)
            {
                BoardThickness = 16000,
                CopperLayers = new List<BoardCopperLayer>(),
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] {
                    new BoardPoint(0, 0), new BoardPoint(10000000, 0), new BoardPoint(10000000, 8000000), new BoardPoint(0, 8000000), new BoardPoint(0, 0) } } } },
            };
        }

        [Fact]
        public void A_resized_hole_and_a_moved_component_the_detection_finds_are_made_in_the_design()
        {
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            var detection = BoardConstructorTests.Detection();
            // The first pulled state: H1 is 300000 across and U1 is at x 5000000, which is 500
            // mil.
            BoardDesignData pulled = Board(300000, 5000000);

            // The board as a first pull left it: built by BoardConstructor with its hole, and the component placed.
            FusionDesignDocument document = SavedDocument("Detected changes", "Boards");
            // Changes against Empty make this a first pull, so the board and its hole are all new.
            var firstPull = detection.DetectDesignChanges(pulled, BoardConstructorTests.Empty);
            new BoardConstructor(errors.Object, new BoardGeometryService(), null, null, null).ApplyBoardChanges(pulled, firstPull, document, null);
            // U1 is added to the document as a component carrying the Melnotro type attribute
            // Component and designator attribute U1; the second pull's move is then checked on the
            // occurrence named U1.
            FusionComponent u1 = document.CreateNewComponent("U1");
            AttributesHelper.SetAttribute(u1, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Component");
            AttributesHelper.SetAttribute(u1, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterDesignator, "U1");
            var design = global::Fusion.StandIn.Application.Instance.ActiveDocument;
            // The hole feature is captured so the asserts can show it was deleted and a new one
            // made, rather than edited.
            var oldHole = design.Timeline.Single(f => f.Kind == "Hole");

            // The next pull: H1 is 1 mm across, U1 moved 100 mil to the right.
            BoardDesignData incoming = Board(393701, 6000000);
            // Changes are found from pulled to incoming, so only H1's diameter and U1's location
            // differ; the settings come back out for the exporter below.
            Pull(document, incoming, detection.DetectDesignChanges(incoming, pulled), errors.Object, out var settings);

            // The second pull must log no error at all.
            errors.Verify(e => e.LogError(It.IsAny<string>(), It.IsAny<Exception>()), Times.Never);
            Assert.True(oldHole.IsDeleted);
            var hole = design.Timeline.Single(f => f.Kind == "Hole");
            // In the host, in centimetres: the 1 mm hole at 200 mil each way, U1 at 600 x 400 mil.
            Assert.Equal("H1", hole.Name);
            // 393701 coordinates is 39.3701 mil, which is 1 mm, so the diameter reads 0.1 cm to
            // six places.
            Assert.Equal(0.1, hole.Parameters["Diameter"], 6);
            // Only the x and y of the location are compared, rounded to six places: 2000000 is 200
            // mil, 5.08 mm, 0.508 cm.
            Assert.Equal(new[] { 0.508, 0.508 }, hole.Location.Take(2).Select(c => Math.Round(c, 6)));
            var placed = design.AllOccurrences().Single(o => o.Name == "U1");
            // Row 3 of the occurrence transform holds its translation; 6000000 and 4000000 are 600
            // and 400 mil, which is 1.524 and 1.016 cm.
            Assert.Equal(new[] { 1.524, 1.016 }, new[] { placed.Transform[3, 0], placed.Transform[3, 1] }.Select(c => Math.Round(c, 6)));

            // A push of the pulled board (the board exporter, the document service's enclosures being none) gives them
            // back at their board places.
            var exporter = new BoardExporter(Exports(), errors.Object, new BoardGeometryService(), settings);
            // The exporter reads the holes back from the document, and exactly one must remain
            // once the old one is gone.
            var pushedHole = exporter.CollectBoardHolesFromAssembly(document).Single();
            // The diameter comes back as exactly 393701 and the location as the pulled board
            // point, so the trip through centimetres lands on the same integers.
            Assert.Equal(new object[] { 393701, new BoardPoint(2000000, 2000000) }, new object[] { pushedHole.Diameter, pushedHole.Location });
            // Components of all collected types are flattened; only U1 is in the document, and it
            // returns at its new place of (600, 400) mil.
            Assert.Equal(new BoardPoint(6000000, 4000000), exporter.CollectBoardComponentsFromAssembly(document, false).SelectMany(t => t.Components).Single().Location);
        }

        [Fact]
        public void A_pulled_board_with_two_components_of_one_type_and_one_placed_in_the_host_is_pushed_back()
        {
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            // Two components of one type: U1 at 200 mil and U2 at 700 mil, both at y 400 mil.
            BoardDesignData pulled = Board(300000, 2000000, 7000000);
            FusionDesignDocument document = SavedDocument("Two of one type", "Two of one type");
            // A first pull, with changes found against Empty; the returned service is reused for
            // the push.
            IBoardDesignService service = Pull(document, pulled, BoardConstructorTests.Detection().DetectDesignChanges(pulled, BoardConstructorTests.Empty), errors.Object, out var settings);
            var design = global::Fusion.StandIn.Application.Instance.ActiveDocument;
            // In the host, in centimetres: U1 at 200 x 400 mil, U2 at 700 x 400 mil, each an occurrence of CT1's model.
            Assert.Equal(new[] { 0.508, 1.016, 1.778, 1.016 }, design.AllOccurrences().Where(o => o.Name == "CT1")
                .SelectMany(o => new[] { o.Transform[3, 0], o.Transform[3, 1] }).Select(c => Math.Round(c, 6)));
            // A bracket placed in the host, never pulled.
            document.CreateNewComponent("Bracket");

            // The push, through the exporter's services (the document service's enclosures being none).
            service.GetType().GetField("compositionService", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, Exports());
            // GetDesignDataInternal is reached by reflection, with the settings from the pull. The
            // service's compositionService field was just replaced with Exports, so the push sees
            // a document service that has no enclosures.
            var pushed = (IDesignData)service.GetType().GetMethod("GetDesignDataInternal", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(service, new object[] { document, settings, false, null });

            // Ordering by id makes the indexes below fixed: Bracket comes before CT1.
            var types = pushed.ComponentTypes.OrderBy(t => t.Id).ToList();
            // The Bracket placed only in the host comes back as its own component type, with its
            // name as the id.
            Assert.Equal(new[] { "Bracket", "CT1" }, types.Select(t => t.Id));
            Assert.Equal(new[] { "Bracket" }, types[0].Components.Select(c => c.Designator));
            // Bracket was never pulled, so its type has no server model id, while CT1 keeps M1
            // from the pulled model data.
            Assert.Null(types[0].BodyShape.ModelData.ModelIdOnServer);
            Assert.Equal("M1", types[1].BodyShape.ModelData.ModelIdOnServer);
            // Ordered by designator, U1 and U2 come back under CT1 at their board points of (200,
            // 400) and (700, 400) mil.
            Assert.Equal(new object[] { "U1", new BoardPoint(2000000, 4000000), "U2", new BoardPoint(7000000, 4000000) },
                types[1].Components.OrderBy(c => c.Designator).SelectMany(c => new object[] { c.Designator, c.Location }));
        }

        /// <summary>A new design document, saved under its name in a new project.</summary>
        private static FusionDesignDocument SavedDocument(string name, string projectName)
        {
            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument(name, true);
            // The new project's id is used to find the matching data project in the host, which
            // becomes the folder of the save dialog.
            string project = FusionApplication.Get().CreateProjectNode(projectName).Id;
            global::Fusion.StandIn.Application.Instance.SaveDialogFolder = global::Fusion.StandIn.Application.Instance.DataProjects.Single(p => p.Id == project);
            // The save dialog must report success, so the document is saved under its name before
            // any pull runs on it.
            Assert.True(FusionApplication.Get().OpenSaveDialog(name));
            return document;
        }

        /// <summary>The board design service's pull on the document, as ApplyChangesToBoard runs it after its document check (which
        /// goes through WPF's dispatcher); as a fresh pull, which does not read the document's board back first (its enclosure look-up
        /// is WPF's). The host's signed-in user and local model cache folder are set first, as an installed host has them.</summary>
        private static IBoardDesignService Pull(FusionDesignDocument document, IDesignData design, List<DesignChangeItemsViewModel> changes, IErrorHandlingService errors, out ServerSettingsLazyCache settings)
        {
            // An existing user id is kept; user1 is set only when the host has none.
            global::Fusion.StandIn.Application.Instance.UserId = global::Fusion.StandIn.Application.Instance.UserId ?? "user1";
            // The path contains FusionApplication.UserId, so the folder is created only after the
            // user id is set.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Autodesk", "Autodesk Fusion 360", FusionApplication.UserId, "W.login", "F"));
            // The settings are cached over a mocked server settings service and handed out through
            // the out parameter, so the push later reads the same settings object the pull used.
            settings = new ServerSettingsLazyCache(new Mock<IServerSettingsService>().Object, null, errors);
            IBoardDesignService service = BoardDesignService(errors);
            // Invoke wraps anything the method throws in a TargetInvocationException, so a failing
            // pull fails the test right here.
            service.GetType().GetMethod("ApplyChangesToBoardInternal", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(service, new object[] { document, design, changes, settings, null, true });
            return service;
        }

        /// <summary>The board exporter's services: the document service's enclosures being none.</summary>
        private static Composition Exports()
        {
            // An empty container: only the three values below can be resolved, and a Resolve of
            // any other contract throws.
            var exports = new CompositionContainer();
            // EnclosureModels returns an empty list, so the document service reports no
            // enclosures.
            exports.ComposeExportedValue(Mock.Of<IDocumentService>(d => d.EnclosureModels == new List<EnclosureBody>()));
            exports.ComposeExportedValue(new Mock<IMeasurementUnitsService>().Object);
            exports.ComposeExportedValue(new Mock<IDesignChangesPolicy>().Object);
            return new Composition(exports);
        }

        /// <summary>051's board design service as its catalog composes it, with the document service it casts to.</summary>
        private static IBoardDesignService BoardDesignService(IErrorHandlingService errors)
        {
            // Both types are looked up by full name in the add-in assembly and are the only parts
            // of the catalog; every other import is supplied as an exported value below.
            var assembly = typeof(BoardConstructor).Assembly;
            var container = new CompositionContainer(new TypeCatalog(
                assembly.GetType("Melnotro.Designer.Mechatronic.FusionAddIn.Design.BoardDesignService"),
                assembly.GetType("Melnotro.Designer.Mechatronic.FusionAddIn.Services.DocumentService")));
            container.ComposeExportedValue(errors);
            container.ComposeExportedValue<IBoardGeometryService>(new BoardGeometryService());
            // The composition service wraps this same container, so whatever the board design
            // service resolves through it comes from these parts and values.
            container.ComposeExportedValue<IComponentCompositionService>(new Composition(container));
            container.ComposeExportedValue(new Mock<IDesignChangesPolicy>().Object);
            container.ComposeExportedValue(new Mock<IRepositoryService>().Object);
            container.ComposeExportedValue(new Mock<IServerConnectionService>().Object);
            container.ComposeExportedValue(new Mock<IProjectService>().Object);
            container.ComposeExportedValue(new Mock<IMeasurementUnitsService>().Object);
            container.ComposeExportedValue(new Mock<ISettingsService>().Object);
            container.ComposeExportedValue(new Mock<ISketchSmartModificationService>().Object);
            container.ComposeExportedValue(new Mock<IUiService>().Object);
            return container.GetExportedValue<IBoardDesignService>();
        }

        /// <summary>The add-in's composition service over the container.</summary>
        private sealed class Composition : IComponentCompositionService
        {
            /// <summary>
            /// Every call is passed on to this container; the class holds no other state.
            /// </summary>
            private readonly CompositionContainer container;

            public Composition(CompositionContainer container) => this.container = container;

            /// <summary>
            /// GetExportedValue throws when the container has no export for the contract, or more
            /// than one.
            /// </summary>
            public T Resolve<T>() => container.GetExportedValue<T>();
            public T Resolve<T>(string contractName) => container.GetExportedValue<T>(contractName);
            /// <summary>
            /// The TryResolve forms return default(T) when there is no export, but still throw when
            /// there are several.
            /// </summary>
            public T TryResolve<T>() => container.GetExportedValueOrDefault<T>();
            public T TryResolve<T>(string contractName) => container.GetExportedValueOrDefault<T>(contractName);
            public T[] ResolveAll<T>() => container.GetExportedValues<T>().ToArray();
            /// <summary>
            /// Scopes are not supported and throw NotSupportedException, as does registering a
            /// component by type alone below.
            /// </summary>
            public IComponentScope<T> Create<T>() where T : class => throw new NotSupportedException();
            public void ComposeParts(object component) => container.ComposeParts(component);
            public void SatisfyImportsOnce(object component) => container.SatisfyImportsOnce(component);
            /// <summary>
            /// Registering an instance adds it to the container as an exported value under T's
            /// contract.
            /// </summary>
            public void RegisterComponent<T>(T instance) => container.ComposeExportedValue(instance);
            public void RegisterComponent<T>() => throw new NotSupportedException();
        }
    }
}
