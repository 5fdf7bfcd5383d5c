/*
 * Applies a set of detected design changes to the board model in a Fusion design.
 * ApplyBoardChanges is the single public entry: it edits the existing board component in place, or
 * deletes it and builds a new one, and it collects every hole, cutout and board area that must be
 * created for ExecuteBoardObjectsAdding. After those objects are added, it refreshes variant
 * attributes, decals, placement and origin construction planes, and the copper and overlay SVG
 * components. Features created here are tagged with attributes (type, designator, unique id,
 * original designator), and CollectHoleAndCutFeatures and ApplyKeepoutChanges read these back on a
 * later run to find them again, so the tagging and the lookup must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Services;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration
{
    /// <summary>
    /// Keeps no per-call state in its readonly fields. ApplyBoardChanges passes the document, the
    /// new board data and the change list down through its helper methods as arguments.
    /// </summary>
    public class BoardConstructor
    {
        /// <summary>
        /// Extent of the ECAD origin reference planes in UpdateBoardOriginPlanes. The three points
        /// only need to lie far apart and off a single line to fix a plane.
        /// </summary>
        private const int BoardOriginPlaneSize = 100000000;
        /// <summary>
        /// Z coordinate of one of the three points for those planes; a nonzero value keeps the
        /// three points from being collinear.
        /// </summary>
        private const int BoardOriginPlaneSizeZ = 10000;

        /// <summary>
        /// Gap tolerance assigned to ShapeChecker.CheckConnectionEpsilon before the board outline
        /// and each cutout contour are made valid.
        /// </summary>
        private const int ConnectionEpsilon = 1;

        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Geometry helper passed on to hole creation, to the hole-in-outline test and to cutout
        /// bounding boxes.
        /// </summary>
        private readonly IBoardGeometryService boardGeometryService;

        /// <summary>
        /// Only read when a variant colour change needs the active project variant name, through a
        /// cast to DocumentService.
        /// </summary>
        private readonly IDocumentService documentService;
        /// <summary>
        /// Tries to edit the existing outline sketch in place; it is only used when the outline
        /// shape changed.
        /// </summary>
        private readonly ISketchSmartModificationService sketchSmartModificationService;

        private IDesignData oldBoardData;

        /// <summary>
        /// Only stores its arguments; nothing is read from the document until ApplyBoardChanges
        /// runs.
        /// </summary>
        public BoardConstructor(
            IErrorHandlingService errorHandlingService,
            IBoardGeometryService boardGeometryService,
            IDesignData currentBoardData,
            IDocumentService documentService,
            ISketchSmartModificationService sketchSmartModificationService)

        {
            this.errorHandlingService = errorHandlingService;
            this.boardGeometryService = boardGeometryService;
            this.documentService = documentService;
            this.sketchSmartModificationService = sketchSmartModificationService;
            oldBoardData = currentBoardData;
        }

        /// <summary>
        /// Runs the whole apply in one logging scope. The board body is handled first (edit,
        /// rebuild or create), followed by variant attributes, decals, adding of collected objects,
        /// helper planes, copper layers and the final naming of the board extrude. It throws when
        /// the document has no board and the change set has no outline item. progressData may be
        /// null, because every progress call is null-conditional.
        /// </summary>
        public void ApplyBoardChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, FusionDesignDocument designDoc, UiProgressData progressData)
        {
            using (var scopeLogger = new ScopesLogger(errorHandlingService))
            {
                // The total comes from GetBoardChangesCount, which counts one extra step when an
                // outline change is present.
                progressData?.StartNewProgress("Applying Board Changes...", GetBoardChangesCount(changes));

                // The outline items: the detection writes the board outline's shape, thickness and
                // colour changes as OutlineChanged. Deleted and New items never reach these branches.
                var boardOutlineChanges = changes.SelectMany(c => c.Changes)
                    .Where(x => x.ChangeType == DataChangeType.OutlineChanged);

                // Null when the document holds no board component yet; this decides between the
                // in-place branch and the create branch below.
                var boardComponent = DocumentService.FindBoardComponent(designDoc);
                // With no board in the document, a change set that has no outline item cannot
                // build one, so the apply stops here.
                if (!boardOutlineChanges.Any() && boardComponent == null)
                {
                    throw new Exception("No board outline found!");
                }

                // Objects collected here are created later in one pass by
                // ExecuteBoardObjectsAdding, after decals are updated.
                var changedObjects = new List<BoardObject>();
                // Set when the board extrude could not be built, or when the outline was changed
                // by smart sketch modification. At the end of the method it makes the extrude
                // named BoardOutline and recoloured.
                bool boardParamsNotApplied = false;
                string variant;
                if (boardComponent != null)
                {
                    // A shape change in any outline item takes over the whole branch. Thickness
                    // and colour changes in the same set are then not applied one by one.
                    var isBoardOutlineChanged = boardOutlineChanges.Any(item => item.BoardOutlineChangeDetails.Contains("Shape"));
                    
                    if (isBoardOutlineChanged)
                    {
                        // The board's outline extrude supplies the profile that smart sketch
                        // modification compares against the new outline.
                        ComplexShape oldComplexShape = null;
                        var oldExtrudeFeature = boardComponent.GetBoard();

                        if (oldExtrudeFeature != null)
                        {
                            List<GeometricShape> profilesShapes = new List<GeometricShape>();
                            string contourName = string.Empty;

                            // GetProfile fills the list with the current outline shapes and the
                            // contour name through its ref arguments.
                            oldExtrudeFeature.GetProfile(ref profilesShapes, ref contourName);
                            var shapesList =
                                BoardExporter.CreateValidProfile(profilesShapes, out bool anyHasChanged, out bool isValid);

                            // isValid is the failure flag: oldComplexShape is only filled when the
                            // profile could be made valid. Otherwise it stays null and the full
                            // rebuild below runs.
                            if (isValid == false)
                            {
                                oldComplexShape = new ComplexShape
                                {
                                    Shapes = shapesList.ToArray()
                                };
                            }
                        }

                        // Short-circuit evaluation: smart modification is only tried when
                        // oldComplexShape was built. If it is null, or ModifySketch returns false,
                        // the board is deleted and rebuilt.
                        if (oldComplexShape == null ||
                            sketchSmartModificationService.ModifySketch(
                                boardComponent, oldComplexShape, boardData.BoardOutline,
                                new SketchChangesApplicator(oldExtrudeFeature, errorHandlingService)) == false)
                        {
                            progressData?.IncProgress();
                            boardComponent.Delete();
                            FusionApplication.DoEvents();
                            FusionApplication.TimelineToStart();
                            boardComponent = CreateNewBoardOutline(designDoc, boardData, out boardParamsNotApplied);
                            FusionApplication.DoEvents();
                            // After the rebuild, every cutout, board area and hole of the new data
                            // is queued, not only the changed ones.
                            changedObjects.AddRange(boardData.Cutouts);
                            changedObjects.AddRange(boardData.BoardAreas);
                            changedObjects.AddRange(boardData.Holes);
                        }
                        else
                        {
                            // Smart modification succeeded, so the existing extrude is kept. The
                            // flag makes the end of this method rename and recolour it.
                            boardParamsNotApplied = true;
                        }
                    }
                    else
                    {
                        // Only thickness and colour are changed in this branch; the outline
                        // geometry is left untouched.
                        var boardFeature = boardComponent.GetBoard();
                        foreach (var item in boardOutlineChanges)
                        {
                            if (item.BoardOutlineChangeDetails.Contains("Thickness"))
                            {
                                progressData?.IncProgress();
                                // Top-placed areas are recreated before the extrude distance is
                                // changed.
                                UpdateKeepAreasHeight(boardComponent, boardData, designDoc);
                                EditBoardThickness(boardFeature, boardData);
                            }
                            
                            if (item.BoardOutlineChangeDetails.Contains("Color"))
                            {
                                progressData?.IncProgress();
                                SetBoardColor(boardFeature, boardData);
                            }
                        }
                        
                        // The feature map is built once here; removals inside
                        // ApplyBoardHolesAndCutsChanges then take entries out of it.
                        var boardHolesAndCuts = CollectHoleAndCutFeatures(boardComponent);
                        
                        // Replaces changedObjects with the new holes and cutouts to create,
                        // including ones queued again after a move or shape change.
                        changedObjects = ApplyBoardHolesAndCutsChanges(designDoc, boardData, changes, boardComponent, boardHolesAndCuts);

                        // Only New board areas come back from this call; deleted and modified
                        // areas are handled on the existing features.
                        changedObjects.AddRange(ApplyKeepoutChanges(designDoc, boardData, changes, boardComponent));
                    }
                }
                else
                {
                    // No board exists yet, so it is built from the new data, and the object of
                    // every cutout, hole and board-area change item is queued.
                    FusionApplication.TimelineToStart();
                    boardComponent = CreateNewBoardOutline(designDoc, boardData, out boardParamsNotApplied);
                    changedObjects = changes.SelectMany(vm => vm.Changes.Where(x => x.ObjectType == DataChangeObjectType.Cutout
                                                                                    || x.ObjectType == DataChangeObjectType.Hole
                                                                                    || x.ObjectType == DataChangeObjectType.BoardArea)).Select(c => c.BoardObject).ToList();
                }

                //Is project variant properties was changed. 
                UpdateBoardVariant(changes, designDoc, out variant);

                //Is variant color was changed.
                if(changes.Any(c => c.Changes.Any(ci => ci.ObjectType == DataChangeObjectType.VariantColor && ci.ChangeType == DataChangeType.Modified)))
                {
                    // Uses the variant name that UpdateBoardVariant wrote in this run. When no
                    // variant name change was present, it falls back to the active project variant
                    // name.
                    foreach (Tuple<string, string> property in ChangeDetectionHelper.GetActualProjectProperties(boardData, variant ?? ((DocumentService)documentService).ActiveProjectVariantName))
                        AttributesHelper.SetAttribute(designDoc, AttributesHelper.MelnotroProjectParamatersGroupName, property.Item1, property.Item2);
                }

                // Decal processing can be a potentially long task, self stops if there are no decals to process.
                UpdateDecals(boardData, changes, boardComponent, true);

                // The thickness from this Z range is used for the board areas created below, and
                // its top and bottom Z place the helper planes.
                var boardZRange = boardData.GetBoardRegionZRange();
                FusionApplication.WaitFor(1);
                progressData?.Update("Adding cutouts and holes to board...", true);
                // Each hole is tested against boardData.BoardOutline, and each feature is made on
                // the board component as it stands after the branches above.
                ExecuteBoardObjectsAdding(changedObjects, boardComponent, boardZRange.Thickness, boardData.BoardOutline, designDoc);
                // Placement planes are rebuilt on every apply, not only when the outline changed.
                UpdatePlacementHelperPlanes(designDoc, boardComponent, boardZRange);

                // Origin planes are only recreated when an origin or bound point item is present.
                if (changes.Any(c => c.Changes.Any(ch => ch.ObjectType == DataChangeObjectType.OriginAndBoundPoint)))
                    UpdateBoardOriginPlanes(designDoc, boardComponent, boardData);

                boardComponent.SuppresBrokenFeatures();

                // Copper placement is taken from the board extrude's bounding box, so this call
                // comes after the board body is final.
                UpdateCopper(boardData, boardComponent, designDoc, progressData);

                // Read back from the component, because boardComponent may have been replaced
                // above.
                var boardExtrude = boardComponent.GetBoard();
                if (boardExtrude != null)
                {
                    // Named Board by default; the BoardOutline name and attribute mark the case
                    // flagged by boardParamsNotApplied.
                    boardExtrude.Name = "Board";
                    if (boardParamsNotApplied)
                    {
                        boardExtrude.Name = "BoardOutline";
                        SetBoardColor(boardExtrude, boardData);
                        AttributesHelper.SetAttribute(boardExtrude, AttributesHelper.MelnotroAttributesGroupName,
                            AttributesHelper.FeatureParameterType, "BoardOutline");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes each top-placed board-area feature whose designator is also in the new data,
        /// then recreates those areas with boardData.BoardThickness. Areas missing from the new
        /// data, or not placed on top, are left as they are.
        /// </summary>
        private void UpdateKeepAreasHeight(FusionComponent boardComponent, IDesignData boardData, FusionDesignDocument designDoc)
        {
            var boardExtrudeFeature = boardComponent.GetBoard();

            var changedKeepAreas = new List<BoardObject>();
            foreach (var areaFeature in boardComponent.GetAllBoardAreaFeatures())
            {
                // The area is read back from its feature to learn its placement and designator.
                var area = BoardExporter.GetBoardAreaFromExtrudeFeature(boardExtrudeFeature, areaFeature);
                if (area.Placement == BoardComponentPlacement.OnTop)
                {
                    var designData = boardData.BoardAreas.FirstOrDefault(x => x.Designator == area.Designator);
                    if (designData != null)
                    {
                        areaFeature.Delete();
                        changedKeepAreas.Add(designData);
                    }
                }
            }

            if (changedKeepAreas.Any())
            {
                ExecuteBoardObjectsAdding(changedKeepAreas, boardComponent, boardData.BoardThickness, boardData.BoardOutline, designDoc);
            }
        }
        
        /// <summary>
        /// Places all four SVG layers from the board extrude's bounding box. x is the box's minimum
        /// X and y its maximum Y for every layer; top layers sit at the maximum Z and bottom layers
        /// at the minimum Z. It logs and returns early when the extrude or its box is missing.
        /// </summary>
        private void UpdateCopper(IDesignData boardData, FusionComponent boardComponent, FusionDesignDocument designDoc, UiProgressData progressData)
        {
            var board = FusionApplication.GetBoardExtrude(designDoc);
            if (board == null)
            {
                errorHandlingService.Logger.Error("The board extrude is null.");
                return;
            }

            var boundingBox = board.BoundingBox;
            if (boundingBox == null)
            {
                errorHandlingService.Logger.Error("The bounding box of extrude is null.");
                return;
            }

            // Four steps, one per call of UpdateCopperLayer below; a step only advances when that
            // layer is actually imported.
            progressData?.StartNewProgress("Process copper changes...", 4);
            
            // Here we specify the left point as the origin for the all copper elements.
            var x = TransformService.ConvertToInternalUnits(boundingBox.MinPoint.X);

            // The boundingBox is from bottom of copper bottom (z-min) to the lamination maximum Z
            var y = TransformService.ConvertToInternalUnits(boundingBox.MaxPoint.Y);

            // The top surface of top copper.
            var topZ = TransformService.ConvertToInternalUnits(boundingBox.MaxPoint.Z);
            UpdateCopperLayer(boardData, boardComponent, designDoc, progressData, "Top copper", BoardCopperLayer.TopLayerId, x, y, topZ);

            // The boundingBox is from bottom of copper bottom (z-min) to the lamination maximum Z
            // The bottom surface of bottom copper
            var bottomZ = TransformService.ConvertToInternalUnits(boundingBox.MinPoint.Z);
            UpdateCopperLayer(boardData, boardComponent, designDoc, progressData, "Bottom copper", BoardCopperLayer.BottomLayerId, x, y, bottomZ);
            // Overlays reuse the copper Z values, so each overlay is placed at the same height as
            // the copper layer on its side.
            UpdateCopperLayer(boardData, boardComponent, designDoc, progressData, "Top overlay", BoardCopperLayer.TopOverlayLayerId, x, y, topZ);
            UpdateCopperLayer(boardData, boardComponent, designDoc, progressData, "Bottom overlay", BoardCopperLayer.BottomOverlayLayerId, x, y, bottomZ);
        }

        /// <summary>
        /// Keeps the imported component for one layer name in step with the layer's first model.
        /// The component is found by its ComponentParameterType attribute. It is deleted when the
        /// layer or the model is gone, kept when its stored file hash equals the model's hash, and
        /// otherwise deleted and imported again from model.ModelFilePath.
        /// </summary>
        private void UpdateCopperLayer(IDesignData boardData, FusionComponent boardComponent, FusionDesignDocument designDoc, 
            UiProgressData progressData, string nameTopCopper, int idLayer, double x, double y, double z)
        {
            var copperLayerAttributeObject =
                AttributesHelper
                    .FindObjectsByAttribute(designDoc, AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ComponentParameterType, nameTopCopper)?.FirstOrDefault() as
                    FusionComponent;
            // Also null when CopperLayers itself is null; in that case an existing component for
            // this name is removed.
            var copperLayer = boardData.CopperLayers?.FirstOrDefault(f => f.PlatformLayerID == idLayer);
            if (copperLayer == null)
            {
                errorHandlingService.Logger.Debug(string.Format("Layer with ID = {0} is not present.", idLayer));
                copperLayerAttributeObject?.Delete();
                designDoc.UpdateTimeline();
                FusionApplication.DoEvents();
                return;
            }
            // Only the first model of a layer is ever imported.
            var model = copperLayer.Models.FirstOrDefault();
            if (model == null)
            {
                if (copperLayerAttributeObject != null)
                {
                    copperLayerAttributeObject.Delete();
                    designDoc.UpdateTimeline();
                    FusionApplication.DoEvents();
                }
                return;
            }

            var isCopperVisible = false;
            if (copperLayerAttributeObject != null)
            {
                var modelFileHash =
                    AttributesHelper.GetAttributeValue(copperLayerAttributeObject,
                        AttributesHelper.MelnotroComponentAttributesGroupName,
                        AttributesHelper.ComponentTypeParameterFileHash);
                // An equal hash means the same SVG file is already in place, so the layer is left
                // untouched, including its visibility.
                if (modelFileHash == model.ModelFileHash)
                {
                    return;
                }
                
                // The old component's visibility carries over to the new import. With no old
                // component the import stays hidden, because the flag starts false.
                isCopperVisible = copperLayerAttributeObject.IsVisible;
                copperLayerAttributeObject.Delete();
                designDoc.UpdateTimeline();
                FusionApplication.DoEvents();
            }
            if (model.ModelFilePath == null)
            {
                return;
            }
            // x, y and z come from UpdateCopper, so every layer shares one X/Y anchor.
            var copperComponent = boardComponent.ImportSVG(
                nameTopCopper, model.ModelFilePath, x, y, z,
                9.6e-06);
            if (copperComponent == null)
            {
                return;
            }

            copperComponent.IsVisible = isCopperVisible;
            // Both attributes are written so that the next run can find this component by name and
            // skip it when the hash is unchanged.
            AttributesHelper.SetAttribute(copperComponent, AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.ComponentParameterType, nameTopCopper);
            AttributesHelper.SetAttribute(copperComponent, AttributesHelper.MelnotroComponentAttributesGroupName,
                AttributesHelper.ComponentTypeParameterFileHash, model.ModelFileHash);

            FusionApplication.DoEvents();
            progressData?.Update("Process copper changes...", true);
        }

        /// <summary>
        /// Writes the unique id and name of the first VariantName change item to the document's
        /// attributes and returns that name. variant stays null when there is no such item, and any
        /// later items are ignored.
        /// </summary>
        private void UpdateBoardVariant(IList<DesignChangeItemsViewModel> changes, FusionDesignDocument designDocument, out string variant)
        {
            variant = null;

            var variantChangeItem = changes.SelectMany(vm => vm.Changes).FirstOrDefault(item => item.ChangeType == DataChangeType.VariantName);

            if (variantChangeItem != null)
            {
                AttributesHelper.SetAttribute(designDocument, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterVariantId, variantChangeItem.UniqueID);
                AttributesHelper.SetAttribute(designDocument, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterVariantName, variantChangeItem.VariantName);
                variant = variantChangeItem.VariantName;
            }
        }

        /// <summary>
        /// Recreates the construction planes TOP-PLACEMENT at boardZRange.ZTop and BOTTOM-PLACEMENT
        /// at ZBottom, spanning the board extrude's X/Y bounding box. Timeline objects that already
        /// carry either name are deleted first, so repeated applies do not add more planes.
        /// </summary>
        private void UpdatePlacementHelperPlanes(FusionDesignDocument designDoc, FusionComponent fusionComponent, BoardZRange boardZRange)
        {
            var boardExtrude = fusionComponent.GetBoard();
            if (boardExtrude == null)
            {
                errorHandlingService.LogWarning(
                    "Failed to update component placement planes");
                return;
            }

            // Only X and Y of the bounding box are used. Z comes from boardZRange cast to int, so
            // a fractional Z is truncated toward zero.
            var lastBoardPoint = boardExtrude.BoundingBox.MaxPoint;
            var firstBoardPoint = boardExtrude.BoundingBox.MinPoint;

            // The topP points lie at ZBottom and feed BOTTOM-PLACEMENT; the bottomP points lie at
            // ZTop and feed TOP-PLACEMENT.
            var topP1 = new BoardPoint(firstBoardPoint.X, firstBoardPoint.Y, (int)boardZRange.ZBottom);
            var topP2 = new BoardPoint(firstBoardPoint.X, lastBoardPoint.Y, (int)boardZRange.ZBottom);
            var topP3 = new BoardPoint(lastBoardPoint.X, firstBoardPoint.Y, (int)boardZRange.ZBottom);

            // Three corners of the box rectangle, which are not collinear and so fix one plane.
            // For example, a box from (0,0) to (50,30) gives (50,30), (0,30) and (50,0).
            var bottomP1 = new BoardPoint(lastBoardPoint.X, lastBoardPoint.Y, (int)boardZRange.ZTop);
            var bottomP2 = new BoardPoint(firstBoardPoint.X, lastBoardPoint.Y, (int)boardZRange.ZTop);
            var bottomP3 = new BoardPoint(lastBoardPoint.X, firstBoardPoint.Y, (int)boardZRange.ZTop);

            var changes = false;
            foreach (var timeLineObject in designDoc.GetTimelineObjects())
            {
                if (timeLineObject.Name != "TOP-PLACEMENT" && timeLineObject.Name != "BOTTOM-PLACEMENT")
                    continue;
                if (timeLineObject.Delete())
                    changes = true;
            }
            // DoEvents only runs when something was actually deleted, and it runs before the
            // replacement planes are created.
            if (changes)
                FusionApplication.DoEvents();

            designDoc.CreateConstructionByThreePoint(
                "TOP-PLACEMENT", bottomP1, bottomP2, bottomP3, RefPlaneType.FrontPlane.ToString());

            designDoc.CreateConstructionByThreePoint(
                "BOTTOM-PLACEMENT", topP1, topP2, topP3, RefPlaneType.FrontPlane.ToString());
        }

        /// <summary>
        /// Creates two construction planes through the ECAD origin offset: one on which every point
        /// has X = BoardOffsetMcadToEcadOrigin.X, and one on which every point has Y =
        /// BoardOffsetMcadToEcadOrigin.Y. With an offset X of 500, the first plane passes through
        /// (500,0,0), (500,100000000,10000) and (500,100000000,0), which is the plane X = 500.
        /// </summary>
        private void UpdateBoardOriginPlanes(FusionDesignDocument designDoc, FusionComponent fusionComponent, IDesignData designData)
        {
            var originPstartPoint = new BoardPoint(designData.BoardOffsetMcadToEcadOrigin.X, 0, 0);
            var originPLastPoint = new BoardPoint(designData.BoardOffsetMcadToEcadOrigin.X, BoardOriginPlaneSize, BoardOriginPlaneSizeZ);
            var originP3 = new BoardPoint(designData.BoardOffsetMcadToEcadOrigin.X, BoardOriginPlaneSize, 0);

            var originPstartPointSecondPlane = new BoardPoint(0, designData.BoardOffsetMcadToEcadOrigin.Y, 0);
            var originPLastPointSecondPoint = new BoardPoint(BoardOriginPlaneSize, designData.BoardOffsetMcadToEcadOrigin.Y, BoardOriginPlaneSizeZ);
            var originP3SecondPoint = new BoardPoint(BoardOriginPlaneSize, designData.BoardOffsetMcadToEcadOrigin.Y, 0);

            designDoc.CreateConstructionByThreePoint(DesignConstants.EcadOriginRefPlaneNameX, originPstartPoint, originPLastPoint, originP3, RefPlaneType.TopPlane.ToString());
            designDoc.CreateConstructionByThreePoint(DesignConstants.EcadOriginRefPlaneNameY, originPstartPointSecondPlane, originPLastPointSecondPoint, originP3SecondPoint, RefPlaneType.RightPlane.ToString());
        }

        /// <summary>
        /// Matches board-area change items to existing features by their designator attribute.
        /// Deleted removes the feature, Modified rewrites its keepout properties from NewObject,
        /// and New is returned for ExecuteBoardObjectsAdding. It returns an empty list at once when
        /// there are no board-area items.
        /// </summary>
        private IEnumerable<BoardObject> ApplyKeepoutChanges(FusionDesignDocument designDoc, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, FusionComponent boardComponent)
        {
            using (var scopeLogger = new ScopesLogger(errorHandlingService))
            {
                var allKeepoutChanges = new List<BoardObject>();
                var boardAreaChanges = changes.SelectMany(vm => vm.Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardArea));
                if (!boardAreaChanges.Any())
                    return allKeepoutChanges;

                try
                {
                    // ToDictionary throws if two board-area features carry the same designator
                    // attribute. Items whose designator has no feature are skipped in each pass.
                    var allBoardAreaFeatures = boardComponent.GetAllBoardAreaFeatures().ToDictionary(f => f.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator));

                    // Deletions run first and drop their keys, so a later Modified item for the
                    // same designator finds nothing.
                    foreach (var c in boardAreaChanges.Where(c => c.ChangeType == DataChangeType.Deleted))
                    {
                        var key = c.ObjectDesignator;
                        if (allBoardAreaFeatures.TryGetValue(key, out var feature))
                        {
                            scopeLogger.Debug($"Removing board area {c.ObjectDesignator}");
                            allBoardAreaFeatures[key].ProfileSketch?.Delete();    // see MECH-3450. Workaround to Fusion issue.
                            allBoardAreaFeatures[key].Delete();
                            allBoardAreaFeatures.Remove(key);
                        }
                    }

                    foreach (var c in boardAreaChanges.Where(c => c.ChangeType == DataChangeType.Modified))
                    {
                        var key = c.ObjectDesignator;
                        if (allBoardAreaFeatures.TryGetValue(key, out var feature))
                        {
                            // Setting properties for keepout

                            scopeLogger.Debug($"Setting properties for board area {c.ObjectDesignator}");

                            // NewObject must be a BoardArea here, or the cast throws.
                            allBoardAreaFeatures[key].SetKeepoutProperties((BoardArea)c.NewObject);
                        }
                    }

                    foreach (var c in boardAreaChanges.Where(c => c.ChangeType == DataChangeType.New))
                    {
                        // Features for new areas are not made here; the caller adds these objects
                        // to the ones created later.
                        allKeepoutChanges.Add((BoardObject)c.NewObject);                        
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return allKeepoutChanges;
            }
        }

        /// <summary>
        /// Delegates to DecalRecordsManager, built from the new data, the change set and the board
        /// component, and passes isDecalUpdateRequired on to ProcessDecals.
        /// </summary>
        private void UpdateDecals(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, FusionComponent boardComponent, bool isDecalUpdateRequired)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var decalManager = new DecalRecordsManager(boardData, changes, boardComponent, errorHandlingService);
                decalManager.ProcessDecals(boardData, isDecalUpdateRequired);
            }
        }

        /// <summary>
        /// Collecting all the holes in the dictionary 'designator' - 'component' (= hole feature), preferably by UniqueId. If none, do not include.
        /// </summary>
        private Dictionary<string, HoleFeatureInfo> CollectHoleAndCutFeatures(FusionComponent boardComponent)
        {
            // Holes are read before cut extrudes, and the first feature wins for each key, so a
            // cutout that shares a key with a hole is left out. Keys are UniqueKey values, and
            // features with an empty key are skipped. For example, a hole with no unique id and
            // original designator H3 is stored under H3.
            using (var scopeLogger = new ScopesLogger(errorHandlingService))
            {
                var holeAndCutFeatures = new Dictionary<string, HoleFeatureInfo>();
                
                var allHoles = boardComponent.GetAllHoles();
                foreach (var hole in allHoles)
                {
                    var featureInfo = new HoleFeatureInfo()
                    {
                        Designator = hole.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator),
                        OriginalDesignator = hole.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleOriginalDesignator),
                        UniqueId = hole.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleUniqueId),
                        Feature = hole,
                    };
                    if (!string.IsNullOrEmpty(featureInfo.UniqueKey) && !holeAndCutFeatures.ContainsKey(featureInfo.UniqueKey))
                    {
                        holeAndCutFeatures.Add(featureInfo.UniqueKey, featureInfo);
                        scopeLogger.Debug("Found hole feature " + featureInfo.UniqueKey);
                    }
                }

                // Only extrude features with the Cut operation are collected as cutouts.
                var allCutouts = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.Cut).OfType<ExtrudeFeatureObject>();
                foreach (var feature in allCutouts)
                {
                    var featureInfo = new HoleFeatureInfo()
                    {
                        Designator = feature.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator),
                        OriginalDesignator = feature.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleOriginalDesignator),
                        UniqueId = feature.GetAttributeValue(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterHoleUniqueId),
                        Feature = feature,
                    };
                    if (!string.IsNullOrEmpty(featureInfo.UniqueKey) && !holeAndCutFeatures.ContainsKey(featureInfo.UniqueKey))
                    {
                        holeAndCutFeatures.Add(featureInfo.UniqueKey, featureInfo);
                        scopeLogger.Debug("Found cutout feature " + featureInfo.UniqueKey);
                    }
                }

                return holeAndCutFeatures;
            }
        }

        /// <summary>
        /// Works in two passes over the hole and cutout items. The first pass makes every
        /// PropertiesUpdated item rewrite attributes on its existing feature. The second pass
        /// queues New items, removes Deleted ones, and removes Moved or ShapeChanged ones and
        /// queues them again with the new data. It returns the queued objects for
        /// ExecuteBoardObjectsAdding.
        /// </summary>
        private List<BoardObject> ApplyBoardHolesAndCutsChanges(FusionDesignDocument designDoc, 
            IDesignData boardData, 
            IList<DesignChangeItemsViewModel> changes, 
            FusionComponent boardComponent,
            Dictionary<string, HoleFeatureInfo> holeAndCutFeatures)
        {
            using (var scopeLogger = new ScopesLogger(errorHandlingService))
            {
                var objectsToAdd = new List<BoardObject>();
                try
                {
                    // The query is deferred, so it is enumerated once per pass, both times over
                    // the same change list.
                    var holeChanges =
                        changes.SelectMany(vm =>
                            vm.Changes.Where(x =>
                                x.ObjectType == DataChangeObjectType.Cutout || x.ObjectType == DataChangeObjectType.Hole));
                    foreach (var c in holeChanges)
                    {
                        if (c.ChangeType == DataChangeType.PropertiesUpdated)
                        {
                            // The new object and the existing feature are each looked up by unique
                            // id first and by designator second; the item is skipped if either one
                            // is missing.
                            var newObject = boardData.GetBoardObjectByDesignator(c.ObjectDesignator, c.UniqueID);
                            var feature = GetHoleFeature(holeAndCutFeatures, c.ObjectDesignator, c.UniqueID);
                            if (newObject != null && feature != null)
                            {
                                scopeLogger.Debug(
                                    $"Changing properties for {newObject.Designator}");
                                        ExecutePropertyChanging(feature, newObject as BoardCutAbstruct);
                            }
                        }
                    }

                    foreach (var c in holeChanges)
                    {
                        switch (c.ChangeType)
                        {
                            case DataChangeType.New:
                                // New items are only queued here; nothing is built until
                                // ExecuteBoardObjectsAdding runs.
                                objectsToAdd.Add(c.BoardObject);
                                break;
                            case DataChangeType.Deleted:
                                scopeLogger.Debug(
                                    $"Removing object {c.ObjectDesignator}");
                                    ExecuteFeatureRemoving(holeAndCutFeatures, c.ObjectDesignator, c.UniqueID);
                                break;
                            case DataChangeType.Moved:
                            case DataChangeType.ShapeChanged:
                                scopeLogger.Debug(
                                    $"Changing shape for object {c.ObjectDesignator}");
                                ReAddComponent(boardData, holeAndCutFeatures, objectsToAdd, c);
                                break;
                            case DataChangeType.PropertiesUpdated:
                                // Property changes were already handled in the first pass.
                                break;
                            default:
                                // Any other change type for a hole or cutout ends the pass with an
                                // exception, which also leaves ApplyBoardChanges.
                                throw new Exception();
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return objectsToAdd;
            }
        }

        /// <summary>
        /// Removes the old feature and queues the object from the new data for creation. When the
        /// new data has no object with that designator or id, the old feature is left in place and
        /// nothing is queued.
        /// </summary>
        private void ReAddComponent(IDesignData boardData, Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, List<BoardObject> objectsToAdd, DesignChangeItem change)
        {
            var newObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);
            if (newObject != null)
            {
                ExecuteFeatureRemoving(holeAndCutFeatures, change.ObjectDesignator, change.UniqueID);
                objectsToAdd.Add(newObject);
            }
        }

        private void ExecuteFeatureMoving(IDesignData boardData, Dictionary<string, HoleFeatureInfo> holes, BoardHole hole)
        {
            if (GetHoleFeature(holes, hole.Designator, hole.UniqueID)?.Feature is HoleFeatureObject featureObject)
            {
                if (boardData.GetBoardObjectByDesignator(hole.Designator, hole.UniqueID) is BoardHole boardHole)
                {
                    featureObject.Location = boardHole.Location;
                }
            }
        }

        /// <summary>
        /// Creates a component named Board, pins it and tags it as the board. boardParamsNotApplied
        /// is true when CreateBoardFeature returned null, in which case the component exists
        /// without its outline extrude.
        /// </summary>
        private FusionComponent CreateNewBoardOutline(
            FusionDesignDocument designDoc, IDesignData boardData, out bool boardParamsNotApplied)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var newComponent = designDoc.CreateNewComponent("Board");
                newComponent.SetAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Board");
                boardParamsNotApplied = CreateBoardFeature(newComponent, boardData) == null;
                newComponent.IsPinned = true;

                AttributesHelper.SetAttribute(newComponent, AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.ComponentParameterType, "Board");
                return newComponent;
            }
        }
        
        /// <summary>
        /// Sketches the outline after ShapeChecker has made the contour valid, then extrudes it by
        /// boardData.BoardThickness. It returns null when the sketch geometry or the extrude fails;
        /// on success the feature is named BoardOutline, coloured and tagged.
        /// </summary>
        private ExtrudeFeatureObject CreateBoardFeature(FusionComponent component, IDesignData boardData)
        {
            var outlineSketch = component.CreateSketch();
            // These static settings stay set after this call. ExecuteBoardObjectsAdding only sets
            // the epsilon, so its ShapeChecker calls run with whatever fixing mode was set last.
            ShapeChecker.CheckConnectionEpsilon = ConnectionEpsilon;
            ShapeChecker.SegmentsConnectionFixingMode = true;
            var despiteContour = ShapeChecker.MakeValidContour(boardData.BoardOutline, out var anyWasChanged);
            if (!outlineSketch.CreateSketchGeometry(despiteContour))
                return null;

            var feature = component.CreateExtrudeFeature(
                outlineSketch,
                FusionExtrusionParameters.SimpleExtrudeFeatureParameters(boardData.BoardThickness));
            // The sketch is named even when the extrude below fails.
            outlineSketch.Name = "BoardOutline";
            if (feature == null)
                return null;

            feature.Name = "BoardOutline";
            SetBoardColor(feature, boardData);
            AttributesHelper.SetAttribute(feature, AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterType, "BoardOutline");
            return feature;
        }

        /// <summary>
        /// Colour priority is the first model colour on the copper layer with PlatformLayerID 37,
        /// then boardData.BoardColor when it is not 0, then the fixed constant below. The colour is
        /// applied with alpha 255, and a failure is only logged.
        /// </summary>
        private void SetBoardColor(ExtrudeFeatureObject boardFeature, IDesignData boardData)
        {
            uint? colorBoard = null;
            var topSolderMask = boardData.CopperLayers?.FirstOrDefault(l => l.PlatformLayerID == 37);
            if (topSolderMask != null)
            {
                colorBoard = topSolderMask.Models?.FirstOrDefault()?.Color;
            }

            if (colorBoard == null)
            {
                colorBoard = (boardData.BoardColor != 0) ? boardData.BoardColor : (uint)0x327824;
            }

            Color color = ColorUtils.GetColorFromRgb((uint)colorBoard, 255);

            if (!boardFeature.SetColor(color, "BoardColor"))
                errorHandlingService.Logger.Error("Cannot set color for board feature");
        }

        /// <summary>
        /// Changes the existing extrude's distance in place instead of rebuilding the board.
        /// </summary>
        private void EditBoardThickness(ExtrudeFeatureObject boardFeature, IDesignData boardData)
        {
            boardFeature.ExtentDistance = boardData.BoardThickness;
        }

        /// <summary>
        /// Creates one hole feature and tags it with the attributes that CollectHoleAndCutFeatures
        /// reads back. With silent true, a failure returns false without logging so the caller can
        /// retry later. With silent false it logs a warning, worded by whether the target plane was
        /// unavailable.
        /// </summary>
        private bool AddHole(FusionComponent boardComponent, BoardHole hole, bool silent)
        {
            var app = FusionApplication.Get();
            // unavailablePlane only selects which failure message is logged.
            var featureObject = boardComponent.CreateHole(boardGeometryService, hole, out bool unavailablePlane);
            if (featureObject == null)
            {
                if (!silent)
                {
                    if (unavailablePlane)
                    {
                        errorHandlingService.LogWarning($"Failed to create Hole {hole.Designator} due to target plane not available, please try to pull again and apply the hole changes ", LogEntry.LogType.Error, hole.Designator);
                    }
                    else
                    {
                        errorHandlingService.LogWarning(
                            $"Failed to create Hole {hole.Designator}: {app.GetLastError()}", LogEntry.LogType.Error, hole.Designator);
                    }
                }
                return false;
            }
            // Designator, original designator and unique id are all written; on the next run the
            // unique id, or the original designator when the id is empty, becomes the lookup key.
            AttributesHelper.SetAttribute(featureObject, AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterType, "Hole");
            featureObject.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterDesignator, hole.Designator);
            featureObject.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterHoleOriginalDesignator, hole.OriginalDesignator);
            featureObject.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterHoleUniqueId, hole.UniqueID);
            featureObject.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterIsPlated, hole.IsPlated ? "1" : "0");
            featureObject.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.FeatureParameterAssociatedDesignator, hole.AssociatedComponentDesignator);
            featureObject.Name = hole.Designator;
            return true;
        }

        /// <summary>
        /// Creates features for the given objects, cutouts first and the rest in list order. Holes
        /// outside boardOutlineShape are skipped and reported together at the end, and holes that
        /// fail are retried once after everything else, this time with logging. Self-intersecting
        /// cutouts and board areas are skipped without a message. An exception for one object is
        /// logged and the loop goes on with the next.
        /// </summary>
        private void ExecuteBoardObjectsAdding(List<BoardObject> objectsToAdd, FusionComponent boardComponent, double boardThickness,
            ComplexShape boardOutlineShape, FusionDesignDocument designDoc)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                var app = FusionApplication.Get();
                var holesNotInBoarderList = new List<string>();

                var cutoutsList =
                    objectsToAdd.Where(o => o.ObjectType == BoardObjectType.BoardCutout).ToList();
                // Except is a set operation, so a repeated non-cutout object is created once,
                // while repeated cutouts are each processed.
                var objects = cutoutsList.Concat(objectsToAdd.Except(cutoutsList));
               
                var holesForSecondCreationAttempt = new List<BoardHole>();
                foreach (var o in objects)
                {
                    try
                    {
                        if (o is BoardHole hole)
                        {
                            // A hole that lies outside the outline shape is never attempted.
                            if (!TopologyHelper.IsBoardHoleInShape(boardOutlineShape, hole, boardGeometryService))
                            {
                                holesNotInBoarderList.Add(hole.Designator);
                                continue;
                            }
                            errorHandlingService.Logger.Debug($"Creating hole {hole.UniqueKey}");
                            if (!AddHole(boardComponent, hole, true))
                            {
                                // A failed first attempt is not logged here; the hole is retried
                                // after the loop.
                                holesForSecondCreationAttempt.Add(hole);
                            }
                        }
                        else if (o is BoardCutout cutout && !cutout.HasSelfIntersections(out _))
                        {
                            errorHandlingService.Logger.Debug($"Creating cutout {cutout.Designator}");
                            var sketch = GetSketchForCutout(boardComponent, cutout);
                            
                            // Only the epsilon is set here; the fixing mode keeps whatever value
                            // ShapeChecker last had.
                            ShapeChecker.CheckConnectionEpsilon = ConnectionEpsilon;
                            var despiteContour = ShapeChecker.MakeValidContour(cutout.Shape, out var anyWasChanged);

                            if (sketch.CreateSketchGeometry(despiteContour))
                            {
                                // A cavity is cut to its own height from the plane at its bottom;
                                // any other cutout is cut through all.
                                var extrusionParameters = cutout is BoardCavity cavity
                                    ? FusionExtrusionParameters.SimpleCutoutFeatureParameter(cavity.Height)
                                    : FusionExtrusionParameters.SimpleCutoutFeatureParameterTroughtAll();

                                var featureObj = boardComponent.CreateExtrudeFeature(sketch, extrusionParameters);

                                if (featureObj == null)
                                {
                                    // On failure the warning gives the cutout's bounding box in
                                    // internal units, and no attributes are written.
                                    var boundingBox = boardGeometryService.GetShapeBoundingBox(cutout.Shape);
                                    var x = TransformService.ConvertToInternalUnits(boundingBox.Location.X);
                                    var y = TransformService.ConvertToInternalUnits(boundingBox.Location.Y);
                                    var xr = TransformService.ConvertToInternalUnits(boundingBox.RightBottom.X);
                                    var yr = TransformService.ConvertToInternalUnits(boundingBox.RightBottom.Y);
                                    errorHandlingService.LogWarning(
                                        $"Failed to create cutout with bounding box from ({x}, {y}) to ({xr}, {yr}): {app.GetLastError()}",
                                        LogEntry.LogType.Error, cutout.Designator);
                                    continue;
                                }
                                // Same attribute set as for holes apart from IsPlated, so
                                // CollectHoleAndCutFeatures finds the cutout again.
                                AttributesHelper.SetAttribute(featureObj, AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.FeatureParameterType, "Cutout");
                                featureObj.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.FeatureParameterDesignator, cutout.Designator);
                                featureObj.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.FeatureParameterHoleUniqueId, cutout.UniqueID);
                                featureObj.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.FeatureParameterHoleOriginalDesignator,
                                    cutout.OriginalDesignator);
                                featureObj.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.FeatureParameterAssociatedDesignator,
                                    cutout.AssociatedComponentDesignator);
                                featureObj.Name = cutout.Designator;
                            }
                        }
                        else if (o is BoardArea keepout && !keepout.Shape.HasSelfIntersections(false))
                        {
                            errorHandlingService.Logger.Debug($"Creating board area {keepout.Designator}");

                            var boardExtrude = boardComponent.GetBoard();
                            // Board areas get a surface feature built from the board extrude, the
                            // board thickness and a fixed height constant.
                            var extrudeFeature = boardComponent.CreateSurfaceFeature(boardExtrude, keepout, boardThickness, DesignConstants.BoardAreaHeightInPCBUnits);
                            if (extrudeFeature == null)
                            {
                                errorHandlingService.LogWarning(
                                    $"Failed to create Keepout: {app.GetLastError()}",
                                    LogEntry.LogType.Error, keepout.Designator);
                                continue;                                
                            }

                            extrudeFeature.SetKeepoutProperties(keepout);

                            extrudeFeature.Name = keepout.Designator;
                            // New board areas are created with their light bulb off.
                            extrudeFeature.SetLightBulbState(false);
                        }
                       
                        // Runs after each object that did not leave the iteration through continue
                        // or an exception.
                        FusionApplication.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.LogError($"Unable to create {o.Designator}: {ex.Message}");
                     
                    }
                }

                if (holesForSecondCreationAttempt.Any())
                {
                    foreach (var hole in holesForSecondCreationAttempt)
                    {
                        errorHandlingService.Logger.Debug($"Creating hole {hole.UniqueKey} second attempt");
                        AddHole(boardComponent, hole, false);
                    }
                }
                
                // All designators of holes outside the outline are joined with commas into one
                // warning.
                if(holesNotInBoarderList.Any())
                    errorHandlingService.LogWarning(
                    string.Format(Properties.LocalizedStrings.MessageCantCreateHoleOutsideBoard, string.Join(", ", holesNotInBoarderList)));
            }
        }

        /// <summary>
        /// A cavity gets a new construction plane, named CavitySupport plus its designator, at
        /// cavity.Bottom and is sketched there; any other cutout uses the component's default
        /// sketch. The sketch takes the cutout's designator as its name.
        /// </summary>
        private static SketchObject GetSketchForCutout(FusionComponent boardComponent, BoardCutout cutout)
        {
            SketchObject result;
            if (cutout is BoardCavity cavity)
            {
                var constructionPlane = boardComponent.CreateConstructionPlane("CavitySupport" + cutout.Designator, cavity.Bottom);
                result = boardComponent.CreateSketch(constructionPlane);
            }
            else
            {
                result = boardComponent.CreateSketch();
            }
            result.Name = cutout.Designator;
            return result;
        }

        /// <summary>
        /// Deletes the feature found by unique id or designator, sketch first, then drops its map
        /// entry so later lookups in the same run miss it. It does nothing when no feature is
        /// found, and the entry is removed by unique id when that key exists, otherwise by
        /// designator.
        /// </summary>
        private void ExecuteFeatureRemoving(Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, string designator, string uniqueId)
        {
            var featureInfo = GetHoleFeature(holeAndCutFeatures, designator, uniqueId);
            if (featureInfo?.Feature == null)
            {
                return;
            }
            
            if (featureInfo.Feature is HoleFeatureObject holeFeature)
            {
                holeFeature.ProfileSketch?.Delete();    // see MECH-3450. Workaround to Fusion issue.
                holeFeature.Delete();
            }
            else if (featureInfo.Feature is ExtrudeFeatureObject cutoutFeature)
            {
                cutoutFeature.ProfileSketch?.Delete();    // see MECH-3450. Workaround to Fusion issue.
                cutoutFeature.Delete();
            }

            if (!string.IsNullOrEmpty(uniqueId) && holeAndCutFeatures.ContainsKey(uniqueId))
            {
                holeAndCutFeatures.Remove(uniqueId);
                return;
            }

            if (holeAndCutFeatures.ContainsKey(designator))
            {
                holeAndCutFeatures.Remove(designator);
            }

        }
        
        /// <summary>
        /// Counts progress steps for ApplyBoardChanges: every change item except variant added,
        /// variant removed, copper layer and variant name items. For example, one group holding an
        /// OutlineChanged item, a Hole item and a CopperLayer item gives 2 + 1 = 3.
        /// </summary>
        private int GetBoardChangesCount(IList<DesignChangeItemsViewModel> changes)
        {
            // some changes, like board outline, are performed in timeline item that is added at the very end, so we have to count it first
            // which is why GetBoardChangesCount returns 1 more
            
            var count = 0;
            var hasBoardTimelineItem = false;
            foreach (var change in changes)
            {
                var localCount = change.Changes.Count(x => 
                    x.ObjectType != DataChangeObjectType.VariantAdded 
                    && x.ObjectType != DataChangeObjectType.VariantRemoved
                    && x.ObjectType != DataChangeObjectType.CopperLayer
                    && x.ObjectType != DataChangeObjectType.VariantName);

                count += localCount;

                if (change.Changes.Any(x => x.ChangeType == DataChangeType.OutlineChanged)) 
                    hasBoardTimelineItem = true;
            }

            if (hasBoardTimelineItem)
                count += 1; // see comment above. That's why GetBoardChangesCount returns 1 more
            return count;
        }

        private bool EditBoardShape(ExtrudeFeatureObject boardFeature, IDesignData boardData)
        {
            return false;
        }

        /// <summary>
        /// Looks up by unique id first and by designator second, skipping an argument that is empty
        /// or null, and returns null when neither key is in the map. Because the map is keyed by
        /// UniqueKey, the designator lookup only hits where a feature's key equals that designator.
        /// </summary>
        private HoleFeatureInfo GetHoleFeature(Dictionary<string, HoleFeatureInfo> holeAndCutFeatures,
            string designator, string uniqueId)
        {
            if (!string.IsNullOrEmpty(uniqueId) && holeAndCutFeatures.TryGetValue(uniqueId, out var itemByUniqueId))
            {
                return itemByUniqueId;
            }
            if (!string.IsNullOrEmpty(designator) && holeAndCutFeatures.TryGetValue(designator, out var itemByDesignator))
            {
                return itemByDesignator;
            }
            return null;
        }

        /// <summary>
        /// Rewrites attributes on an existing feature without rebuilding it. For a hole feature
        /// paired with a BoardHole, it also renames the feature and reapplies counter settings when
        /// CounterType is not None, warning if that fails. For a cut extrude only the attributes
        /// change and the name stays.
        /// </summary>
        private void ExecutePropertyChanging(HoleFeatureInfo featureInfo, BoardCutAbstruct newObject)
        {
            if (featureInfo.Feature is HoleFeatureObject holeFeature
                && newObject is BoardHole newHole)
            {
                holeFeature.Name = newHole.Designator;

                holeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterHoleUniqueId, newObject.UniqueID);
                holeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterDesignator, newObject.Designator);
                holeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterHoleOriginalDesignator, newObject.OriginalDesignator);
                holeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterIsPlated, newHole.IsPlated ? "1" : "0");
                holeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterAssociatedDesignator, newHole.AssociatedComponentDesignator);

                if (newHole.CounterType != CounterType.None)
                {
                    if (!holeFeature.SetFeatureByHole(newHole))
                    {
                        errorHandlingService.LogWarning(
                            string.Format(Properties.LocalizedStrings.WarningCannotSetHoleProperties, newHole.Designator));
                    }
                }
            }
            else if (featureInfo.Feature is ExtrudeFeatureObject extrudeFeature)
            {
                extrudeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterHoleUniqueId, newObject.UniqueID);
                extrudeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterDesignator, newObject.Designator);
                extrudeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterHoleOriginalDesignator, newObject.OriginalDesignator);
                extrudeFeature.SetAttribute(AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.FeatureParameterAssociatedDesignator, newObject.AssociatedComponentDesignator);
            }
        }

        private void MoveBoardShape(ExtrudeFeatureObject boardFeature, BoardPoint deltaShifting, out bool anySketchDimensionRemoved, out bool anyNonCoincidentConstraintsRemoved)
        {
            anySketchDimensionRemoved = false;
            anyNonCoincidentConstraintsRemoved = false;
        }

        /// <summary>
        /// Pairs a found hole or cutout feature with the attributes read from it; Feature holds a
        /// HoleFeatureObject or an ExtrudeFeatureObject.
        /// </summary>
        public class HoleFeatureInfo
        {
            public string Designator { get; set; }
            public string UniqueId { get; set; }
            public string OriginalDesignator { get; set; }
            public string AssociatedComponentDesignator { get; set; }
            public object Feature { get; set; }
            /// <summary>
            /// Map key used by CollectHoleAndCutFeatures: UniqueId when set, else
            /// OriginalDesignator. An empty UniqueId with OriginalDesignator H2 gives H2, and when
            /// both are empty the key is empty and the feature is skipped.
            /// </summary>
            public string UniqueKey => string.IsNullOrEmpty(UniqueId) ? OriginalDesignator : UniqueId;
        }
    }

}
