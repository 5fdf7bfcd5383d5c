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
    /// regions' component sub-assemblies and Z ranges. No part held the class; written from its callers in 027.
    /// </summary>
    public static partial class MultiregionHelper
    {
        private const string RigidFlexNotBuilt =
            "Multi-region (rigid-flex) boards are not built in the host by this add-in: the steps that split the board part into regions, bend and unfold it and mate the region assemblies are not in the project.";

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
        /// Runs the changes on the board part as it is before its bends. A board without regions has no bends: the
        /// changes run as they are; a multi-region board's bends are not made by this add-in (see RigidFlexNotBuilt).
        /// </summary>
        public static void ProcessBeforeBends(Action action, ModelDoc2 boardPart)
        {
            if (boardPart != null && IsMultiRegionBoard(null, boardPart))
                throw new NotSupportedException(RigidFlexNotBuilt);
            action();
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

        public static void ClearMultiRegionBoardPartItems(PartDoc part, SwBoardContext boardContext, IErrorHandlingService errorHandlingService, bool toOneRegion)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static List<RegionObjectInfo> CreateMultiregionBoard(PartDoc part, SwBoardContext boardContext, IErrorHandlingService errorHandlingService)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void AddBends(BoardDesignData boardData, List<RegionObjectInfo> regionObjects, IErrorHandlingService errorHandlingService)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void InsertUnfold(SwBoardContext boardContext, RegionObjectInfo lockedRegion, bool unfold)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void CollectSplitLineVertices(SwBoardContext boardContext)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void DeleteSplitLineVertices(SwBoardContext boardContext)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void ProcessAddComponentAssemblies(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void ProcessRemoveComponentAssemblies(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void ProcessAddComponentAssemblyMates(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void ProcessRemoveComponentAssemblyMates(SwBoardContext boardContext, IEnumerable<DesignChangeItem> changes)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void ConstraintComponent(AssemblyDoc assembly, SwAssemblyComponent component, BoardObjectPlacementData placement)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
        }

        public static void ReconstraintComponent(AssemblyDoc assembly, SwAssemblyComponent component, BoardObjectPlacementData placement)
        {
            throw new NotSupportedException(RigidFlexNotBuilt);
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
        }
    }
}
