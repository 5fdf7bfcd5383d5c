using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design
{
    /// <summary>
    /// Multi-region (rigid-flex) boards in the host: the board part's region sketches and their attributes, the
    /// regions' component sub-assemblies and Z ranges, and the steps that build them (after the NX add-in's rigid-flex
    /// builders: regions, bends, components assemblies and their mates). No part held the class; written from its
    /// callers in 027.
    /// </summary>
    public static partial class MultiregionHelper
    {
        /// <summary>
        /// With board data: the board has more than one region. Without: the board part holds the multi-region outline
        /// sketch.
        /// </summary>
        public static bool IsMultiRegionBoard(BoardDesignData boardData, ModelDoc2 boardPart)
        {
            if (boardData != null)
                return boardData.BoardRegions != null && boardData.BoardRegions.Count > 1;
            return boardPart != null && SwDocFeatures.GetMultiregionBoardSketch(boardPart) != null;
        }

        /// <summary>The region name a region components assembly is marked with; null for any other model.</summary>
        public static string GetRegionNameFromComponentAssembly(ModelDoc2 model)
        {
            if (model == null)
                return null;
            var name = SwDocumentService.GetDocumentCustomProperty(model, SwDocumentService.AssemblyPropertyName_RegionComponents);
            return string.IsNullOrEmpty(name) ? null : name;
        }

        /// <summary>The assembly's region components assemblies (top-level components), by region name.</summary>
        public static Dictionary<string, Component2> CollectComponentAssemblies(AssemblyDoc assembly)
        {
            var result = new Dictionary<string, Component2>();
            foreach (var component in ((object[])assembly.GetComponents(true) ?? new object[0]).OfType<Component2>())
            {
                var regionName = GetRegionNameFromComponentAssembly(component.GetModelDoc2() as ModelDoc2);
                if (regionName != null && !result.ContainsKey(regionName))
                    result.Add(regionName, component);
            }
            return result;
        }

        /// <summary>
        /// The assembly's components: those inside a region components assembly with their region and that assembly,
        /// the others (top-level) without a region.
        /// </summary>
        public static IEnumerable<SwAssemblyComponent> CollectSwAssemblyComponents(AssemblyDoc assembly)
        {
            var result = new List<SwAssemblyComponent>();
            var regionAssemblies = CollectComponentAssemblies(assembly);
            foreach (var component in ((object[])assembly.GetComponents(true) ?? new object[0]).OfType<Component2>())
            {
                var region = regionAssemblies.FirstOrDefault(p => ReferenceEquals(p.Value, component));
                if (region.Value == null)
                {
                    result.Add(new SwAssemblyComponent(null, null, component));
                    continue;
                }

                var regionAssembly = component.GetModelDoc2() as AssemblyDoc;
                foreach (var child in ((object[])regionAssembly?.GetComponents(true) ?? new object[0]).OfType<Component2>())
                {
                    result.Add(new SwAssemblyComponent(region.Key, component, child));
                }
            }
            return result;
        }

        /// <summary>
        /// The Z range (meters) of a region of the board part, from its region attribute; for a board without that
        /// region, the whole board: from 0 up to the board thickness (meters).
        /// </summary>
        public static SwBoardZRange GetBoardRegionZRange(ModelDoc2 boardPart, string regionName, double boardThickness)
        {
            if (boardPart != null && !string.IsNullOrEmpty(regionName))
            {
                var region = SwDocFeatures.GetMultiRegionBoardRegions(boardPart, out _, out _).Keys.FirstOrDefault(r => r.Name == regionName);
                if (region != null)
                {
                    return new SwBoardZRange
                    {
                        ZTop = SwUnitConverter.PcbToSw(region.RegionLayerZTop),
                        ZBottom = SwUnitConverter.PcbToSw(region.RegionLayerZBottom)
                    };
                }
            }
            return new SwBoardZRange { ZTop = boardThickness, ZBottom = 0 };
        }

        /// <summary>
        /// The Z range (board units) of a region of the board data; for a board without that region, the whole board:
        /// from 0 up to the board thickness.
        /// </summary>
        public static BoardZRange GetBoardRegionZRange(BoardDesignData boardData, string regionName)
        {
            if (!string.IsNullOrEmpty(regionName) && boardData.BoardRegions != null && boardData.BoardRegions.TryGetValue(regionName, out var region))
                return new BoardZRange(region.RegionLayerZTop, region.RegionLayerZBottom);
            return new BoardZRange(boardData.BoardThickness, 0);
        }

        /// <summary>
        /// Runs the changes on the board part as it is before its bends: a multi-region board's bend features are
        /// suppressed while the action runs and brought back after it (those that were suppressed stay so).
        /// </summary>
        public static void ProcessBeforeBends(Action action, ModelDoc2 boardPart)
        {
            if (boardPart == null || !IsMultiRegionBoard(null, boardPart))
            {
                action();
                return;
            }

            var bends = GetBendFeatures(boardPart).Select(p => p.Key).Where(b => !b.IsSuppressed()).ToList();
            SetSuppressed(boardPart, bends, true);
            try
            {
                action();
            }
            finally
            {
                SetSuppressed(boardPart, bends, false);
            }
        }

        /// <summary>
        /// Removes the single-region board items (the board extrusion and its sketch) from the board part, before it is
        /// made again as a multi-region board.
        /// </summary>
        public static void ClearOneRegionBoardPartItems(PartDoc part, SwBoardContext boardContext, IErrorHandlingService errorHandlingService)
        {
            var modelDoc = (ModelDoc2)part;
            var extrusion = SwDocFeatures.GetDocumentFeatures(modelDoc).FirstOrDefault(SwDocFeatures.IsBoardExtrusionFeature);
            if (extrusion == null)
                return;

            modelDoc.ClearSelection2(true);
            extrusion.Select2(false, 0);
            modelDoc.Extension.DeleteSelection2((int)(global::SolidWorks.Interop.swconst.swDeleteSelectionOptions_e.swDelete_Absorbed | global::SolidWorks.Interop.swconst.swDeleteSelectionOptions_e.swDelete_Children));
            modelDoc.ClearSelection2(true);
        }

        /// <summary>
        /// Removes the multi-region board items from the board part: the region extrusions (with their sketches), the bends,
        /// the multi-region outline and cutout sketches, before the board is made again (as regions, or with toOneRegion as
        /// one extrusion).
        /// </summary>
        public static void ClearMultiRegionBoardPartItems(PartDoc part, SwBoardContext boardContext, IErrorHandlingService errorHandlingService, bool toOneRegion)
        {
            var modelDoc = (ModelDoc2)part;
            var items = SwDocFeatures.GetDocumentFeatures(modelDoc)
                .Where(f => SwDocFeatures.IsMultiRegionBoardRegionFeature(f) || SwDocFeatures.IsMultiRegionBoardOutlineSketchFeature(f)
                            || SwDocFeatures.IsMultiRegionBoardCutoutSketchFeature(f) || IsBendFeature(f)
                            || SwDocFeatures.GetSubFeatures(f).Any(SwDocFeatures.IsMultiRegionBoardCutoutSketchFeature))
                .ToList();
            if (items.Count == 0)
                return;

            modelDoc.ClearSelection2(true);
            foreach (var feature in items)
                feature.Select2(true, 0);
            if (!modelDoc.Extension.DeleteSelection2((int)(global::SolidWorks.Interop.swconst.swDeleteSelectionOptions_e.swDelete_Absorbed | global::SolidWorks.Interop.swconst.swDeleteSelectionOptions_e.swDelete_Children)))
                errorHandlingService?.LogError("Can not remove the board regions", null, status: LogEntry.Status.Failed);
            modelDoc.ClearSelection2(true);
            SwDocumentService.SetDocumentCustomProperty(modelDoc, PartPropertyName_Unfolded, "");
        }

        /// <summary>
        /// Makes the board part's regions (the steps of a rigid-flex board: the outline with its split lines, then each
        /// region): the outline sketch marks the part as a multi-region board and holds the split lines as construction
        /// lines; each region is its outline extruded through its layers' thickness, named as the region, with the region's
        /// attribute (flex, Z range, locked in 3D). Returns the regions made, with their outlines.
        /// </summary>
        public static List<RegionObjectInfo> CreateMultiregionBoard(PartDoc part, SwBoardContext boardContext, IErrorHandlingService errorHandlingService)
        {
            var modelDoc = (ModelDoc2)part;
            var boardData = boardContext.BoardData;
            var attributes = SwHostingService.RegisteredAttributes;
            var result = new List<RegionObjectInfo>();

            modelDoc.ClearSelection2(true);
            SwParts.SelectFrontPlane(modelDoc);
            var outlineSketch = FindFeature(modelDoc, SwSketchFactory.CreateComplexSketch(boardData.BoardOutline, 0, modelDoc));
            outlineSketch.Name = MultiRegionOutlineSketchName;
            attributes.MultiRegionBoardOutlineSketchFeatureAttributeDef.UnsafeObject.CreateInstance5(modelDoc, outlineSketch, "Board Regions Outline", 0,
                (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
            var splitLines = boardData.BoardSplitLines ?? new List<SplitLine>();
            if (splitLines.Count > 0)
            {
                var sketchManager = modelDoc.SketchManager;
                SwSketchFactory.ExecuteSketchAction(() =>
                {
                    foreach (var line in splitLines)
                        sketchManager.CreateCenterLine(M(line.StartPoint.X), M(line.StartPoint.Y), 0, M(line.EndPoint.X), M(line.EndPoint.Y), 0);
                }, (Sketch)outlineSketch.GetSpecificFeature2(), modelDoc);
            }

            foreach (var region in (boardData.BoardRegions ?? new Dictionary<string, BoardRegion>()).Values)
            {
                if (!region.HasShape())
                {
                    errorHandlingService?.LogError($"Board region '{region.Name}' has no outline", null, status: LogEntry.Status.Failed);
                    continue;
                }

                modelDoc.ClearSelection2(true);
                var extrusion = SwParts.AddExtrusionToPart(part, region.Shape, region.RegionLayerZBottom, Math.Max(region.Height, 1));
                if (extrusion == null)
                {
                    errorHandlingService?.LogError($"Can not create board region '{region.Name}'", null, status: LogEntry.Status.Failed);
                    continue;
                }

                extrusion.Name = region.Name;
                var attribute = attributes.MultiRegionBoardRegionAttributeDef.UnsafeObject.CreateInstance5(modelDoc, extrusion, "Board Region - " + region.Name, 0,
                    (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_Region_Name).SetStringValue(region.Name);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_Region_IsFlex).SetDoubleValue(region.IsFlex ? 1.0 : 0.0);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_Region_LayerZBottom).SetDoubleValue(region.RegionLayerZBottom);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_Region_LayerZTop).SetDoubleValue(region.RegionLayerZTop);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_Region_IsLocked3d).SetDoubleValue(region.IsLocked3d ? 1.0 : 0.0);

                result.Add(new RegionObjectInfo
                {
                    BoardRegion = region,
                    RegionContour = new Contours(region.Shape).SubContours.First(),
                    SketchFeature = SwDocFeatures.GetSubFeatures(extrusion).FirstOrDefault(f => f.GetSpecificFeature2() is Sketch),
                    BoardPart = part,
                });
            }

            modelDoc.ClearSelection2(true);
            return result;
        }

        /// <summary>
        /// The bends of the flex regions: each bending line a sketch of its line with the bend's attribute (fold index,
        /// angle, radius, the regions it acts on), made from the locked region outward (TopologyMathHelper.SplitOutline)
        /// and by fold index where that gives no order.
        /// </summary>
        public static void AddBends(BoardDesignData boardData, List<RegionObjectInfo> regionObjects, IErrorHandlingService errorHandlingService)
        {
            var bendingLines = boardData.BoardBendingLines ?? new List<BendingLine>();
            if (bendingLines.Count == 0 || regionObjects == null || regionObjects.Count == 0)
                return;

            var modelDoc = (ModelDoc2)regionObjects[0].BoardPart;
            var order = regionObjects.Any(r => r.BoardRegion.IsLocked3d)
                ? TopologyMathHelper.SplitOutline(boardData, regionObjects, errorHandlingService).Select(c => (c.AdditionalData as TopologyMathHelper.BendingInfo)?.BendingLine).Where(b => b != null).ToList()
                : new List<BendingLine>();
            var attributes = SwHostingService.RegisteredAttributes;
            foreach (var bendingLine in bendingLines.OrderBy(b => order.Contains(b) ? order.IndexOf(b) : order.Count).ThenBy(b => b.FoldIndex))
            {
                var regions = bendingLine.AffectedRegions ?? regionObjects
                    .Where(r => r.BoardRegion.IsFlex && TopologyHelper.IsPointInComplexShape(r.BoardRegion.Shape, bendingLine.MiddlePoint, true))
                    .Select(r => r.BoardRegion.Name).ToList();

                modelDoc.ClearSelection2(true);
                SwParts.SelectFrontPlane(modelDoc);
                var line = new PolylineShape { Points = new[] { bendingLine.StartPoint, bendingLine.EndPoint } };
                var sketch = FindFeature(modelDoc, SwSketchFactory.CreateComplexSketch(line, 0, modelDoc));
                sketch.Name = "Bend " + bendingLine.FoldIndex;
                var attribute = attributes.MultiRegionBoardSheetMetalBendAttributeDef.UnsafeObject.CreateInstance5(modelDoc, sketch, "Board Bend - " + bendingLine.FoldIndex, 0,
                    (int)global::SolidWorks.Interop.swconst.swInConfigurationOpts_e.swAllConfiguration);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendFoldIndex).SetDoubleValue(bendingLine.FoldIndex);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendAngle).SetDoubleValue(bendingLine.Angle);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendRadius).SetDoubleValue(bendingLine.Radius);
                attribute.GetParameter(SwHostingService.Parameter_MultiRegionBoard_SheetMetalBendRegions).SetStringValue(string.Join(";", regions));
            }
            modelDoc.ClearSelection2(true);
        }

        /// <summary>
        /// Unfolds the board flat about its locked region (unfold), or folds it again: the bends are suppressed while it is
        /// flat; the part keeps which region stays in place.
        /// </summary>
        public static void InsertUnfold(SwBoardContext boardContext, RegionObjectInfo lockedRegion, bool unfold)
        {
            var boardPart = (ModelDoc2)boardContext.BoardOutlinePart;
            if (boardPart == null)
                return;
            SetSuppressed(boardPart, GetBendFeatures(boardPart).Select(p => p.Key), unfold);
            SwDocumentService.SetDocumentCustomProperty(boardPart, PartPropertyName_Unfolded, unfold ? lockedRegion?.BoardRegion?.Name ?? "*" : "");
        }

        /// <summary>
        /// The split lines as the board part holds them: each line's ends snapped to the nearest edge of the regions on
        /// its two sides (where the regions' outlines meet).
        /// </summary>
        public static void CollectSplitLineVertices(SwBoardContext boardContext)
        {
            var context = boardContext.MultiRegionContext;
            context.SnappedSplitLines.Clear();
            var regions = boardContext.BoardData?.BoardRegions ?? new Dictionary<string, BoardRegion>();
            foreach (var splitLine in boardContext.BoardData?.BoardSplitLines ?? new List<SplitLine>())
            {
                var shapes = new[] { splitLine.LeftRegionName, splitLine.RightRegionName }
                    .Where(n => n != null && regions.ContainsKey(n) && regions[n].HasShape())
                    .SelectMany(n => TopologyMathHelper.SplitShapeToPrimitives(regions[n].Shape.Shapes));
                var nearest = TopologyMathHelper.FindNeareshShape(shapes, splitLine) as PolylineShape;
                context.SnappedSplitLines[splitLine] = nearest == null
                    ? Tuple.Create(splitLine.StartPoint, splitLine.EndPoint)
                    : Tuple.Create(nearest.Points.First(), nearest.Points.Last());
            }
        }

        public static void DeleteSplitLineVertices(SwBoardContext boardContext)
        {
            boardContext.MultiRegionContext.SnappedSplitLines.Clear();
            boardContext.MultiRegionContext.SplitLineVertices.Clear();
        }

        /// <summary>
        /// One components assembly per board region (a sub-assembly marked with the region's name, saved beside the board
        /// assembly), for the region's components to move with it; regions that have one keep it.
        /// </summary>
        public static void ProcessAddComponentAssemblies(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            var context = boardContext.MultiRegionContext;
            var assembly = (ModelDoc2)boardContext.Assembly;
            var assemblyName = System.IO.Path.GetFileNameWithoutExtension(assembly.GetTitle());
            foreach (var region in (boardContext.BoardData.BoardRegions ?? new Dictionary<string, BoardRegion>()).Values)
            {
                if (context.ComponentAssemblies.ContainsKey(region.Name))
                    continue;

                var regionAssembly = SwHostingService.SwHostApp.AddNewAssembly()?.UnsafeObject;
                if (regionAssembly == null)
                    continue;
                var path = System.IO.Path.Combine(boardContext.BoardFolderPath ?? "", SwDesignUtils.RemoveIllegalPathChars(assemblyName + "_" + region.Name) + ".sldasm");
                SwDocumentService.SetDocumentCustomProperty(regionAssembly, SwDocumentService.AssemblyPropertyName_RegionComponents, region.Name);
                regionAssembly.SaveAs(path);
                SwHostingService.SwHostApp.ActivateDoc(assembly.GetPathName());

                var component = boardContext.Assembly.AddComponent5(path, 0, "", false, "", 0, 0, 0);
                if (component != null)
                    context.ComponentAssemblies[region.Name] = component;
            }
        }

        /// <summary>The components assemblies of regions the board no longer has (or that the changes remove).</summary>
        public static void ProcessRemoveComponentAssemblies(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            var context = boardContext.MultiRegionContext;
            var regions = boardContext.BoardData?.BoardRegions ?? new Dictionary<string, BoardRegion>();
            var removed = new HashSet<string>(changes.Where(c => c.ChangeType == DataChangeType.Removed).Select(c => c.OldObject).OfType<BoardRegion>().Select(r => r.Name));
            var assembly = (ModelDoc2)boardContext.Assembly;
            foreach (var pair in context.ComponentAssemblies.Where(p => removed.Contains(p.Key) || !regions.ContainsKey(p.Key)).ToList())
            {
                var path = pair.Value.GetPathName();
                assembly.ClearSelection2(true);
                pair.Value.Select4(false, null, false);
                assembly.Extension.DeleteSelection2((int)global::SolidWorks.Interop.swconst.swDeleteSelectionOptions_e.swDelete_Children);
                context.ComponentAssemblies.Remove(pair.Key);
                SwHostingService.SwHostApp.CloseDoc(path);
            }
            assembly.ClearSelection2(true);
        }

        /// <summary>
        /// Each region's components assembly held to the board at the region's top (a distance mate between their first
        /// planes), once.
        /// </summary>
        public static void ProcessAddComponentAssemblyMates(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            var board = boardContext.BoardOutlineComponent;
            var regions = boardContext.BoardData.BoardRegions ?? new Dictionary<string, BoardRegion>();
            if (board == null)
                return;
            foreach (var pair in boardContext.MultiRegionContext.ComponentAssemblies)
            {
                if (!regions.TryGetValue(pair.Key, out var region) || ((object[])pair.Value.GetMates())?.Length > 0)
                    continue;
                Mate(boardContext.Assembly, pair.Value, board, SwUnitConverter.PcbToSw(region.RegionLayerZTop), BoardComponentPlacement.Top);
            }
        }

        /// <summary>The mates holding the regions' components assemblies to the board, before the regions are made again.</summary>
        public static void ProcessRemoveComponentAssemblyMates(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            foreach (var component in boardContext.MultiRegionContext.ComponentAssemblies.Values)
                RemoveMates((ModelDoc2)boardContext.Assembly, component);
        }

        /// <summary>Holds a component in its region's components assembly: a distance mate at its height there.</summary>
        public static void ConstraintComponent(AssemblyDoc assembly, SwAssemblyComponent component, BoardObjectPlacementData placement)
        {
            if (component.BoardRegionAssembly == null)
                return;
            var regionAssembly = (AssemblyDoc)component.BoardRegionAssembly.GetModelDoc2();
            var z = ((double[])component.Component.Transform.ArrayData)[11];
            Mate(regionAssembly, component.Component, null, Math.Abs(z), placement.Placement);
        }

        /// <summary>Moves a component's mate in its region's components assembly to its new height and side.</summary>
        public static void ReconstraintComponent(AssemblyDoc assembly, SwAssemblyComponent component, BoardObjectPlacementData placement)
        {
            if (component.BoardRegionAssembly == null)
                return;
            var regionAssembly = (ModelDoc2)component.BoardRegionAssembly.GetModelDoc2();
            var mateFeature = MateFeatures(regionAssembly, component.Component).FirstOrDefault();
            if (mateFeature == null)
            {
                ConstraintComponent(assembly, component, placement);
                return;
            }
            var mate = (Mate2)mateFeature.GetSpecificFeature2();
            var z = Math.Abs(((double[])component.Component.Transform.ArrayData)[11]);
            regionAssembly.ClearSelection2(true);
            mateFeature.Select2(false, 0);
            ((AssemblyDoc)regionAssembly).EditMate3(mate.Type, placement.Placement == BoardComponentPlacement.Top ? 0 : 1, mate.Flipped, z, z, z, 0, 0, 0, 0, 0, false, false, 0, out _);
            regionAssembly.ClearSelection2(true);
        }

        /// <summary>The board part's custom property naming the region the board is unfolded about ("" while folded).</summary>
        private const string PartPropertyName_Unfolded = "Mechatronic Unfolded About Region";

        private const string MultiRegionOutlineSketchName = "Board Regions";

        private static double M(int coord) => SwUnitConverter.PcbToSw(coord);

        private static Feature FindFeature(ModelDoc2 modelDoc, string name) =>
            SwDocFeatures.GetDocumentFeatures(modelDoc).First(f => f.Name == name);

        private static bool IsBendFeature(Feature feature) =>
            SwDocFeatures.GetSpecificAttribute(feature, a => a.GetDefinition() == SwHostingService.RegisteredAttributes.MultiRegionBoardSheetMetalBendAttributeDef.UnsafeObject) != null;

        /// <summary>The board part's bends with their attributes, in the tree's order.</summary>
        public static List<KeyValuePair<Feature, global::SolidWorks.Interop.sldworks.Attribute>> GetBendFeatures(ModelDoc2 boardPart) =>
            SwDocFeatures.TryFindFeaturesWithAttribute(SwDocFeatures.GetDocumentFeatures(boardPart),
                SwHostingService.RegisteredAttributes.MultiRegionBoardSheetMetalBendAttributeDef.UnsafeObject).ToList();

        private static void SetSuppressed(ModelDoc2 modelDoc, IEnumerable<Feature> features, bool suppressed)
        {
            var list = features.ToList();
            if (list.Count == 0)
                return;
            modelDoc.ClearSelection2(true);
            foreach (var feature in list)
                feature.Select2(true, 0);
            if (suppressed)
                modelDoc.EditSuppress2();
            else
                modelDoc.EditUnsuppress2();
            modelDoc.ClearSelection2(true);
        }

        /// <summary>A distance mate between the component's first plane and the other's (or the assembly's own) first plane.</summary>
        private static void Mate(AssemblyDoc assembly, Component2 component, Component2 other, double distance, BoardComponentPlacement placement)
        {
            var modelDoc = (ModelDoc2)assembly;
            var title = System.IO.Path.GetFileNameWithoutExtension(modelDoc.GetTitle());
            var plane = SwParts.FindFirstRefPlane((ModelDoc2)component.GetModelDoc2());
            var otherPlane = SwParts.FindFirstRefPlane(other == null ? modelDoc : (ModelDoc2)other.GetModelDoc2());
            if (plane == null || otherPlane == null)
                return;

            modelDoc.ClearSelection2(true);
            modelDoc.Extension.SelectByID2(plane.GetNameForSelection(out _) + "@" + component.Name2 + "@" + title, "PLANE", 0, 0, 0, true, 1, null, 0);
            modelDoc.Extension.SelectByID2(other == null ? otherPlane.Name : otherPlane.GetNameForSelection(out _) + "@" + other.Name2 + "@" + title, "PLANE", 0, 0, 0, true, 1, null, 0);
            assembly.AddMate5((int)global::SolidWorks.Interop.swconst.swMateType_e.swMateDISTANCE, placement == BoardComponentPlacement.Top ? 0 : 1, true,
                distance, distance, distance, 0, 0, 0, 0, 0, false, false, 0, out _);
            modelDoc.ClearSelection2(true);
        }

        /// <summary>The mate features of the assembly's mates folder that hold the component.</summary>
        private static IEnumerable<Feature> MateFeatures(ModelDoc2 assembly, Component2 component) =>
            SwDocFeatures.GetDocumentFeatures(assembly).Where(f => f.GetTypeName() == "MateGroup").SelectMany(SwDocFeatures.GetSubFeatures)
                .Where(f => f.GetSpecificFeature2() is Mate2 mate && Enumerable.Range(0, mate.GetMateEntityCount()).Any(i => mate.MateEntity(i).ReferenceComponent == component));

        private static void RemoveMates(ModelDoc2 assembly, Component2 component)
        {
            var mates = MateFeatures(assembly, component).ToList();
            if (mates.Count == 0)
                return;
            assembly.ClearSelection2(true);
            foreach (var mate in mates)
                mate.Select2(true, 0);
            assembly.Extension.DeleteSelection2(0);
            assembly.ClearSelection2(true);
        }

        /// <summary>
        /// A board region as made in the board part: the region and its outline.
        /// </summary>
        public class RegionObjectInfo
        {
            public BoardRegion BoardRegion { get; set; }

            public Contour RegionContour { get; set; }

            /// <summary>The region's sketch feature in the board part.</summary>
            public Feature SketchFeature { get; set; }

            /// <summary>The board part the region was made in.</summary>
            public PartDoc BoardPart { get; set; }
        }
    }
}
