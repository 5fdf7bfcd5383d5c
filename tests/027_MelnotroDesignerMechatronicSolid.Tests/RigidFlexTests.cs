/*
 * Checks that a three-region rigid-flex board survives a round trip through the host. The importer
 * is fed a board-outline change for the board built here, and the test checks the resulting board
 * part's region extrusions, the suppressed bend and the mates of the region assemblies. The
 * exporter then reads the same assembly back, and its regions, split lines and bend must match the
 * input. The importer gets its imports through FieldImports from a child container: the core
 * geometry service plus recorders, falling back to the Start container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design;
using SolidWorks.Interop.swconst;
using SolidWorks.StandIn;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Tests
{
    /// <summary>
    /// A rigid-flex board pulled into the board assembly by the add-in's importer (the board part's regions, bend and
    /// split lines, the regions' components assemblies held to the board) and pushed back by its exporter, on the
    /// in-memory host.
    /// </summary>
    [Collection("SOLIDWORKS host")]
    public class RigidFlexTests
    {
        /// <summary>
        /// Builds a closed rectangle with five points, the last repeating the first.
        /// </summary>
        internal static PolylineShape Rectangle(int x0, int y0, int x1, int y1) => new PolylineShape
        {
            Points = new[] { new BoardPoint(x0, y0), new BoardPoint(x1, y0), new BoardPoint(x1, y1), new BoardPoint(x0, y1), new BoardPoint(x0, y0) }
        };

        /// <summary>
        /// Each region spans x0 to x1 and the board's full height from 0 to 400000.
        /// </summary>
        private static BoardRegion Region(string name, int x0, int x1, int zBottom, int zTop, bool flex = false, bool locked = false) => new BoardRegion
        {
            Name = name, IsFlex = flex, IsLocked3d = locked, RegionLayerZBottom = zBottom, RegionLayerZTop = zTop,
            Shape = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(x0, 0, x1, 400000) } },
        };

        /// <summary>
        /// Builds a board with regions along x: Rigid1 (locked) up to 400000, Flex from 400000 to
        /// 600000 at z 6000–10000, and Rigid2 beyond that. Split lines lie at each boundary, and a
        /// 90° bend runs through the middle of Flex at x 500000.
        /// </summary>
        private static BoardDesignData RigidFlexBoard() => new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
        {
            BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 1000000, 400000) } },
            BoardThickness = 16000,
            BoardLayers = new List<BoardLayer>(),
            BoardRegions = new[] { Region("Rigid1", 0, 400000, 0, 16000, locked: true), Region("Flex", 400000, 600000, 6000, 10000, flex: true), Region("Rigid2", 600000, 1000000, 0, 16000) }
                .ToDictionary(r => r.Name),
            BoardSplitLines = new List<SplitLine>
            {
                new SplitLine(new BoardPoint(400000, 0), new BoardPoint(400000, 400000)) { LeftRegionName = "Rigid1", RightRegionName = "Flex" },
                new SplitLine(new BoardPoint(600000, 0), new BoardPoint(600000, 400000)) { LeftRegionName = "Flex", RightRegionName = "Rigid2" },
            },
            BoardBendingLines = new List<BendingLine>
            {
                new BendingLine(new BoardPoint(500000, 0), new BoardPoint(500000, 400000)) { FoldIndex = 1, Angle = 90, Radius = 2000, AffectedRegions = new List<string> { "Flex" } },
            },
        };

        [Fact]
        public void A_rigid_flex_board_is_pulled_into_regions_bends_and_component_assemblies_and_pushed_back()
        {
            SwUnitConverter.PcbToSw = c => c * 2.54e-9;
            SwUnitConverter.SwToPcb = m => (int)Math.Round(m / 2.54e-9);
            var (host, _, container, _) = HostingStartTests.Start();
            var folder = Path.Combine(Path.GetTempPath(), "rigidflex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The assembly is opened first so it is the active document the importer builds into.
            var assembly = host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, Path.Combine(folder, "Flex.SLDASM")));
            var board = RigidFlexBoard();

            // Pull: the importer as the board design service runs it, with the core's geometry service; its other imports
            // are recorders.
            container.ComposeExportedValue(new HostingStartTests.Recorder<ISwSettingsService>().Instance);
            // These recorders only satisfy imports. Their calls are not checked.
            container.ComposeExportedValue(new HostingStartTests.Recorder<ISwBoardDesignService>().Instance);
            var errors = new HostingStartTests.Recorder<IErrorHandlingService>();
            container.ComposeExportedValue(new HostingStartTests.Recorder<IDesignChangeDetectionService>().Instance);
            // Both the board files and the part files go to the temporary folder, which is deleted
            // at the end.
            var pullContext = new SwBoardContext { Assembly = assembly, BoardData = board, BoardFolderPath = folder, PartsFolderPath = folder };
            // Exports the child container cannot find are looked up in the Start container.
            var services = new CompositionContainer(new TypeCatalog(typeof(Core.BoardGeometryService)), container);
            // The start's instance registry already took the container's (absent) error handling service.
            services.ComposeExportedValue(errors.Instance);
            var importer = new SwFromPcbImporter(pullContext, new FieldImports(services));
            // One outline shape change is applied, and from it the whole board part is built.
            importer.ApplyChanges(new[] { new DesignChangeItem { ChangeType = DataChangeType.ShapeChanged3D, ObjectType = DataChangeObjectType.BoardOutline, NewObject = board.BoardOutline } }, null);

            // The importer reports problems through the error recorder, so a clean pull must leave
            // no LogError call there.
            Assert.DoesNotContain(errors.Calls, c => c.StartsWith("LogError"));
            var boardPart = host.Documents.Single(d => d.Title == "BoardOutline_Flex.sldprt");
            // Each region becomes one extrusion feature named after the region, in the board's
            // region order.
            Assert.Equal(new[] { "Rigid1", "Flex", "Rigid2" }, boardPart.Features.Where(f => f.TypeName == "Extrusion").Select(f => f.Name));
            // The board lies flat (its bend suppressed) about the locked region; each region's components assembly is
            // held to the board at the region's top.
            Assert.True(boardPart.Features.Single(f => f.Name == "Bend 1").Suppressed);
            var regionAssemblies = MultiregionHelper.CollectComponentAssemblies(assembly);
            // The keys are sorted because the helper's dictionary order is not relied on.
            Assert.Equal(new[] { "Flex", "Rigid1", "Rigid2" }, regionAssemblies.Keys.OrderBy(k => k));
            var flexMate = (HostMate)((object[])regionAssemblies["Flex"].GetMates()).Single();
            // The Flex assembly's single mate sits at the Flex region's top, 10000 units × 2.54e-9
            // m, compared to 12 places.
            Assert.Equal(10000 * 2.54e-9, flexMate.Distance, 12);

            // Push: the board part read back as the exporter reads it for the board design service.
            var pushContext = new SwBoardContext { Assembly = assembly };
            // The order matters: the outline part is found first, then the multi-region context is
            // initialized, then the board assembly is built on the filled context before the
            // exporter reads it.
            SwComponents.TryFindBoardOutlinePart(pushContext, true);
            pushContext.MultiRegionContext.Initialize();
            pushContext.SwBoard = new SwBoardAssembly(pushContext);
            var pushed = new SwToPcbExporter().GetDesignData(pushContext, null);

            Assert.True(pushContext.MultiRegionContext.IsMultiRegionBoard);
            Assert.Equal(16000, pushed.BoardThickness);
            // Only the outline's bounding corners are compared, so point order and repeated points
            // in the pushed outline do not matter.
            Assert.Equal(new[] { new BoardPoint(0, 0), new BoardPoint(1000000, 400000) },
                new[] { new BoardPoint(Points(pushed.BoardOutline).Min(p => p.X), Points(pushed.BoardOutline).Min(p => p.Y)), new BoardPoint(Points(pushed.BoardOutline).Max(p => p.X), Points(pushed.BoardOutline).Max(p => p.Y)) });
            foreach (var region in board.BoardRegions.Values)
            {
                var read = pushed.BoardRegions[region.Name];
                Assert.Equal(new object[] { region.IsFlex, region.IsLocked3d, region.RegionLayerZBottom, region.RegionLayerZTop },
                    new object[] { read.IsFlex, read.IsLocked3d, read.RegionLayerZBottom, read.RegionLayerZTop });
                // Repeated points are removed and the rest are sorted, so a closing point or a
                // different starting vertex does not fail the comparison.
                Assert.Equal(Points(region.Shape).Distinct().OrderBy(p => p.X).ThenBy(p => p.Y), Points(read.Shape).Distinct().OrderBy(p => p.X).ThenBy(p => p.Y));
            }
            // Split lines must come back in the same order, with the same ends and region names on
            // each side.
            Assert.Equal(board.BoardSplitLines.Select(l => (l.StartPoint, l.EndPoint, l.LeftRegionName, l.RightRegionName)),
                pushed.BoardSplitLines.Select(l => (l.StartPoint, l.EndPoint, l.LeftRegionName, l.RightRegionName)));
            var bend = pushed.BoardBendingLines.Single();
            Assert.Equal(new object[] { new BoardPoint(500000, 0), new BoardPoint(500000, 400000), 1, 90.0, 2000.0, "Flex" },
                new object[] { bend.StartPoint, bend.EndPoint, bend.FoldIndex, bend.Angle, bend.Radius, bend.AffectedRegions.Single() });
            container.Dispose();
            // The folder is deleted only after the container is disposed.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Fills a part's [Import] fields from the container. Under Mono, MEF's own SatisfyImportsOnce reads every member
        /// of the importer, and those with WPF types in their signature do not load.
        /// </summary>
        internal sealed class FieldImports : Contracts.Composition.IComponentCompositionService
        {
            /// <summary>
            /// Resolution happens through this container, which is the child container with its
            /// parent fallback.
            /// </summary>
            private readonly CompositionContainer _container;

            public FieldImports(CompositionContainer container)
            {
                _container = container;
            }

            public void SatisfyImportsOnce(object component)
            {
                // Picks the parameterless generic GetExportedValue<T>() overload, which is closed
                // over each field's type below.
                var get = typeof(CompositionContainer).GetMethod(nameof(CompositionContainer.GetExportedValue), Type.EmptyTypes);
                // Only non-public instance fields with [Import] are filled. Private fields
                // declared on base types are not returned by GetFields, and properties are left
                // untouched.
                foreach (var field in component.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                             .Where(f => f.IsDefined(typeof(ImportAttribute), false)))
                    field.SetValue(component, get.MakeGenericMethod(field.FieldType).Invoke(_container, null));
            }

            /// <summary>
            /// SatisfyImportsOnce is the only supported member; every other member throws
            /// NotSupportedException.
            /// </summary>
            public T Resolve<T>() => throw new NotSupportedException();
            public T Resolve<T>(string contractName) => throw new NotSupportedException();
            public T TryResolve<T>() => throw new NotSupportedException();
            public T TryResolve<T>(string contractName) => throw new NotSupportedException();
            public T[] ResolveAll<T>() => throw new NotSupportedException();
            public Contracts.Composition.IComponentScope<T> Create<T>() where T : class => throw new NotSupportedException();
            public void ComposeParts(object component) => throw new NotSupportedException();
            public void RegisterComponent<T>(T instance) => throw new NotSupportedException();
            public void RegisterComponent<T>() => throw new NotSupportedException();
        }

        /// <summary>
        /// Flattens nested complex shapes recursively. Each point is rebuilt from X and Y alone so
        /// that any third coordinate is left out of comparisons, and shapes that are not polylines
        /// give no points.
        /// </summary>
        internal static IEnumerable<BoardPoint> Points(GeometricShape shape) =>
            shape is ComplexShape complex ? complex.Shapes.SelectMany(Points)
            : shape is PolylineShape polyline ? polyline.Points.Select(p => new BoardPoint(p.X, p.Y)) : new BoardPoint[0];
    }
}
