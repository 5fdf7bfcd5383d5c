/*
 * Synchronises a board model in the CAD assembly with incoming design changes: board outline,
 * thickness, color, helper planes, decals and copper layers. ApplyBoardChanges runs first. It
 * makes sure a root assembly exists and either builds the board parts from scratch or applies
 * outline changes to the existing ones. It also sets the assemblyExplorer, rootTransformService,
 * partTransformService and surface-reference fields that later steps read. ApplyCopperChanges then
 * rewrites per-component layer properties, draws decals per board or per rigid region, and, when a
 * configuration flag and a server feature both allow it, processes copper layers for single-region
 * boards.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using System;
using CreoApp.CreoHost;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Melnotro.Designer.Mechatronic.Contracts.Design.Board.MultiRegionUtils;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    partial class BoardAssemblyImporter : IDisposable
    {
        /// <summary>
        /// Relies on assemblyExplorer, partTransformService and boardContext already being set by
        /// ApplyBoardChanges. Layer properties are refreshed before any decal work, so the decal
        /// maker and copper workshop see the component properties that match the current board
        /// data.
        /// </summary>
        private void ApplyCopperChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, bool isDecalUpdateRequired)
        {
            UpdateLayersInfo();
            RaiseProgressStatusChanged("Apply Decals...");
            var decalImageMaker = new DecalImageMaker(changes, boardContext, errorHandlingService, settingsService);

            // A single-region board gets one decal rectangle taken from the board outline extrude.
            // A multi-region board gets one rectangle per rigid region.
            if (!MultiRegionUtilities.IsMultiRegion(boardContext.BoardData))
            {
                var boardRect = RegionHelper.GetBoardRect(assemblyExplorer.BoardOutlineExtrude, partTransformService, boardGeometryService);
                decalImageMaker.ProcessSingleRegionDecalImages(boardRect, false, isDecalUpdateRequired);
            }
            else
            {
                // Each region's rectangle is measured from its rigid planar feature, using a
                // transform built from the rigid part stored under the same region key. The query
                // is deferred, so Count() and the decal maker each evaluate it.
                var boardRegionRects = assemblyExplorer.RegionRigidPlanars.Select(r =>
             new Tuple<string, BoardRect>(r.Key, RegionHelper.GetBoardRect(r.Value, new GeometryTransformService(assemblyExplorer.RegionRigidParts[r.Key]), boardGeometryService)));
                RaiseProgressStarted(boardRegionRects.Count());
                decalImageMaker.ProcessDecalMultiRegionImages(
                    assemblyExplorer,
                    boardGeometryService, boardRegionRects, ProgressIncremented, isDecalUpdateRequired);                
            }
            
            // Copper processing needs both the configuration flag and the server-side feature.
            // Decals have already been applied above whether or not this block runs.
            if (boardContext.Configuration.EnableCopperCollaboration && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry"))
            {
                // For multi-region boards only a warning is logged and the method returns, so
                // copper layers are never processed for rigid-flex boards here.
                if (MultiRegionUtilities.IsMultiRegion(boardContext.BoardData))
                {
                    errorHandlingService.Logger.Warn("Copper layers processing skipped: copper collaboration is enabled, but board is multi-regional.");
                    return;
                }
                analyticsService.TrackEvent("CoDesigner.MCAD.Pull.CopperEnabled");
                if (boardContext.Assembly != null)
                {
                    // The assembly is saved before the copper workshop starts working on the decal
                    // maker's output. When no assembly exists the save is skipped rather than
                    // failing.
                    boardContext.Assembly.Save();
                }
                if (boardContext.Configuration.EnableViasCollaboration)
                {
                    analyticsService.TrackEvent("CoDesigner.MCAD.Pull.ViasEnabled");
                }
                RaiseProgressStatusChanged("Apply Copper Layer Changes...");
                var copperLayersProcessor = new CopperLayersWorkshop(changes, boardContext, partTransformService, decalImageMaker, boardGeometryService, measurementUnitsService, errorHandlingService);
                // The vias flag is passed through so the workshop can include vias. The same flag
                // only decides whether the vias analytics event above is sent.
                copperLayersProcessor.ProcessCopperLayers(boardData, boardContext.Configuration.EnableViasCollaboration);
            }
        }

        /// <summary>
        /// Stored layer info is cleared first, so layers that no longer exist in the board data do
        /// not leave stale properties behind.
        /// </summary>
        private void UpdateLayersInfo()
        {
            RemoveAllLayersInfo();
            AddLayersInfo();
        }

        /// <summary>
        /// Collects the outline component of each non-null rigid region assembly, or the single
        /// board outline component. It then strips the layer properties of every copper layer found
        /// on each component.
        /// </summary>
        private void RemoveAllLayersInfo()
        {
            var assemblyComponents = new List<ProAssemblyComponent>();
            if (MultiRegionUtilities.IsMultiRegion(boardContext.BoardData))
            {
                var boardAssembly = new BoardAssembly(boardContext);
                foreach (var rigidAssembly in boardAssembly.RegionRigidAssemblies.Values.Where(assembly => assembly != null))
                {
                    if (rigidAssembly.TryFindOutlinePart(out var _, out ProAssemblyComponent regionOutlineComponent))
                    {
                        assemblyComponents.Add(regionOutlineComponent);
                    }
                }
            }
            else if (boardContext.BoardOutlineComponent != null)
            {
                assemblyComponents.Add(boardContext.BoardOutlineComponent);
            }
            
            foreach (var assemblyComponent in assemblyComponents)
            {
                foreach (var copperLayer in assemblyComponent.RetriveAllCopperLayersFromBoardComponent())
                {
                    // FirstOrDefault also returns null when the layer has no models at all, so
                    // layers with an empty model list are skipped too.
                    if (copperLayer.Models.FirstOrDefault() == null) //If it's null means that this is empty model
                    {
                        continue;
                    }
                    // Outer layers are removed by the top/bottom side flag, while inner layers are
                    // removed by their platform layer ID.
                    if (copperLayer.IsOutherLayer())
                    {
                        assemblyComponent.RemoveCopperLayersInfo(copperLayer.IsTopLayer());
                    }
                    else
                    {
                        assemblyComponent.RemoveLayerInfo(copperLayer.PlatformLayerID);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the layer properties that RemoveAllLayersInfo cleared. Components are keyed by
        /// region ID, and the empty-string key marks the single-region case so that it receives
        /// every copper layer of the board.
        /// </summary>
        private void AddLayersInfo()
        {
            using(new ScopesLogger(MechatronicAddin.ErrorHandlingService, false))
            {
                var allBoardCopperLayers = boardContext.BoardData?.CopperLayers;
                // Without copper layer data on the board, nothing is written, and components keep
                // whatever the removal step left.
                if (allBoardCopperLayers == null)
                {
                    return;
                }
               

                var assemblyComponentDictionary = new Dictionary<string, ProAssemblyComponent>();

                if (MultiRegionUtilities.IsMultiRegion(boardContext.BoardData))
                {
                    //Fill data for all rigid assemblies
                    var boardAssembly = new BoardAssembly(boardContext);
                    foreach (var rigidAssemblyKeyValue in boardAssembly.RegionRigidAssemblies)
                    {
                        if (rigidAssemblyKeyValue.Value != null &&
                            rigidAssemblyKeyValue.Value.TryFindOutlinePart(out var _, out ProAssemblyComponent regionOutlineComponent))
                        {
                            // Dictionary.Add throws on a duplicate key, so region IDs must be
                            // unique across the rigid and flex components added below.
                            assemblyComponentDictionary.Add(rigidAssemblyKeyValue.Key, regionOutlineComponent);
                        }
                    }

                    //Fill data for all Flex region component
                    foreach (var flexComponentKeyValue in boardAssembly.GetFlexAssemblyComponents())
                    {
                        if (flexComponentKeyValue.Value != null)
                        {
                            assemblyComponentDictionary.Add(flexComponentKeyValue.Key, flexComponentKeyValue.Value);
                        }
                    }
                }
                else if(boardContext.BoardOutlineComponent != null)
                {
                    // The empty key makes the IsNullOrEmpty check below fail, so the single-region
                    // component is written with the unfiltered allBoardCopperLayers list.
                    assemblyComponentDictionary.Add(string.Empty, boardContext.BoardOutlineComponent);
                }

                //Fill decal layers info
                foreach (var assemblyComponentWithRegionID in assemblyComponentDictionary)
                {
                    var assemblyComponent = assemblyComponentWithRegionID.Value;
                    var regionID = assemblyComponentWithRegionID.Key;
                    var copperLayers = allBoardCopperLayers;

                    //For multi region part (e.g. rigid)  copper and decal layers should be filtered for related region
                    if (!string.IsNullOrEmpty(regionID))
                    {
                        // Region components get only their region's copper layers. They also get
                        // the region's full layer stack serialized as JSON when the region ID is
                        // found in BoardRegions.
                        copperLayers = boardContext.BoardData?.GetCopperLayersByRegion(regionID).ToList();
                        if (boardContext.BoardData.BoardRegions.TryGetValue(regionID, out BoardRegion targetRegion))
                        {
                            SaveBoardLayersToRegion(assemblyComponent, targetRegion.Layers);
                        }
                    }

                    foreach (var copperLayer in copperLayers.Where(l => l.IsOutherLayer()))
                    {
                        // For each outer layer, the decal model chosen is the first one that has a
                        // non-empty model file path. It may be null when no such model exists.
                        var decalModel = copperLayer.Models.FirstOrDefault(x => x.IsDecalModel() && !string.IsNullOrEmpty(x.ModelFilePath));

                        BoardDecalLayeringFactory.AddOrUpdateLayerInfoToBoardComponent(assemblyComponent, copperLayer, decalModel);
                    }

                    //Prepare list of all non decal copper layers
                    var nonDecalCopperLayers = copperLayers.Where(l => !l.IsOutherLayer()).ToList();
                    // Inner layers are written with their first model. Their IDs are then recorded
                    // as one underscore-joined property, for example platform IDs 3 and 5 give
                    // "3_5".
                    if (nonDecalCopperLayers.Any())
                    {
                        foreach (var nonDecalCopperLayer in nonDecalCopperLayers)
                        {
                            BoardDecalLayeringFactory.AddOrUpdateLayerInfoToBoardComponent(assemblyComponent, nonDecalCopperLayer, nonDecalCopperLayer.Models.FirstOrDefault());
                        }

                        var nonDecalCopperLayersInfoStr = string.Join("_", nonDecalCopperLayers.Select(layer => layer.PlatformLayerID));

                        assemblyComponent.SetStringProperty("MelnotroMCAD_LayerNonDecalsList", nonDecalCopperLayersInfoStr);
                    }
                    else
                    {
                        // When a component has no inner layers, the list property is deleted so
                        // that an earlier list does not persist.
                        assemblyComponent.DeleteStringProperty("MelnotroMCAD_LayerNonDecalsList");
                    }
                }
            }            
        }

        /// <summary>
        /// Stores the region's board layers on the component as a long string property holding the
        /// JSON produced by JsonConvertWrapper.
        /// </summary>
        private void SaveBoardLayersToRegion(ProAssemblyComponent assemblyComponent, List<BoardLayer> boardRegionLayers)
        {
            var secretRegionLayersString = JsonConvertWrapper.SerializeObject(boardRegionLayers);
            assemblyComponent.SetLongStringProperty("RigidFlexRegionLayers", secretRegionLayersString);
        }
        
        private void ApplyCopperChange(BoardContext boardContext)
        {

        }
      
        /// <summary>
        /// isDecalRedrawRequired starts false and becomes true only after a shape or color change,
        /// so the caller redraws decals only when they may no longer match the board.
        /// </summary>
        private void ApplyBoardOutlineChanges(IEnumerable<DesignChangeItem> boardOutlineChanges, out bool isDecalRedrawRequired)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
                isDecalRedrawRequired = false;

                var boardOutlineSectionData = new SectionData(assemblyExplorer.BoardOutlineSketcher);

                // When the outline sketch has no constraints, an error is logged and the surface
                // references are rebuilt. No outline change is applied in that case, and the out
                // flag stays false.
                if (!boardOutlineSectionData.Constraints.Any())
                {
                    //Missed constraint issue
                    errorHandlingService.LogError(LocalizedStrings.MessageReferenceGeometryPresent);
                    CreateBoardSurfaceReferences();
                    return;
                }

                RaiseProgressStatusChanged("Applying Board Outline...");

                var thicknessUpdated = false;
                // A single change can carry several details, so the shape, thickness and color
                // checks are independent and more than one can run for the same change.
                foreach (var change in boardOutlineChanges)
                {
                    scopesLogger.Debug($"Aplying change {change}");

                    if (change.BoardOutlineChangeDetails.Contains("Shape"))
                    {
                        // Holes that reference the board are updated before the shape is
                        // regenerated.
                        var holeFeatures = GetBoardReferencedHoles(assemblyExplorer);
                        if (holeFeatures.Any())
                        {
                            UpdateReferencedHoles(holeFeatures);
                        }

                        UpdateBoardShape();
                        isDecalRedrawRequired = true;
                    }

                    if (change.BoardOutlineChangeDetails.Contains("Thickness"))
                    {
                        thicknessUpdated = true;
                        UpdateBoardThickness();
                    }

                    if (change.BoardOutlineChangeDetails.Contains("Color"))
                    {
                        UpdateBoardColor(boardContext);
                        isDecalRedrawRequired = true;
                    }
                }
                // Thickness is also recomputed when a board region was added under copper
                // collaboration, even if no change reported a thickness detail. The
                // thicknessUpdated flag keeps it from running twice.
                if (!thicknessUpdated && forceBoardCoreThicknessUpdate)
                {
                    UpdateBoardThickness();
                }
                // Progress advances once per call, not once per change.
                RaiseProgressIncremented();
                // References are rebuilt after the edits so they point at the surfaces of the
                // regenerated outline.
                CreateBoardSurfaceReferences();
            }
        }

        /// <summary>
        /// First() throws if a board datum has no surface geometry, so the X and Y datum features
        /// must exist before this runs.
        /// </summary>
        private void CreateBoardSurfaceReferences()
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService, true))
            {
                var gi1 = assemblyExplorer.BoardXDatum.GetGeometryItems(ProType.PRO_SURFACE).First();
                var gi2 = assemblyExplorer.BoardYDatum.GetGeometryItems(ProType.PRO_SURFACE).First();

                // create reference
                datumXEdgeReference = new ReferenceDescriptor(new ProSelection(gi1));
                datumYEdgeReference = new ReferenceDescriptor(new ProSelection(gi2));

                // Rigid-flex boards keep only the X/Y datum references. Front and back surface
                // references are set only for single-region boards with an outline extrude.
                if (assemblyExplorer.IsMultiregion)
                {
                    scopesLogger.Debug("The board is Rigid-Flex");
                    return;
                }

                // If the extrude produced no surfaces, an error is logged and the previous
                // front/back references are left in place.
                if (!assemblyExplorer.BoardOutlineExtrude.GetGeometryItems(ProType.PRO_SURFACE).Any())
                {
                    errorHandlingService.LogError(LocalizedStrings.CannotCreateBoardBody);
                    return;
                }

                // find extrude back surface
                backSurfaceReference = new ReferenceDescriptor(ExtrudeFactory.SelectBackSurface(assemblyExplorer.BoardOutlineExtrude, partTransformService.NormalEpsilon));
                // find extrude front surface
                frontSurfaceReference = new ReferenceDescriptor(ExtrudeFactory.SelectFrontSurface(assemblyExplorer.BoardOutlineExtrude, partTransformService.NormalEpsilon));
            }
        }

        /// <summary>
        /// The out flags are reset before any step can return false, so the caller always receives
        /// defined values. The method returns false only when no root assembly can be had or the
        /// new outline part cannot be created.
        /// </summary>
        private bool ApplyBoardChanges(IList<DesignChangeItemsViewModel> changes, out bool isDecalUpdateRequired, out bool isRigidFlexRebuilt, out bool rebuildAll)
        {
            isDecalUpdateRequired = false;
            isRigidFlexRebuilt = false;
            rebuildAll = false;

            using (new ScopesLogger(errorHandlingService, true))
            {
                if (!EnsureRootAssembly(boardContext))
                {
                    return false;
                }

                // These fields are shared with the rest of this class and must be refreshed before
                // any outline, hole or plane step reads them.
                assemblyExplorer = new BoardAssembly(boardContext);
                rootTransformService = new GeometryTransformService(boardContext.Assembly);                
                UpdateBoardVariant(changes);

                ProModel.EraseNotDisplayed();

                // create new board outline (or individual parts fro different regions) and surface references 
                if ((!assemblyExplorer.IsMultiregion && boardContext.BoardOutlineComponent == null) ||
                     (assemblyExplorer.IsMultiregion && !assemblyExplorer.IsMultiregionAssembly))
                {
                    // Creates the board outline part or the per-region parts and fills the regions
                    // field. The region infos it returns drive the split areas, constraints and
                    // bends created below.
                    if (!CreateBoardOutlinePartComponent(boardContext, out var regionInfos, out regions))
                    {
                        return false;
                    }

                    if (!assemblyExplorer.IsMultiregion)
                    {
                        CreateBoardSurfaceReferences();
                    }

                    ProcessHolesCutoutsBoardAreas(changes, ref isDecalUpdateRequired);

                    //Creology part for multi region support
                    if (assemblyExplorer.IsMultiregion)
                    {
                        CreateRegionSplitAreas(regionInfos);
                        CreateConstraints(regionInfos);
                        CreateBendings(regionInfos);
                    }
                }
                else
                {
                    // This is a deferred query over all change items that keeps only outline
                    // changes. It is evaluated when Any() and ApplyBoardOutlineChanges enumerate
                    // it.
                    var boardOutlineChanges = changes.SelectMany(c => c.Changes).Where(x => x.ChangeType == DataChangeType.OutlineChanged);

                    if (assemblyExplorer.IsMultiregion)
                    {
                        if (changes.Any())
                        {
                            // For multi-region boards, the multi-region path sets the decal and
                            // rigid-flex flags, and its return value becomes rebuildAll. With an
                            // empty change list all three stay false.
                            rebuildAll = ApplyMultiRegionBoardOutlineChanges(changes, out isDecalUpdateRequired, out isRigidFlexRebuilt);
                        }
                    }
                    else
                    {
                        // The part transform is created here for the single-region outline part.
                        // CreateBoardSurfaceReferences and ApplyCopperChanges both read it.
                        partTransformService = new GeometryTransformService(boardContext.BoardOutlinePart);

                        // A newly added board region under copper collaboration forces the core
                        // thickness to be recomputed, even when no outline change was received.
                        forceBoardCoreThicknessUpdate = settingsService.EnableCopperCollaboration &&
                                                        changes.SelectMany(model => model.Changes)
                                                               .Any(item =>
                                                                  item.ObjectType == DataChangeObjectType.BoardRegion &&
                                                                  item.ChangeType == DataChangeType.Added);

                        CreateBoardSurfaceReferences();

                        if (boardOutlineChanges.Any() || forceBoardCoreThicknessUpdate)
                        {
                            ApplyBoardOutlineChanges(boardOutlineChanges, out isDecalUpdateRequired);
                        }

                        ProcessHolesCutoutsBoardAreas(changes, ref isDecalUpdateRequired);
                    }
                }

                // Helper planes are updated on every successful call. Origin planes are updated
                // only when a change targets the project variant.
                UpdateHelperPlanes();
                if (changes.Any(c => c.Changes.Any(ch => ch.ObjectType == DataChangeObjectType.ProjectVariant)))
                {
                    DatumPlaneFeatures.UpdateBoardOriginPlanes(boardContext.Assembly, boardContext.BoardData, rootTransformService, errorHandlingService);
                }
                // Regeneration runs last, so that all feature edits made above are applied to the
                // model in one pass.
                boardContext.Assembly.Regenerate();                
            }

            return true;
        }

        /// <summary>
        /// For each rigid region, the region's Z range is converted to CAD units. It is then
        /// shifted by the planar top so the planes sit relative to that region's planar. For
        /// example, a range of 0 to 1.6 with a planar top at 1.6 becomes -1.6 to 0.
        /// </summary>
        private void UpdateHelperPlanes()
        {
            if (assemblyExplorer.IsMultiregion)
            {
                foreach (var assemblyKeyValue in assemblyExplorer.RegionRigidAssemblies)
                {
                    var regionZRange = boardContext.BoardData.GetBoardRegionZRange(assemblyKeyValue.Key)
                        .Convert(rootTransformService.AdToCreo);
                    if (assemblyExplorer.RegionRigidPlanars.TryGetValue(assemblyKeyValue.Key, out var planarFeature))
                    {
                        RegionHelper.GetPlanarTopBottom(planarFeature, out var planarTop, out var _, rootTransformService);
                        regionZRange = regionZRange.Convert(d => d - planarTop);
                    }
                    DatumPlaneFeatures.UpdatePlacementHelperPlanes(assemblyKeyValue.Value, regionZRange, true, errorHandlingService);
                }
            }
            else
            {
                // A single-region board uses the Z range of the whole board, unshifted, on the
                // root assembly.
                var fullZRange = boardContext.BoardData.GetBoardRegionZRange().Convert(rootTransformService.AdToCreo);
                DatumPlaneFeatures.UpdatePlacementHelperPlanes(boardContext.Assembly, fullZRange, true, errorHandlingService);
            }
        }

        /// <summary>
        /// Only the first SelectionChanged item is used, whatever its object type. Its unique ID
        /// and variant name are stored as assembly properties. Without such an item the stored
        /// properties are left unchanged.
        /// </summary>
        private void UpdateBoardVariant(IList<DesignChangeItemsViewModel> changes)
        {
            var projectVariantChanges = changes
                .SelectMany(vm => vm.Changes)
                .FirstOrDefault(item => item.ChangeType == DataChangeType.SelectionChanged);
            
            if (projectVariantChanges != null)
            {
                DocumentProperties.SetModelStringProperty(boardContext.Assembly, "MelnotroMCAD_ProjectVariantId", projectVariantChanges.UniqueID);
                DocumentProperties.SetModelStringProperty(boardContext.Assembly, "MelnotroMCAD_ProjectVariantName", projectVariantChanges.VariantName);
            }
        }

        /// <summary>
        /// Resolution order is the existing context assembly, then an assembly already loaded under
        /// the project name, then a newly created one. Only the new assembly gets default datum
        /// planes.
        /// </summary>
        private bool EnsureRootAssembly(BoardContext boardContext)
        {
            if (boardContext.Assembly != null)
            {
                return true;
            }

            var root = ProModel.RetrieveByName(boardContext.Configuration.Project.Name, ProModel.MdlType.PRO_ASSEMBLY);
            if (root != null)
            {
                boardContext.Assembly = root.AsAssembly();
                return true;
            }

            var projectName = boardContext.Configuration.Project.Name;
            var assembly = ProAssembly.CreateNew(projectName, true);
            // The context is assigned before the null check, so after a failed creation
            // boardContext.Assembly is null and the method returns false.
            boardContext.Assembly = assembly;

            if (assembly == null)
            {
                errorHandlingService.LogError("Failed to create assembly '" + projectName + "'");
                return false;
            }

            if (!DatumPlaneFeatures.CreateDefaultDatumPlanes(assembly, true, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the board part name from the assembly name, the assembly name's hash code in hex,
        /// and "_BOARD". The name is truncated so that prefix, hash and suffix fit in 31
        /// characters.
        /// </summary>
        private string GetBoardPartName(ProAssembly assembly)
        {
            if (assembly == null)
            {
                return null;
            }

            string assemblyName = assembly.ModelName;
            string hash = assemblyName.GetHashCode().ToString("X");
            // With an 8-digit hash, at most 31 - 8 - 6 = 17 name characters are kept. For example,
            // a 15-character name is kept whole, giving 15 + 8 + 6 = 29 characters before
            // validation.
            return CopperLayersWorkshop.ValidateCreoFileName(assemblyName.Substring(0, Math.Min(assemblyName.Length, 31 - hash.Length - "_BOARD".Length)) + hash + "_BOARD", hash);
        }                
    }
}
