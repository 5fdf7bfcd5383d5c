/*
 * Builds and updates the board part of an Inventor assembly from ECAD design data and a list of
 * change items. ApplyBoardChanges is the entry point. It finds the board occurrence or creates and
 * inserts a new board part, and applies hole, cutout and keepout changes inside global
 * transactions. It then edits the outline's shape, thickness and color, refreshes the variant
 * parameters, decals, placement planes and origin planes, and finally creates the features for the
 * queued board objects. Outline shape edits first try a smart sketch modification and otherwise
 * fall back to moving or rebuilding the outline sketch. DeleteTemporaryDecalImages and
 * UpdateCopperLayers use the decal maker that ApplyBoardChanges creates, so they belong after it.
 */
using System;
using System.Collections.Generic;
using Inventor;
using System.Globalization;
using System.IO;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using ComponentOccurrence = Inventor.ComponentOccurrence;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using CommonLocalizedStrings = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
    /// <summary>
    /// Holds the Inventor application and the shared services, and turns design changes into edits
    /// of the board part, its features and the assembly work planes.
    /// </summary>
    public class BoardConstructor
    {
        /// <summary>
        /// Name under which the hidden top placement work plane is looked up and created in the
        /// assembly; it sits at the top of the board Z range.
        /// </summary>
        private const string DefaultTopPlacementPlaneName = "TOP-PLACEMENT";
        /// <summary>
        /// Name of the matching bottom placement work plane, placed at the bottom of the board Z
        /// range.
        /// </summary>
        private const string DefaultBottomPlacementPlaneName = "BOTTOM-PLACEMENT";

        /// <summary>
        /// Property name passed with every color set on the outline extrude, both when a board is
        /// created and when its color changes.
        /// </summary>
        private const string BoardColorPropertyName = "BoardColor";
        /// <summary>
        /// Name of the work plane inside the board part that carries the outline sketch.
        /// EditBoardThickness finds it by this name to move it or to recreate it.
        /// </summary>
        public const string BoardExtrudePlaneName = "BoardFrontPlane";

        /// <summary>
        /// One converter instance, built in the constructor, is shared with the decal maker, the
        /// copper layer workshop and the sketch change applicator, so they all use the same
        /// transform and unit services.
        /// </summary>
        private readonly MelnotroInventorShapeConverter shapeConverter;

        /// <summary>
        /// Replaced on every ApplyBoardChanges call and stays null until the first call; the decal
        /// cleanup and copper layer update read it.
        /// </summary>
        private DecalImageMaker decalImageMaker;

        private Application inventorApplication;

        private IMeasurementUnitsService measurementUnitsService;
        private TransformService transformService;
        private IErrorHandlingService errorHandlingService;
        private IBoardGeometryService boardGeometryService;
        private IDesignShapeService shapeService;
        private ISketchSmartModificationService sketchSmartModificationService;

        /// <summary>
        /// One cached entry per hole or cutout feature found in the board part. The cache is keyed
        /// by UniqueKey and lets changes find their feature by unique id or by designator.
        /// </summary>
        public class HoleFeatureInfo
        {
            public string Designator { get; set; }

            public string UniqueId { get; set; }

            public string OriginalDesignator { get; set; }

            public string AssociatedComponentDesignator { get; set; }

            /// <summary>
            /// Holds either a HoleFeature or an ExtrudeFeature; property changes and removals
            /// branch on its runtime type.
            /// </summary>
            public object Feature { get; set; }

            /// <summary>
            /// Prefers UniqueId and falls back to OriginalDesignator. For example, UniqueId "" with
            /// OriginalDesignator "H1" gives the key "H1". An entry whose key is empty is never
            /// cached.
            /// </summary>
            public string UniqueKey
            {
                get
                {
                    if (!string.IsNullOrEmpty(UniqueId))
                    {
                        return UniqueId;
                    }

                    return OriginalDesignator;
                }
            }
        }

        /// <summary>
        /// Only stores the services. The shape converter is built here from the same transform,
        /// unit and error services, so it must be created after they are assigned.
        /// </summary>
        public BoardConstructor(Application inventorApp, TransformService transformService,
             IMeasurementUnitsService measurmentService, IErrorHandlingService errorHandlingService, IBoardGeometryService boardGeometryService,
             IDesignShapeService shapeService, ISketchSmartModificationService sketchSmartModificationService)
        {
            this.transformService = transformService;
            this.measurementUnitsService = measurmentService;
            this.inventorApplication = inventorApp;
            this.errorHandlingService = errorHandlingService;
            this.boardGeometryService = boardGeometryService;
            this.shapeService = shapeService;
            this.sketchSmartModificationService = sketchSmartModificationService;
            shapeConverter = new MelnotroInventorShapeConverter(this.transformService, measurementUnitsService, errorHandlingService);
        }

        /// <summary>
        /// Applies one batch of ECAD changes to the board. The steps run in this order: feature
        /// edits, outline edits, variant, decals, planes, then feature creation. New features are
        /// made last, on the final outline. Any exception from the hole, cutout or keepout step
        /// aborts that step's transaction and propagates to the caller.
        /// </summary>
        public void ApplyBoardChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, AssemblyDocument asmDoc, UiProgressData? progressData)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            // The progress total comes from GetBoardChangesCount; outline shape, thickness and
            // color steps each advance it by one below.
            progressData?.StartNewProgress("Applying Board Changes...", GetBoardChangesCount(changes));

            // The new board part file is saved into this folder, beside the assembly.
            var asmDocFolder = Path.GetDirectoryName(asmDoc.FullFileName);

            // True only when copper collaboration is enabled and some BoardArea change is a
            // Placement change. When true, it forces a thickness edit below even if no outline
            // change asked for one.
            var isKeepoutChanged = Settings.Default.EnableCopperCollaboration && changes.SelectMany(model => model.Changes)
                .Any(item => item.ObjectType == DataChangeObjectType.BoardArea && item.ChangeType == DataChangeType.Placement);


            // Collects every Modification change of any object type. Each one is then read as an
            // outline change through BoardOutlineChangeDetails.
            var changedKeepoutsDesignators = changes.SelectMany(c => c.Changes)
                .Where(x => x.ChangeType == DataChangeType.Modification)
                .ToArray();

            var board = asmDoc.FindBoard();
            // Throws only when no board exists and there are no Modification changes. When
            // Modification changes exist but no board is found, the else branch below creates a
            // new board instead.
            if (!changedKeepoutsDesignators.Any() && board == null)
            {
                throw new Exception("No board outline found!");
            }

            var updateKeepoutPlanes = false;

            List<BoardObject>? objectsToAdd = null;
            PartDocument brdDoc;
            BoardZRange boardZRange;

            if (board is not null)
            {
                // The board part document is taken from the occurrence definition and is shared by
                // all later steps, including the final feature creation.
                brdDoc = board.Definition?.Document as PartDocument;

                // The feature cache must be built before any change runs, so removals and property
                // edits can find features by unique id or designator.
                var featuresCashe = CollectHoleAndCutFeatures(brdDoc);
                // Hole and cutout changes run in their own transaction first, then keepout changes
                // in a second one. Both return objects whose features are created at the very end.
                objectsToAdd = ApplyBoardHolesAndCutsChanges(asmDoc, boardData, changes, brdDoc, featuresCashe);
                objectsToAdd.AddRange(ApplyKeepoutChanges(asmDoc, boardData, changes, brdDoc));

                // The keepout snapshot is taken before the outline is edited, so UpdateKeepouts
                // can re-anchor these same features after a thickness change.
                var keepOuts = brdDoc.GetAllBoardAreas();

                var boardFeature = brdDoc.GetBoardOutlineFeature();
                var changedThickness = false;

                // Each Modification is matched by substring, so one change whose details contain
                // "Shape", "Thickness" and "Color" triggers all three edits in that order.
                foreach (var change in changedKeepoutsDesignators)
                {
                    if (change.BoardOutlineChangeDetails.Contains("Shape"))
                    {
                        progressData?.IncProgress();
                        // Walks the 1-based work axis collection from last to first, so deleting
                        // an axis never shifts an index that has not yet been visited. Coordinate
                        // system axes are kept.
                        for (int i = asmDoc.ComponentDefinition.WorkAxes.Count; i > 0 ; i--)
                        {
                            var axis = asmDoc.ComponentDefinition.WorkAxes[i];
                            if (!axis.IsCoordinateSystemElement)
                            {
                                axis.Delete(false);
                            }
                        }
                        EditBoardShape(boardFeature, boardData);
                    }

                    if (change.BoardOutlineChangeDetails.Contains("Thickness"))
                    {
                        progressData?.IncProgress();
                        EditBoardThickness(boardData, asmDoc);
                        changedThickness = true;
                    }

                    if (change.BoardOutlineChangeDetails.Contains("Color"))
                    {
                        progressData?.IncProgress();
                        // The core color wins over BoardColor when it is set. A color change also
                        // forces the decal refresh below.
                        boardFeature.SetColorWithParentPart(boardData.BoardCoreColor ?? boardData.BoardColor, BoardColorPropertyName, opacity: 1.0);
                        updateKeepoutPlanes = true;
                    }
                }

                // Runs at most one thickness edit: here only when no outline change already did
                // one and a keepout placement change requires it.
                if (!changedThickness && isKeepoutChanged)
                {
                    progressData?.IncProgress();
                    EditBoardThickness(boardData, asmDoc);
                    changedThickness = true;
                }

                // Whenever the thickness was edited, every snapshotted keepout is moved to the new
                // board faces and its extent is recomputed.
                if (changedThickness)
                {
                    UpdateKeepouts(boardFeature, keepOuts);
                }
            }
            else
            {
                // New board path. The new part is saved as "<assembly name>_BOARD.ipt" beside the
                // assembly, for example Main.iam gives Main_BOARD.ipt, and is then closed. Only
                // after that is it inserted as an occurrence with an identity matrix.
                var boardDoc = CreateNewBoardOutline(boardData, asmDoc);
                var boardFeatureDesignator = Path.GetFileNameWithoutExtension(asmDoc.FullFileName);
                var boardFeatureFullName = Path.Combine(asmDocFolder, $"{boardFeatureDesignator}_BOARD.ipt");
                boardDoc.DisplayName = asmDoc.DisplayName.Replace(".iam", string.Empty) + "_BOARD";
                boardDoc.SaveAs(boardFeatureFullName, false);
                boardDoc.Close();

                ComponentOccurrence boardOccurrence = asmDoc.ComponentDefinition.Occurrences.Add(boardFeatureFullName,
                    inventorApplication.TransientGeometry.CreateMatrix());

                // Tags the new occurrence with the Board collaboration type.
                boardOccurrence.SetCollaborationComponentType(CollaborationComponentType.Board);

                brdDoc = boardOccurrence.Definition?.Document as PartDocument;

                brdDoc.Save();

                // With a freshly created board, every hole, cutout and keepout change object is
                // queued for creation, whatever its change type.
                objectsToAdd = changes.Select(c => c.Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardHole || x.ObjectType == DataChangeObjectType.BoardCutouts || x.ObjectType == DataChangeObjectType.Keepout))
                    .SelectMany(vm => vm.Select(c => c.BoardObject)).ToList();
            }

            UpdateBoardVariant(changes, asmDoc);

            progressData?.Update("Update layer decals...", true);
            foreach (var change in changes)
            {
                // Any BoardArea change of any kind also forces the decals to be regenerated.
                updateKeepoutPlanes |= change.Changes.Any(ch => ch.ObjectType == DataChangeObjectType.BoardArea);
            }
            // A new decal maker is created for each batch; the copper layer update and the
            // temporary image cleanup later reuse this instance.
            decalImageMaker = new DecalImageMaker(changes, shapeConverter, asmDoc,
                measurementUnitsService, errorHandlingService);
            UpdateDecals(boardData, changes, asmDoc, updateKeepoutPlanes);

            // The Z range comes in board coordinates and is converted to Inventor units before the
            // placement planes are positioned.
            boardZRange = boardData.GetBoardRegionZRange().Convert(v => measurementUnitsService.ConvertToInventorUnits(v, BoardUnitType.CentiMils));
            // The placement planes are updated from the converted Z range, then the ECAD origin
            // planes, and only then are the queued features created.
            UpdatePlacementHelperPlanes(asmDoc, boardZRange);
            UpdateBoardOriginPlanes(asmDoc, boardData);
            ExecuteBoardObjectsAdding(objectsToAdd, brdDoc);
        }

        /// <summary>
        /// Reads the board thickness from the outline extrude's distance extent. For each keepout
        /// it re-anchors the sketch on a board face and then resets its extent lengths.
        /// </summary>
        private void UpdateKeepouts(ExtrudeFeature boardFeature, Dictionary<BoardArea, ExtrudeFeature> keepoutsBeforeBoardEdition)
        {
            double boardThickness = (boardFeature.Definition.Extent as DistanceExtent).Distance.Value;
            foreach (var keepOut in keepoutsBeforeBoardEdition)
            {
                UpdateKeepoutSketchSupport(keepOut.Value, keepOut.Key.Placement, boardFeature);
                UpdateKeepoutExtrude(keepOut.Value, keepOut.Key.Placement, boardThickness);
            }
        }

        /// <summary>
        /// Top keepouts are sketched on the board's end face. Bottom keepouts and keepouts on both
        /// sides use the start face. Both face collections are 1-based.
        /// </summary>
        private void UpdateKeepoutSketchSupport(ExtrudeFeature keepOut, BoardComponentPlacement placement,
            ExtrudeFeature boardFeature)
        {
            ((keepOut.Definition.Profile.Parent) as PlanarSketch).PlanarEntity =
                placement == BoardComponentPlacement.Top
                    ? boardFeature.EndFaces[1]
                    : boardFeature.StartFaces[1];
        }

        /// <summary>
        /// Length1 is always the default keepout height, converted from board units. For both
        /// sides, Length2 also crosses the board: with a default height of 0.5 and a thickness of
        /// 1.6, Length2 becomes 2.1. One-sided keepouts get a Length2 of 0.
        /// </summary>
        private void UpdateKeepoutExtrude(ExtrudeFeature extrudeToUpdate, BoardComponentPlacement placement, double boardThickness)
        {
            var extrudeLengthWrapper = new ExtrudeLengthWrapper(extrudeToUpdate);
            var defaultHeightIU = measurementUnitsService.ConvertToInventorUnits(DesignConstants.BoardAreaHeightInPCBUnits, BoardUnitType.CentiMils);
            if (placement == BoardComponentPlacement.Both)
            {
                extrudeLengthWrapper.Length1 = defaultHeightIU;
                extrudeLengthWrapper.Length2 = boardThickness + defaultHeightIU;
            }
            else
            {
                extrudeLengthWrapper.Length1 = defaultHeightIU;
                extrudeLengthWrapper.Length2 = 0;
            }
        }

        /// <summary>
        /// Finds each placement plane by name. It creates the plane when missing and otherwise
        /// moves it; the top plane uses ZTop and the bottom plane uses ZBottom.
        /// </summary>
        private void UpdatePlacementHelperPlanes(AssemblyDocument asmDoc, BoardZRange boardZRange)
        {
            var definition = asmDoc.ComponentDefinition;

            var topPlacementPlane = definition.FindPlaneByName(DefaultTopPlacementPlaneName);
            if (topPlacementPlane == null)
            {
                CreatePlacementPlane(definition, true, boardZRange, RefPlaneType.FrontPlane);
            }
            else
            {
                UpdatePlacementPlane(definition, topPlacementPlane, true, boardZRange);
            }

            var bottomPlacementPlane = definition.FindPlaneByName(DefaultBottomPlacementPlaneName);
            if (bottomPlacementPlane == null)
            {
                CreatePlacementPlane(definition, false, boardZRange, RefPlaneType.FrontPlane);
            }
            else
            {
                UpdatePlacementPlane(definition, bottomPlacementPlane, false, boardZRange);
            }
        }

        /// <summary>
        /// The X origin plane is built from the X offset and the assembly Top plane, and the Y
        /// origin plane from the Y offset and the Right plane. Each is created when missing and
        /// otherwise moved.
        /// </summary>
        private void UpdateBoardOriginPlanes(AssemblyDocument asmDoc, IDesignData boardData)
        {
            var definition = asmDoc.ComponentDefinition;

            var xOriginPlacementPlane = definition.FindPlaneByName(DesignConstants.EcadOriginRefPlaneNameX);
            if (xOriginPlacementPlane == null)
            {
                CreateBoardOriginPlane(definition, DesignConstants.EcadOriginRefPlaneNameX, boardData.BoardOffsetMcadToEcadOrigin.X, RefPlaneType.TopPlane);
            }
            else
            {
                UpdateOriginPlane(definition, xOriginPlacementPlane, boardData.BoardOffsetMcadToEcadOrigin.X, RefPlaneType.TopPlane);
            }

            var yOriginPlacementPlane = definition.FindPlaneByName(DesignConstants.EcadOriginRefPlaneNameY);
            if (yOriginPlacementPlane == null)
            {
                CreateBoardOriginPlane(definition, DesignConstants.EcadOriginRefPlaneNameY, boardData.BoardOffsetMcadToEcadOrigin.Y, RefPlaneType.RightPlane);
            }
            else
            {
                UpdateOriginPlane(definition, yOriginPlacementPlane, boardData.BoardOffsetMcadToEcadOrigin.Y, RefPlaneType.RightPlane);
            }
        }

        /// <summary>
        /// Moves an existing placement plane to the board's top or bottom height. The plane keeps
        /// the X and Y of the assembly center point and the axes of the Front plane.
        /// </summary>
        private void UpdatePlacementPlane(AssemblyComponentDefinition boardDefinition, WorkPlane placementPlane, bool isTopPlane, BoardZRange boardZRange)
        {
            var placementPlaneName = isTopPlane ? DefaultTopPlacementPlaneName : DefaultBottomPlacementPlaneName;
            using (var scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
                var planeDef = placementPlane.Definition as AssemblyWorkPlaneDef;

                var placementHeight = isTopPlane ? boardZRange.ZTop : boardZRange.ZBottom;

                // Exact double comparison: the plane is left alone only when its Z already equals
                // the target height.
                if (planeDef.OriginPoint.Z == placementHeight)
                {
                    scopesLogger.Debug($"Helper plane {placementPlaneName} was not changed. Original height - {placementHeight}");
                    return;
                }

                var badFlag = false;

                // The Front plane supplies the axes and the center point supplies X and Y; if
                // either is missing, the plane is not moved.
                var frontPlane = boardDefinition.FindRefPlane(RefPlaneType.FrontPlane)?.Definition as AssemblyWorkPlaneDef;
                if (frontPlane == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Front Plane");
                    badFlag = true;
                }

                var centerPoint = boardDefinition.FindCenterPoint();
                if (centerPoint == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Center point");
                    badFlag = true;
                }


                if (frontPlane != null && centerPoint != null)
                {
                    var origin = inventorApplication.TransientGeometry.CreatePoint(centerPoint.Point.X, centerPoint.Point.Y, placementHeight);
                    try
                    {
                        // A failed move is logged but not rethrown, and the debug line below is
                        // still written.
                        placementPlane.SetFixed(origin, frontPlane.XAxis, frontPlane.YAxis);
                    }
                    catch (Exception e)
                    {
                        errorHandlingService.LogError(string.Format(LocalizedStrings.FailedToUpdatePlacementPlane0, placementPlaneName), e);
                    }

                    scopesLogger.Debug($"Updated placement plane {placementPlaneName} for height {placementHeight}");
                }

                // The flag adds a user-facing warning on top of the logger entries whenever a
                // reference was missing.
                if (badFlag)
                {
                    errorHandlingService.LogWarning(string.Format(CommonLocalizedStrings.Unable_create_or_update_placement_plane_0_, placementPlaneName));
                }
            }
        }

        /// <summary>
        /// Moves an existing origin plane to the ECAD origin offset, which is given in board units.
        /// Both the reference plane and the center point must exist, although only the plane's axes
        /// are used.
        /// </summary>
        private void UpdateOriginPlane(AssemblyComponentDefinition boardDefinition, WorkPlane placementPlane, int newOrigin, RefPlaneType type)
        {
            using (var _ = new ScopesLogger(errorHandlingService, false))
            {
                var boardRefPlane = boardDefinition.FindRefPlane(type)?.Definition as AssemblyWorkPlaneDef;
                if (boardRefPlane == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Front Plane");
                }

                var centerPoint = boardDefinition.FindCenterPoint();
                if (centerPoint == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Center point");
                }

                if (boardRefPlane != null && centerPoint != null)
                {
                    // Only the Top and Right plane types build an offset: Top with newOrigin 1000
                    // gives the point (1000, 0), and Right gives (0, 1000). Other types keep
                    // NoPoint.
                    BoardPoint offsetPoint = BoardPoint.NoPoint;
                    switch (type)
                    {
                        case RefPlaneType.TopPlane:
                            offsetPoint = new BoardPoint(newOrigin, 0);
                            break;
                        case RefPlaneType.RightPlane:
                            offsetPoint = new BoardPoint(0, newOrigin);
                            break;
                    }

                    // The offset is in board coordinates and is converted here; Z is always 0 for origin
                    // planes.
                    var origin = inventorApplication.TransientGeometry.CreatePoint(measurementUnitsService.ConvertToInventorUnits(offsetPoint.X, BoardUnitType.CentiMils), measurementUnitsService.ConvertToInventorUnits(offsetPoint.Y, BoardUnitType.CentiMils), 0);
                    try
                    {
                        placementPlane.SetFixed(origin, boardRefPlane.XAxis, boardRefPlane.YAxis);
                    }
                    catch (Exception e)
                    {
                        errorHandlingService.LogError(LocalizedStrings.FailedToUpdateOriginPlane, e);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a hidden, fixed placement plane through the center point at ZTop or ZBottom,
        /// oriented by the given reference plane, and names it so later calls find it.
        /// </summary>
        private void CreatePlacementPlane(AssemblyComponentDefinition definition, bool isTopPlane, BoardZRange boardZRange, RefPlaneType planeType)
        {
            var planeName = isTopPlane ? DefaultTopPlacementPlaneName : DefaultBottomPlacementPlaneName;
            using (var scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
                var badFlag = false;

                var boardRefPlane = definition.FindRefPlane(planeType)?.Definition as AssemblyWorkPlaneDef;
                if (boardRefPlane == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Front Plane");
                    badFlag = true;
                }

                var centerPoint = definition.FindCenterPoint();
                if (centerPoint == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Center point");
                    badFlag = true;
                }

                if (boardRefPlane != null && centerPoint != null)
                {
                    var height = isTopPlane ? boardZRange.ZTop : boardZRange.ZBottom;
                    var origin = inventorApplication.TransientGeometry.CreatePoint(centerPoint.Point.X, centerPoint.Point.Y, height);

                    // A null result counts as a failure and leads to the warning below; exceptions
                    // from AddFixed are not caught here.
                    var result = definition.WorkPlanes.AddFixed(origin, boardRefPlane.XAxis, boardRefPlane.YAxis);
                    if (result != null)
                    {
                        result.Name = planeName;
                        result.Visible = false;
                        scopesLogger.Debug($"Created placement plane {planeName} with height {height}");
                    }
                    else
                    {
                        errorHandlingService.Logger.Warn("Could not add " + planeName + " plane");
                        badFlag = true;
                    }
                }
                if (badFlag)
                {
                    errorHandlingService.Logger.Warn(string.Format(CommonLocalizedStrings.Unable_create_or_update_placement_plane_0_, planeName));
                }
            }
        }

        /// <summary>
        /// Creates a visible, fixed origin plane through the offset point with Z 0, oriented by the
        /// given reference plane. No center point is needed here.
        /// </summary>
        private void CreateBoardOriginPlane(AssemblyComponentDefinition definition, string planeName, int offset, RefPlaneType planeType)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                var boardRefPlane = definition.FindRefPlane(planeType)?.Definition as AssemblyWorkPlaneDef;
                if (boardRefPlane == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Front Plane");
                }

                if (boardRefPlane != null)
                {
                    var offsetPoint = BoardPoint.NoPoint;

                    switch (planeType)
                    {
                        case RefPlaneType.TopPlane:
                            offsetPoint = new BoardPoint(offset, 0);
                            break;
                        case RefPlaneType.RightPlane:
                            offsetPoint = new BoardPoint(0, offset);
                            break;
                    }

                    var origin = inventorApplication.TransientGeometry.CreatePoint(measurementUnitsService.ConvertToInventorUnits(offsetPoint.X, BoardUnitType.CentiMils), measurementUnitsService.ConvertToInventorUnits(offsetPoint.Y, BoardUnitType.CentiMils), 0);

                    WorkPlane? result = null;

                    // Only COM errors from AddFixed are caught and logged; they leave the result
                    // null, which gives the warning below. Other exception types propagate.
                    try
                    {
                        result = definition.WorkPlanes.AddFixed(origin, boardRefPlane.XAxis, boardRefPlane.YAxis);
                    }
                    catch (System.Runtime.InteropServices.COMException e)
                    {
                        errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCantCreateOriginPlane, planeName));
                        errorHandlingService.Logger.Warn($"Could not add fixed point for plane: {planeName}. Exeption message: {e.Message}; Point: {origin.X}, {origin.Y}; XAxis: {boardRefPlane.XAxis}, YAxis: {boardRefPlane.YAxis}");
                    }
                    if (result != null)
                    {
                        result.Name = planeName;
                        result.Visible = true;
                    }
                    else
                    {
                        errorHandlingService.Logger.Warn("Could not add " + planeName + " plane");
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cache from three sources in order: board hole extrudes, hole features and
        /// cutouts. The first entry for a key wins, and entries with an empty key are skipped.
        /// </summary>
        private Dictionary<string, HoleFeatureInfo> CollectHoleAndCutFeatures(PartDocument brdDoc)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            var featuresCashe = new Dictionary<string, HoleFeatureInfo>();

            // Board hole extrudes store their designator, original designator and unique id as
            // feature parameters.
            foreach (var feature in brdDoc.GetAllBoardHoles())
            {
                var featureInfo = new HoleFeatureInfo
                {
                    Designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                    OriginalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                    UniqueId = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                    Feature = feature
                };

                if (!string.IsNullOrEmpty(featureInfo.UniqueKey) && !featuresCashe.ContainsKey(featureInfo.UniqueKey))
                {
                    featuresCashe.Add(featureInfo.UniqueKey, featureInfo);
                    _.Debug($"Found board hole {featureInfo.UniqueKey}");
                }
            }

            // One hole feature can hold data for several holes. Each hole gets its own entry, and
            // all of them point to the same feature.
            foreach (var feature in brdDoc.GetHoleFeatures())
            {
                var holeDatas = feature.GetHoleData();
                foreach (var item in holeDatas)
                {
                    var featureInfo = new HoleFeatureInfo
                    {
                        Designator = item.Designator,
                        OriginalDesignator = item.OriginalDesignator,
                        UniqueId = item.UniqueId,
                        Feature = feature
                    };

                    if (!string.IsNullOrEmpty(featureInfo.UniqueKey) && !featuresCashe.ContainsKey(featureInfo.UniqueKey))
                    {
                        featuresCashe.Add(featureInfo.UniqueKey, featureInfo);
                        _.Debug($"Found hole feature {featureInfo.UniqueKey}");
                    }
                }
            }

            // Cutouts also carry the designator of their associated component, which
            // ExecutePropertyChanging writes back.
            foreach (var feature in brdDoc.GetAllBoardCutouts())
            {
                var featureInfo = new HoleFeatureInfo
                {
                    Designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                    OriginalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                    AssociatedComponentDesignator = feature.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator),
                    UniqueId = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                    Feature = feature
                };

                if (!string.IsNullOrEmpty(featureInfo.UniqueKey) && !featuresCashe.ContainsKey(featureInfo.UniqueKey))
                {
                    featuresCashe.Add(featureInfo.UniqueKey, featureInfo);
                    _.Debug($"Found cutout feature {featureInfo.UniqueKey}");
                }
            }

            return featuresCashe;
        }

        /// <summary>
        /// Relies on ApplyBoardChanges having created the decal maker first.
        /// </summary>
        public void DeleteTemporaryDecalImages()
        {
            decalImageMaker.DeleteTemporaryDecalImages();
        }

        /// <summary>
        /// Builds a fresh workshop on each call. It shares this object's shape converter and the
        /// decal maker from the last ApplyBoardChanges.
        /// </summary>
        public void UpdateCopperLayers(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, AssemblyDocument asmDoc, bool updateVias, UiProgressData? progressData)
        {
            CopperLayersWorkshop copperLayersWorkshop = new CopperLayersWorkshop(changes, shapeConverter, decalImageMaker, asmDoc,
                measurementUnitsService, boardGeometryService, transformService, progressData, errorHandlingService);
            copperLayersWorkshop.ProcessCopperLayers(boardData, updateVias);
        }

        /// <summary>
        /// Only the first Update change is used. Its unique id and variant name are written as
        /// assembly parameters; with no Update change, the parameters stay as they are.
        /// </summary>
        private void UpdateBoardVariant(IList<DesignChangeItemsViewModel> changes, AssemblyDocument asmDoc)
        {
            var projUpdateItem = changes.SelectMany(vm => vm.Changes).FirstOrDefault(item => item.ChangeType == DataChangeType.Update);
            if (projUpdateItem != null)
            {
                asmDoc.SetParameter(ParamsStorage.ProjectParameterVariantId, projUpdateItem.UniqueID);
                asmDoc.SetParameter(ParamsStorage.ProjectParameterVariantName, projUpdateItem.VariantName);
            }
        }

        /// <summary>
        /// Applies hole and cutout changes inside one global transaction on the board part and
        /// returns the objects whose features must be created later. Any exception aborts the
        /// transaction and is rethrown.
        /// </summary>
        private List<BoardObject> ApplyBoardHolesAndCutsChanges(AssemblyDocument asmDoc, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, PartDocument brdDoc, Dictionary<string, HoleFeatureInfo> holeAndCutFeatures)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            List<BoardObject> objectsToAdd = new List<BoardObject>();

            var transaction = inventorApplication.TransactionManager.StartGlobalTransaction(brdDoc,
                       "Apply Changes for board features");
                try
                {
                    // This query is lazy and is enumerated twice: once for property changes and
                    // once for the structural changes.
                    var changedContourDesignators = changes.SelectMany(vm => vm.Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardHole || x.ObjectType == DataChangeObjectType.BoardCutouts));

                    foreach (var change in changedContourDesignators)
                    {
                        // Property changes run in a first pass, before any feature is removed, so
                        // they still find their features in the cache.
                        if (change.ChangeType == DataChangeType.Properties)
                        {
                            var boardObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);
                            var holeFeature = GetHoleFeature(holeAndCutFeatures, change.ObjectDesignator, change.UniqueID);

                            if (boardObject != null && holeFeature != null)
                            {
                                _.Debug($"Changing properties for {boardObject.Designator}");
                                // A board object that is not a BoardCutAbstruct is passed as null.
                                ExecutePropertyChanging(holeFeature, boardObject as BoardCutAbstruct);
                            }
                        }
                    }

                    foreach (var change in changedContourDesignators)
                    {
                        switch (change.ChangeType)
                        {
                            // Additions are not created here; they are only queued for
                            // ExecuteBoardObjectsAdding.
                            case DataChangeType.Addition:
                                objectsToAdd.Add(change.BoardObject);
                                break;
                            case DataChangeType.Removal:
                                _.Debug($"Removing object {change.ObjectDesignator}");
                                ExecuteFeatureRemoving(asmDoc, holeAndCutFeatures, change.ObjectDesignator, change.UniqueID);
                                break;
                            // Shape and placement changes are handled by deleting the feature and
                            // re-adding the object, not by editing it in place; a resized round hole
                            // comes as both, and is re-added once.
                            case DataChangeType.Shape:
                            case DataChangeType.Placement:
                                // The replacement object is taken from the new design data, not
                                // from the change. The Contains check stops a second shape or
                                // placement change for the same object from removing and queueing
                                // it twice.
                                var changedObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);

                                if (changedObject != null && !objectsToAdd.Contains(changedObject))
                                {
                                    _.Debug($"Changing shape for object {change.ObjectDesignator}");
                                    ExecuteFeatureRemoving(asmDoc, holeAndCutFeatures, change.ObjectDesignator, change.UniqueID);
                                    objectsToAdd.Add(changedObject);
                                }

                                break;
                            // Already handled in the first pass.
                            case DataChangeType.Properties:
                                break;
                            default:
                                // Any change type not listed here aborts the whole apply. The
                                // transaction is then aborted.
                                throw new Exception();
                        }
                    }
                }
                catch (Exception)
                {
                    // Abort undoes every edit made in this transaction before the exception
                    // reaches ApplyBoardChanges.
                    transaction.Abort();
                    throw;
                }


            // The transaction is ended only when every change succeeded.
            transaction.End();

            return objectsToAdd;
        }

        /// <summary>
        /// Keepout changes run in their own transaction: removals first, then property updates, and
        /// additions are only queued. With no keepout changes, it returns before any transaction
        /// starts.
        /// </summary>
        private List<BoardObject> ApplyKeepoutChanges(AssemblyDocument asmDoc, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, PartDocument brdDoc)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            List<BoardObject> objectsToAdd = new List<BoardObject>();

            var changedKeepoutsDesignators = changes.SelectMany(vm => vm.Changes.Where(x =>
                x.ObjectType == DataChangeObjectType.Keepout)).ToList();
                
            if (!changedKeepoutsDesignators.Any())
            {
                return objectsToAdd;
            }

            var transaction = inventorApplication.TransactionManager.StartGlobalTransaction(brdDoc,
                       "Apply keepout changes for board features");
                try
                {
                    // The assembly's board areas are keyed by their BoardArea data, so changes are
                    // matched by designator against those keys.
                    var keepOuts = asmDoc.GetAllBoardAreas();

                    foreach (var change in changedKeepoutsDesignators.Where(c => c.ChangeType == DataChangeType.Removal))
                    {
                        var area = keepOuts.Keys.FirstOrDefault(c => c.Designator == change.ObjectDesignator);

                        if (area != null)
                        {
                            _.Debug($"Removing board area {area.Designator}");
                            keepOuts[area].Delete();
                            // A removed area also leaves the dictionary, so a later property
                            // change for the same designator finds nothing.
                            keepOuts.Remove(area);
                        }
                    }

                    foreach (var change in changedKeepoutsDesignators.Where(c => c.ChangeType == DataChangeType.Properties))
                    {
                        var area = keepOuts.Keys.FirstOrDefault(c => c.Designator == change.ObjectDesignator);

                        if (area != null)
                        {
                            _.Debug($"Setting properties for board area {area.Designator}");
                            // The new properties come from the change's NewObject, which must be a
                            // BoardArea.
                            keepOuts[area].SetKeepoutProperties((BoardArea)change.NewObject);
                        }
                    }

                    foreach (var change in changedKeepoutsDesignators.Where(c => c.ChangeType == DataChangeType.Addition))
                    {
                        // Additions queue the change's NewObject, not its BoardObject.
                        objectsToAdd.Add((BoardObject)change.NewObject);
                    }
                }
                catch (Exception)
                {
                    transaction.Abort();
                    throw;
                }


            transaction.End();

            return objectsToAdd;
        }

        /// <summary>
        /// A hole feature paired with a BoardHole has its hole properties changed directly. An
        /// extrude feature gets its identity parameters rewritten. A hole feature paired with any
        /// other object is left unchanged.
        /// </summary>
        private void ExecutePropertyChanging(HoleFeatureInfo featureInfo, BoardCutAbstruct newObject)
        {
            if (featureInfo.Feature is HoleFeature featureHole)
            {
                if (newObject is BoardHole)
                {
                    featureHole.ChangeHoleProperties(featureInfo, (BoardHole)newObject, measurementUnitsService);
                    return;
                }
            }

            if (featureInfo.Feature is ExtrudeFeature featureExtrude)
            {
                featureExtrude.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, newObject.UniqueID);
                featureExtrude.SetParameter(ParamsStorage.FeatureParameterDesignator, newObject.Designator);
                featureExtrude.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, newObject.OriginalDesignator);
                featureExtrude.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, newObject.AssociatedComponentDesignator);
            }
        }

        /// <summary>
        /// Creates the part feature for each queued object on the current outline. Nothing happens
        /// when there is no outline feature or the list is empty.
        /// </summary>
        private void ExecuteBoardObjectsAdding(List<BoardObject> objectsToAdd, PartDocument brdDoc)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            var boardFeature = brdDoc.GetBoardOutlineFeature();
            if (boardFeature == null || !objectsToAdd.Any())
            {
                return;
            }

            // Numbers the created board areas in order, starting at 1; only areas that are
            // actually created use a number.
            var area_counter = 1;

            // Shared by both self-intersection checks, which fill it through out and ref.
            List<BoardPoint>? selfIntersections = null;

            foreach (var boardObject in objectsToAdd)
            {
                try
                {
                    // Holes are always created. Cutouts and areas are created only when their
                    // contour does not intersect itself; otherwise they are skipped without a
                    // message.
                    if (boardObject is BoardHole hole)
                    {
                        _.Debug($"Creating hole {hole}");
                        shapeConverter.ConvertBoardHoleToPartFeature(hole, boardFeature);
                        continue;
                    }
                    if (boardObject is BoardCutout cutout && !cutout.HasSelfIntersections(out selfIntersections))
                    {
                        _.Debug($"Creating cutout {cutout}");
                        shapeConverter.ConvertBoardCutoutToPartFeature(cutout, boardFeature);
                        continue;
                    }

                    if (boardObject is BoardArea area && !area.Shape.HasSelfIntersections(ref selfIntersections, false))
                    {
                        _.Debug($"Creating board area {area.Designator}");
                        shapeConverter.ConvertBoardAreaToPartFeature(area, boardFeature, area_counter++);
                        continue;
                    }
                }
                catch (Exception)
                {
                    // Any exception while creating an object logs this message and moves on to the
                    // next object.
                    errorHandlingService.LogError($"Unable to create {boardObject.Designator} because of self-intersecting contour. Please check it on ECAD side and try again.");
                }
            }
        }

        /// <summary>
        /// Deletes the feature that matches the change, then drops its cache entry. A missing entry
        /// or an entry without a feature is ignored.
        /// </summary>
        private void ExecuteFeatureRemoving(AssemblyDocument asmDoc,
                Dictionary<string, HoleFeatureInfo> holeAndCutFeatures,
                string designator,
                string uniqueId)
        {
            var featureInfo = GetHoleFeature(holeAndCutFeatures, designator, uniqueId);
            if (featureInfo == null || featureInfo.Feature == null)
            {
                return;
            }

            if (featureInfo.Feature is HoleFeature holeFeature)
            {
                // A hole feature is deleted only if it still belongs to the assembly's current
                // board hole features. This deletes the whole feature, even when it holds several
                // holes.
                if (holeFeature.IsHoleFeatureValid(asmDoc.GetAllBoardHoleFeatures()))
                {
                    holeFeature.Delete();
                }
            }
            else if (featureInfo.Feature is ExtrudeFeature extrudeFeature)
            {
                var cutouts = asmDoc.GetAllBoardCutouts();
                var holes = asmDoc.GetAllBoardHoleExtrudes();
                // An extrude is deleted only if it is among the current cutouts or hole extrudes.
                if (extrudeFeature.IsExtrudeFeatureValid(cutouts.Concat(holes)))
                {
                    extrudeFeature.Delete();
                }
            }

            // The cache entry is removed by unique id when that key exists, and by designator
            // otherwise, even if no feature was deleted.
            if (!string.IsNullOrEmpty(uniqueId) && holeAndCutFeatures.ContainsKey(uniqueId))
            {
                holeAndCutFeatures.Remove(uniqueId);
            }
            else
            {
                if (holeAndCutFeatures.ContainsKey(designator))
                {
                    holeAndCutFeatures.Remove(designator);
                }
            }
        }

        /// <summary>
        /// Looks up by unique id first and falls back to the designator. For example, an empty
        /// uniqueId, or one with no entry, makes the lookup use the designator.
        /// </summary>
        private HoleFeatureInfo? GetHoleFeature(Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, string designator, string uniqueId)
        {
            HoleFeatureInfo? result;
            if (string.IsNullOrEmpty(uniqueId) || !holeAndCutFeatures.TryGetValue(uniqueId, out result))
            {
                holeAndCutFeatures.TryGetValue(designator, out result);
            }
            return result;
        }

        /// <summary>
        /// When the feature holds one hole or none, the whole feature is deleted and taken out of
        /// the list; otherwise only the named hole is removed from it.
        /// </summary>
        private void RemoveHoleFromBoard(HoleFeature chngFeature, List<HoleFeature> boardHoleFeatures, string holeDesignator)
        {
            if (chngFeature.GetHoleData().Count <= 1)
            {
                boardHoleFeatures.Remove(chngFeature);
                chngFeature.Delete();
                return;
            }

            chngFeature.RemoveHoleByDesignator(holeDesignator);
        }

        /// <summary>
        /// Creates a new part from the default part template, puts a hidden fixed plane at the
        /// copper offset, sketches the outline on it and extrudes the board body. Any failure is
        /// logged and the document is still returned.
        /// </summary>
        private PartDocument CreateNewBoardOutline(IDesignData boardData, AssemblyDocument asmDoc)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            var boardDoc = inventorApplication.Documents.Add(DocumentTypeEnum.kPartDocumentObject, inventorApplication.FileManager.GetTemplateFile(DocumentTypeEnum.kPartDocumentObject), true) as PartDocument;

            var boardCompDef = boardDoc.ComponentDefinition;

            try
            {
                // With copper collaboration on, the body starts above the copper layers and leaves
                // out solder and copper thickness. Example: thickness 6200 with solder 50+50 and
                // copper 140+140 gives a base of 5820, starting at a height of 280 board units.
                var distanceToCopperLayers = 0;
                int boardBaseThickness = boardData.BoardThickness;
                bool containsSolderThickness = true;
                if (Settings.Default.EnableCopperCollaboration)
                {
                    _.Trace("Copper collaboration is enabled, exclude solder and copper thicknesses.");
                    CopperLayerUtils.GetCollaborationLayersThickness(boardData.CopperLayers,
                        out var topSolderThickness, out var bottomSolderThickness, out var topCopperThickness, out var bottomCopperThickness);
                    distanceToCopperLayers = topCopperThickness + bottomCopperThickness;
                    boardBaseThickness -= topSolderThickness + bottomSolderThickness + topCopperThickness +
                                          bottomCopperThickness;
                    containsSolderThickness = false;
                }

                var asmCompDef = asmDoc.ComponentDefinition;

                // The assembly's Front plane and center point fix the orientation and the X and Y
                // of the extrude plane inside the new part.
                var frontPlane = asmCompDef.FindRefPlane(RefPlaneType.FrontPlane)?.Definition as AssemblyWorkPlaneDef;
                if (frontPlane == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Front Plane");
                }

                var centerPoint = asmCompDef.FindCenterPoint();
                if (centerPoint == null)
                {
                    errorHandlingService.Logger.Warn("Could not find Center point");
                }

                if (frontPlane != null && centerPoint != null)
                {
                    // The plane's Z is the copper offset converted to Inventor units; with copper
                    // collaboration off, the offset is 0.
                    var origin = inventorApplication.TransientGeometry.CreatePoint(centerPoint.Point.X, centerPoint.Point.Y, measurementUnitsService.ConvertToInventorUnits(distanceToCopperLayers, BoardUnitType.CentiMils));

                    var result = boardCompDef.WorkPlanes.AddFixed(origin, frontPlane.XAxis, frontPlane.YAxis);
                    if (result != null)
                    {
                        result.Name = BoardExtrudePlaneName;
                        result.Visible = false;
                        _.Debug($"Created board plane with offset {distanceToCopperLayers}");
                    }
                    else
                    {
                        errorHandlingService.Logger.Warn("Could not add board plane");
                    }
                }

                // The sketch finds the plane by name. If the plane was not added, this lookup
                // fails and the catch below logs the error.
                var sketch = boardCompDef.Sketches.Add(boardCompDef.WorkPlanes[BoardExtrudePlaneName]);

                shapeConverter.CreateSketchFromShape(boardData.BoardOutline, ref sketch);

                var profile = sketch.Profiles.AddForSolid();

                var extrudeDef = boardCompDef.Features.ExtrudeFeatures.CreateExtrudeDefinition(profile,
                    PartFeatureOperationEnum.kNewBodyOperation);

                // The body extrudes in the positive direction by the base thickness computed
                // above.
                extrudeDef.SetDistanceExtent(
                    measurementUnitsService.ConvertToInventorUnits(boardBaseThickness,
                        BoardUnitType.CentiMils), PartFeatureExtentDirectionEnum.kPositiveExtentDirection);

                var extrude = boardCompDef.Features.ExtrudeFeatures.Add(extrudeDef);

                extrude.Name = "BoardOutline";

                // A board color of 0 is replaced with a fixed default, and that default is written
                // back into the design data.
                if (boardData.BoardColor == 0)
                {
                    boardData.BoardColor = 3307556;
                }

                extrude.SetColorWithParentPart(boardData.BoardCoreColor ?? boardData.BoardColor, BoardColorPropertyName, opacity: 1.0);

                extrude.SetFeatureType(BoardFeatureType.BoardOutline);
                // Records whether the body thickness includes the solder layers, as "True" or
                // "False"; EditBoardThickness keeps this parameter current.
                extrude.SetParameter(ParamsStorage.BoardContainsSolderThickness, containsSolderThickness.ToString(CultureInfo.InvariantCulture));
            }
            catch
            {
                errorHandlingService.LogError(LocalizedStrings.CannotCreateBoardBody);
            }

            return boardDoc;
        }

        /// <summary>
        /// Recomputes the base thickness and the copper offset the same way board creation does. It
        /// moves or recreates the outline plane, sets the extrude distance and updates the
        /// solder-thickness parameter.
        /// </summary>
        private void EditBoardThickness(IDesignData boardData, AssemblyDocument asmDoc)
        {
            using (var _ = new ScopesLogger(errorHandlingService, false))
            {
                var brdDoc = asmDoc.FindBoard()?.Definition?.Document as PartDocument;
                var boardFeature = brdDoc.GetBoardOutlineFeature();

                var distanceToCopperLayers = 0;
                int boardBaseThickness = boardData.BoardThickness;
                bool containsSolderThickness = true;
                if (Settings.Default.EnableCopperCollaboration)
                {
                    _.Trace("Copper collaboration is enabled, exclude solder and copper thicknesses.");
                    CopperLayerUtils.GetCollaborationLayersThickness(boardData.CopperLayers,
                        out var topSolderThickness, out var bottomSolderThickness, out var topCopperThickness, out var bottomCopperThickness);
                    distanceToCopperLayers = topCopperThickness + bottomCopperThickness;
                    boardBaseThickness -= topSolderThickness + bottomSolderThickness + topCopperThickness +
                                          bottomCopperThickness;
                    containsSolderThickness = false;
                }

                {
                    var boardCompDef = brdDoc.ComponentDefinition;
                    var boardRefPlane = boardCompDef.FindPlaneByName(BoardExtrudePlaneName);

                    var asmCompDef = asmDoc.ComponentDefinition;

                    var frontPlane = asmCompDef.FindRefPlane(RefPlaneType.FrontPlane)?.Definition as AssemblyWorkPlaneDef;
                    if (frontPlane == null)
                    {
                        errorHandlingService.Logger.Warn("Could not find Front Plane");
                    }

                    var centerPoint = asmCompDef.FindCenterPoint();
                    if (centerPoint == null)
                    {
                        errorHandlingService.Logger.Warn("Could not find Center point");
                    }

                    // The plane is moved only when both the center point and the Front plane were
                    // found; otherwise only the extrude distance changes.
                    if (centerPoint != null)
                    {
                        var origin = inventorApplication.TransientGeometry.CreatePoint(centerPoint.Point.X, centerPoint.Point.Y, measurementUnitsService.ConvertToInventorUnits(distanceToCopperLayers, BoardUnitType.CentiMils));

                        if (frontPlane != null)
                        {
                            // The plane is recreated when the board part lacks it; the
                            // null-conditional below skips the move when that creation also
                            // failed.
                            if (boardRefPlane == null)
                            {
                                var result = boardCompDef.WorkPlanes.AddFixed(origin, frontPlane.XAxis, frontPlane.YAxis);
                                if (result != null)
                                {
                                    result.Name = BoardExtrudePlaneName;
                                    result.Visible = false;
                                    boardRefPlane = result;
                                    _.Debug($"Created board plane with height {distanceToCopperLayers}");
                                }
                                else
                                {
                                    errorHandlingService.Logger.Warn("Could not add board plane");
                                }
                            }

                            try
                            {
                                boardRefPlane?.SetFixed(origin, frontPlane.XAxis, frontPlane.YAxis);
                            }
                            catch (Exception e)
                            {
                                errorHandlingService.LogError(LocalizedStrings.FailedToUpdatePlacementPlane, e);
                            }
                        }
                    }

                    // Only an outline with a distance extent has its thickness updated.
                    var outlineExtent = boardFeature.Extent as DistanceExtent;

                    if (outlineExtent != null)
                    {
                        outlineExtent.Distance.Value = measurementUnitsService.ConvertToInventorUnits(
                            boardBaseThickness, BoardUnitType.CentiMils);
                    }
                }

                boardFeature.SetParameter(ParamsStorage.BoardContainsSolderThickness, containsSolderThickness.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Clears the outline sketch, redraws the new outline and rebinds the extrude profile to
        /// every sketch entity. The out flags report whether the sketch had any dimensions or
        /// constraints before the entities were deleted.
        /// </summary>
        private void RebuildBoardShape(ExtrudeFeature boardFeature, IDesignData boardData, out bool anyDimensionsRemoved, out bool anyConstraintsRemoved)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                var outlineSketch = boardFeature.Profile.Parent as PlanarSketch;

                anyDimensionsRemoved = outlineSketch.DimensionConstraints.Count > 0;
                anyConstraintsRemoved = outlineSketch.GeometricConstraints.Count > 0;

                //First entities delete

                var anyDeleteFailed = false;

                // Deleting each profile entity removes the old outline; a failed delete is logged
                // and triggers the broader cleanup below.
                foreach (var profile in outlineSketch.Profiles)
                {
                    foreach (var profilePath in (Inventor.Profile)profile)
                    {
                        foreach (ProfileEntity path in (Inventor.ProfilePath)profilePath)
                        {
                            try
                            {
                                path.SketchEntity.Delete();
                            }
                            catch (Exception e)
                            {
                                errorHandlingService.Logger.Error(e, "Some entities cannot be removed form the sketch due to: " + e.Message);
                                anyDeleteFailed = true;
                            }
                        }
                    }
                }

                // In the fallback, every entity that is neither a reference nor construction
                // geometry is deleted; failures are only logged.
                if (anyDeleteFailed)
                {
                    List<SketchEntity> list = new List<SketchEntity>();
                    foreach (SketchEntity sketchEntity in outlineSketch.SketchEntities)
                    {
                        if (!sketchEntity.Reference && !sketchEntity.Construction)
                        {
                            list.Add(sketchEntity);
                        }
                    }

                    foreach (var entity in list)
                    {
                        try
                        {
                            entity.Delete();
                        }
                        catch (Exception e)
                        {
                            errorHandlingService.Logger.Error(e, "Some entities cannot be removed form the sketch due to: " + e.Message);
                        }
                    }
                }


                shapeConverter.CreateSketchFromShape(boardData.BoardOutline, ref outlineSketch);

                // The profile is built from every entity now in the sketch, including any entity
                // that could not be deleted.
                var addedOutlineEntities = inventorApplication.TransientObjects.CreateObjectCollection();

                foreach (SketchEntity entity in outlineSketch.SketchEntities)
                {
                    addedOutlineEntities.Add(entity);
                }

                outlineSketch.DeferUpdates = false;

                try
                {
                    // If the profile cannot be built from these entities, the error is logged and
                    // the extrude keeps its previous profile.
                    var newProfile = outlineSketch.Profiles.AddForSolid(false, addedOutlineEntities);

                    boardFeature.Definition.Profile = newProfile;
                }
                catch (Exception e)
                {
                    errorHandlingService.Logger.Error(e, "Failed to set exact pprofile: " + e.Message);
                }
            }
        }

        /// <summary>
        /// True when the outline sketch holds any circle or arc; EditBoardShape then rebuilds
        /// instead of moving, and logs an error.
        /// </summary>
        private bool AnyArcOrCircleInBoardFeatureSketch(ExtrudeFeature boardFeature)
        {
            var outlineSketch = boardFeature.Profile.Parent as PlanarSketch;

            return (outlineSketch.SketchCircles.Count + outlineSketch.SketchArcs.Count) != 0;
        }


        /// <summary>
        /// Removes All Dimensionts of sketch. And returns true if sketch contains some dimentions
        /// </summary>
        private bool RemoveSketchDimentiones(PlanarSketch sketch)
        {
            // Deletes from the last index down to 1, so each deletion leaves the indices still to
            // visit unchanged.
            int count = sketch.DimensionConstraints.Count;

            var ret = count != 0;

            for (int i = count; i > 0; i--)
            {
                sketch.DimensionConstraints[i].Delete();
            }

            return ret;
        }

        /// <summary>
        /// Removes all sketch constraints, except Coincindent
        /// </summary>
        private bool RemoveNonCoincidentSketchConstraints(PlanarSketch sketch)
        {
            // Walks forward and steps the index back after each delete, because the collection
            // shifts. With [Coincident, Perpendicular, Coincident], deleting the item at 2
            // rechecks index 2, which is now the second Coincident.
            bool ret = false;

            for (int i = 1; i <= sketch.GeometricConstraints.Count; i++)
            {
                if (sketch.GeometricConstraints[i].Type != ObjectTypeEnum.kCoincidentConstraintObject)
                {
                    sketch.GeometricConstraints[i].Delete();
                    i--;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Shifts the whole outline by a delta given in board units. Dimensions and non-coincident
        /// constraints are removed first, so the points can move freely. The delta is converted
        /// into sketch space, added to every sketch point, and then the profiles are refreshed.
        /// </summary>
        private void MoveBoardShape(ExtrudeFeature boardFeature, BoardPoint deltaShifting, out bool anySketchDimensionRemoved, out bool anyNonCoincidentConstraintsRemoved)
        {
            var outlineSketch = boardFeature.Profile.Parent as PlanarSketch;

            var shiftPoint2d = transformService.ConvertBoardPointToPoint2d(deltaShifting, outlineSketch.ModelToSketchTransform, BoardUnitType.CentiMils);

            anySketchDimensionRemoved = RemoveSketchDimentiones(outlineSketch);
            anyNonCoincidentConstraintsRemoved = RemoveNonCoincidentSketchConstraints(outlineSketch);

            for (int i = 1; i <= outlineSketch.SketchPoints.Count; i++)
            {
                var point = outlineSketch.SketchPoints[i];
                point.MoveTo(
                    inventorApplication.TransientGeometry.CreatePoint2d(
                        shiftPoint2d.X + point.Geometry.X,
                        shiftPoint2d.Y + point.Geometry.Y));
            }

            outlineSketch.UpdateProfiles();
        }

        /// <summary>
        /// Updates the outline to the new shape. The smart sketch modification is tried first. When
        /// it fails, a pure shift is applied by moving the sketch; a zero shift or any arc or
        /// circle rebuilds the sketch instead. Removed dimensions and constraints are then
        /// reported.
        /// </summary>
        private void EditBoardShape(ExtrudeFeature boardFeature, IDesignData boardData)
        {
            var currentBoardShape = shapeConverter.ConvertExtrudeFeatureToComplexShape(boardFeature, true, true);

            var outlineSketch = boardFeature.Profile.Parent as PlanarSketch;

            if (!sketchSmartModificationService.ModifySketch(outlineSketch, currentBoardShape, boardData.BoardOutline, new SketchChangesApplicator(shapeConverter, transformService, boardFeature, inventorApplication, errorHandlingService)))
            {
                // The shift is the offset between the new outline and the current sketch shape; a
                // result of Zero, or any arc or circle, leads to a rebuild.
                var shift = ShapeChecker.GetShapeDeltaShifting(boardData.BoardOutline, currentBoardShape, boardGeometryService, shapeService);

                var containsArcOrCircle = AnyArcOrCircleInBoardFeatureSketch(boardFeature);


                bool anySketchDimensionRemoved;
                bool anyNonCoincidentConstraintsRemoved;

                if (shift == BoardPoint.Zero || containsArcOrCircle)
                {
                    RebuildBoardShape(boardFeature, boardData, out anySketchDimensionRemoved, out anyNonCoincidentConstraintsRemoved);
                }
                else
                {
                    MoveBoardShape(boardFeature, shift, out anySketchDimensionRemoved, out anyNonCoincidentConstraintsRemoved);
                }

                // Only one warning is logged: the combined one when both dimensions and
                // constraints were removed, or otherwise the one that matches.
                if (anySketchDimensionRemoved && anyNonCoincidentConstraintsRemoved)
                {
                    errorHandlingService.Logger.Warn(string.Format(LocalizedStrings.MessageConstraintsDimensionsWereRemoved));
                }

                else if (anySketchDimensionRemoved)
                {
                    errorHandlingService.Logger.Warn(string.Format(LocalizedStrings.MessageDimensionsWereRemoved));
                }

                else if (anyNonCoincidentConstraintsRemoved)
                {
                    errorHandlingService.Logger.Warn(string.Format(LocalizedStrings.MessageConstraintsWereRemoved));
                }

                if (containsArcOrCircle)
                {
                    errorHandlingService.Logger.Error(string.Format(LocalizedStrings.LogMessageArcsOrCirclesInBoardOutline));
                }
            }
        }

        /// <summary>
        /// Creates the feature for a hole or a cutout on the board outline; any other object type
        /// is ignored.
        /// </summary>
        private void ApplyObjectAdditionChange(BoardObject changedObject, ExtrudeFeature boardFeature, PartComponentDefinition compDef)
        {
            var boardFace = boardFeature.EndFaces[1];

            if (changedObject.ObjectType == BoardObjectType.Hole)
            {
                var hole = changedObject as BoardHole;
                shapeConverter.ConvertBoardHoleToPartFeature(hole, boardFeature);
            }

            else if (changedObject.ObjectType == BoardObjectType.Cutout)
            {
                var cutout = changedObject as BoardCutout;
                shapeConverter.ConvertBoardCutoutToPartFeature(cutout, boardFeature);
            }
        }

        /// <summary>
        /// Replaces the entities of the board feature's profile sketch with the hole or cutout
        /// contour, drawn with no shift, and makes that the feature's profile. Null arguments
        /// return without any change.
        /// </summary>
        private void ApplyObjectShapeChange(BoardObject changedObject, ExtrudeFeature boardFeature, PartComponentDefinition compDef)
        {
            if (changedObject == null || boardFeature == null || compDef == null)
            {
                return;
            }

            var sketchIn3d = boardFeature.Profile.Parent as PlanarSketch;

            foreach (Inventor.Profile profile in sketchIn3d.Profiles)
            {
                foreach (Inventor.ProfilePath profilePath in profile)
                {
                    foreach (Inventor.ProfileEntity profileEntity in profilePath)
                    {
                        profileEntity.SketchEntity.Delete();
                    }
                }
            }

            if (changedObject.ObjectType == BoardObjectType.Hole)
            {
                var hole = changedObject as BoardHole;
                var holeShiftInIU = BoardPoint.Zero;

                shapeConverter.CreateSketchFromHole(hole, ref sketchIn3d, holeShiftInIU);
            }

            else if (changedObject.ObjectType == BoardObjectType.Cutout)
            {
                var cutoutContour = (changedObject as BoardCutout).Shape;

                shapeConverter.CreateSketchFromShape(cutoutContour, ref sketchIn3d);
            }

            var profileCollection = inventorApplication.TransientObjects.CreateObjectCollection();

            foreach (SketchEntity entity in sketchIn3d.SketchEntities)
            {
                profileCollection.Add(entity);
            }

            // Every entity in the sketch goes into the new solid profile, which then replaces the
            // board feature's profile.
            var newProfile = sketchIn3d.Profiles.AddForSolid(false, profileCollection);

            boardFeature.Definition.Profile = newProfile;
        }

        /// <summary>
        /// Delegates to the decal maker created in ApplyBoardChanges; forceUpdate regenerates the
        /// images even without a direct decal change.
        /// </summary>
        private void UpdateDecals(IDesignData boardData, IList<DesignChangeItemsViewModel> changes,
            AssemblyDocument asmDoc, bool forceUpdate = false)
        {
            using var _ = new ScopesLogger(errorHandlingService, false);

            decalImageMaker.ProcessDecalImages(boardData, boardGeometryService, transformService, forceUpdate);
        }

        /// <summary>
        /// Counts every change that is not a component, component model, board outline or board
        /// area change, and adds one more when any BoardColor change appears. For example, two hole
        /// changes, one BoardColor change and one Component change give 2 + 1 + 1 = 4.
        /// </summary>
        private int GetBoardChangesCount(IList<DesignChangeItemsViewModel> changes)
        {
            int changesCount = 0;
            bool isBoardColorChanged = false;
            foreach (var design in changes)
            {
                var designChangesCount = design.Changes.Where(x => x.ObjectType != DataChangeObjectType.Component &&
                                                                   x.ObjectType != DataChangeObjectType.ComponentModel &&
                                                                   x.ObjectType != DataChangeObjectType.BoardOutline &&
                                                                   x.ObjectType != DataChangeObjectType.BoardArea).Count();
                changesCount += designChangesCount;

                if (design.Changes.Any(x => x.ObjectType == DataChangeObjectType.BoardColor))
                {
                    isBoardColorChanged = true;
                }
            }

            if (isBoardColorChanged)
            {
                changesCount++;
            }

            return changesCount;
        }
    }
}
