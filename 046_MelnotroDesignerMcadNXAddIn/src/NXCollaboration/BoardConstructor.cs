/*
 * Applies a set of design changes to the NX model of a circuit board inside an assembly part. It
 * creates the board as a sketch-based outline extrude, or edits the existing one, and then
 * deletes, edits or recreates hole, cutout and board-area features. It also places datum planes
 * for the ECAD origin and for top and bottom placement, optionally builds copper layers, refreshes
 * decal images and saves the work part. ApplyBoardChanges drives the whole run. It switches the NX
 * display or work part to the board before each editing phase and restores it afterwards, so every
 * helper edits whatever part is current at the time it is called. A dictionary of existing hole
 * and cutout features is built once per run; removals delete entries from it, so later lookups in
 * the same run cannot find features that are already gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using NXOpen;
using NXOpen.Features;
using NXOpen.GeometricUtilities;
using NXOpen.UF;
using Features = NXOpen.Features;
using LocalizedStrings = Melnotro.Designer.Mcad.NXAddIn.Properties.LocalizedStrings;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    using System.ComponentModel.Composition;
    using Extr = Tools.MeasurmentUnitsServiceExtension;

    /// <summary>
    /// Exported for composition, and built through the importing constructor. Apart from the
    /// injected services and appenders, instances hold no state, so each call works from the parts
    /// that are current in the NX session when it runs.
    /// </summary>
    [Export]
    public class BoardConstructor
    {
        /// <summary>
        /// Feature name of the datum plane at the board's top placement Z. Lookup compares names
        /// case-insensitively, so an existing plane with this name is updated in place rather than
        /// created a second time.
        /// </summary>
        private const string DefaultTopPlacementPlaneName = "TOP_PLACEMENT";
        /// <summary>
        /// Feature name of the datum plane at the board's bottom placement Z. It is located and
        /// reused the same way as the top plane.
        /// </summary>
        private const string DefaultBottomPlacementPlaneName = "BOTTOM_PLACEMENT";
        /// <summary>
        /// Margin, in board coordinate units, by which the placement planes extend beyond the
        /// board's bounding box on every side. It is converted to NX units before use and is ten
        /// times the margin used for the origin planes.
        /// </summary>
        private const int DefaultHelperPlaneOffsetFromBoardAdCoord = 1000000;
        /// <summary>
        /// Margin, in board coordinate units, by which the ECAD origin planes extend past the
        /// board's bounding box and past its thickness range. It is converted to NX units before
        /// use.
        /// </summary>
        private const int DefaultEcadOriginOffsetFromBoardAdCoord = 100000;

        private readonly MelnotroToNXShapeConverter shapeConverter;
        private IMeasurementUnitsService measurementUnitsService;

        private TransformService transformService;

        private IErrorHandlingService errorHandlingService;

        private IBoardGeometryService boardGeometryService;

        private IDesignShapeService shapeService;

        private IServerConnectionService serverConnectionService;

        private IAnalyticsService analyticsService;

        private HostingService hostingService;

        private IDocumentService documentService;

        private ISketchSmartModificationService sketchSmartModificationService;

        /// <summary>
        /// Fetched from hostingService on every access, so it always reflects the host's current
        /// session and is never cached here.
        /// </summary>
        private Session NXSession => hostingService.McadSession;
        /// <summary>
        /// Process-wide assembly helper. Every call here goes through GetInstance, so no instance
        /// is stored on this class.
        /// </summary>
        private AssemblyManager AssemblyManager => AssemblyManager.GetInstance();

        /// <summary>
        /// Together with the two fields below, turns the board objects queued during
        /// ApplyBoardChanges into NX features, one appender for each object kind.
        /// </summary>
        private readonly HoleAppender holeAppender;

        private readonly CutoutAppender cutoutAppender;

        private readonly KeepoutAppender keepoutAppender;

        /// <summary>
        /// Appended to the assembly or model name to form the board component name, for example
        /// assembly "PWR" gives "PWR_BOARD".
        /// </summary>
        public const string BoardComponentNameSuffix = "_BOARD";

        /// <summary>
        /// Only stores the injected services. No NX calls are made until a public method runs.
        /// </summary>
        [ImportingConstructor]
        public BoardConstructor(TransformService transformService, IMeasurementUnitsService measurmentService, IErrorHandlingService errorHandlingService, 
            IBoardGeometryService boardGeometryService, IDesignShapeService shapeService, IServerConnectionService serverConnectionService, IAnalyticsService analyticsService,
            HostingService hostingService, MelnotroToNXShapeConverter shapeConverter,
            IDocumentService documentService,
            ISketchSmartModificationService sketchSmartModificationService,
            HoleAppender holeAppender, CutoutAppender cutoutAppender, KeepoutAppender keepoutAppender)
        {
            this.transformService = transformService;
            measurementUnitsService = measurmentService;
            this.errorHandlingService = errorHandlingService;
            this.boardGeometryService = boardGeometryService;
            this.shapeService = shapeService;
            this.serverConnectionService = serverConnectionService;
            this.analyticsService = analyticsService;
            this.hostingService = hostingService;
            this.shapeConverter = shapeConverter;
            this.documentService = documentService;
            this.sketchSmartModificationService = sketchSmartModificationService;
            this.holeAppender = holeAppender;
            this.cutoutAppender = cutoutAppender;
            this.keepoutAppender = keepoutAppender;
        }

        /// <summary>
        /// Returns null for a null part. A name that contains characters invalid in file names is
        /// replaced by the part file's name without extension when a full path exists, and is
        /// otherwise cleaned of illegal path characters. A plain name is used as it is. In every
        /// non-null case the suffix is appended.
        /// </summary>
        public static string GetBoardComponentName(Part asmPart)
        {
            if (asmPart == null)
            {
                return null;
            }

            // Example: a name containing ':' with a full path ending in "asm.prt" yields
            // "asm_BOARD" rather than a name that cannot become a file.
            if (asmPart.Name.Any(c => Path.GetInvalidFileNameChars().Any(ic => ic == c)))
            {
                if (asmPart.FullPath != null)
                {
                    return Path.GetFileNameWithoutExtension(asmPart.FullPath) + BoardComponentNameSuffix;
                }

                return FileUtils.RemoveIllegalPathChars(asmPart.Name) + BoardComponentNameSuffix;
            }

            return asmPart.Name + BoardComponentNameSuffix;
        }
        /// <summary>
        /// Used when creating the board in TeamCenter mode. Unlike the Part overload, it checks
        /// neither for null nor for illegal characters.
        /// </summary>
        public static string GetBoardComponentName(ProjectData project)
        {
            return project.ModelName + BoardComponentNameSuffix;
        }

        /// <summary>
        /// Main entry point. It edits an existing board (holes, cutouts, keepouts, outline shape,
        /// thickness, colour) or creates a new outline and queues every incoming hole, cutout and
        /// area for creation. It then stores variant and project-parameter attributes, adds the
        /// queued objects, updates origin and helper planes, optionally builds copper layers,
        /// refreshes decals and saves the work part. Throws InformationMessageException when there
        /// is neither an outline change nor an existing board component, or when no board name can
        /// be formed.
        /// </summary>
        public void ApplyBoardChanges(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, Part asmPart, ModelAttributesMapping attributesMapping, UiProgressData progressData)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, true))
            {
                List<BoardObject> boardObjectsToAdd = null;
                // The progress total comes from GetBoardChangesCount. The loops below call
                // IncProgress once per handled outline detail and once for the decal refresh.
                progressData?.StartNewProgress("Applying Board Changes...", GetBoardChangesCount(changes));

                // A Board-level Update counts as a model move only when copper collaboration is
                // enabled. A move then forces a thickness rebuild so that decals are regenerated
                // even when the thickness itself did not change.
                var modelMoved = Settings.Default.EnableCopperCollaboration && changes
                    .SelectMany(model => model.Changes)
                    .Any(item => item.ObjectType == DataChangeObjectType.Board &&
                                 item.ChangeType == DataChangeType.Update);

                // Only BoardOutlineChanges items drive the shape, thickness and colour edits
                // below. Their details are read as text tags.
                var changesList = changes
                    .SelectMany(c => c.Changes)
                    .Where(x => x.ChangeType == DataChangeType.BoardOutlineChanges)
                    .ToList();

                var boardComponent = asmPart.FindBoardComponent();
                // With no existing component and no outline change there is nothing to build a
                // board from, so the run stops before any part is touched.
                if (!changesList.Any() && boardComponent == null)
                {
                    throw new InformationMessageException("No board outline found!");
                }

                bool anyShapeChanges = false;

                var boardName = GetBoardComponentName(asmPart);
                if (string.IsNullOrEmpty(boardName))
                {
                    throw new InformationMessageException("No board outline found!");
                }

                Part boardPart = null;
                // When the context is null both sides are null and compare equal, so
                // single-component mode is off. In that mode the board part is shown on its own
                // with display redraws suppressed. Otherwise it is set as the work component
                // inside the assembly.
                bool isInSingleComponentMode = documentService.ActiveProjectContext?.ProjectAssemblyId != documentService.ActiveProjectContext?.RootAssemblyId;
                if (boardComponent != null)
                {
                    boardPart = asmPart.FindBoardPart();
                    // Remembered so the finally block can bring back the display part that was
                    // shown before the board was made current.
                    var oldDisplayPart = NXSession.Parts.Display;

                    if (isInSingleComponentMode)
                    {
                        // Document-change notifications are suspended while the display part is
                        // switched. The finally block turns them back on.
                        documentService.ActiveDocNotificationSuspended = true;
                        UFSession.GetUFSession().Disp.SetDisplay(UFConstants.UF_DISP_SUPPRESS_DISPLAY);
                        NXSession.Parts.SetDisplay(boardPart, true, true, out _);
                    }
                    else
                    {
                        // In TeamCenter mode the component is found by the board part's full path,
                        // and otherwise by its component name.
                        this.AssemblyManager.SetWorkComponent(asmPart, ImportExportSettings.IsTeamCenterMode ? boardPart?.FullPath : boardName, boardPart);
                    }
                    try
                    {
                        // The dictionary is built once and passed to the hole and cut edits.
                        // Feature removals delete its entries, so a later lookup for the same
                        // object finds nothing.
                        var boardCutsAndHoles = CollectHoleAndCutFeature(boardPart);
                        boardObjectsToAdd = ApplyBoardHolesAndCutsChanges(boardData, changes, boardPart, boardCutsAndHoles);
                        // Keepout deletions and property changes happen here. Only newly added
                        // areas come back and join the queue for creation.
                        boardObjectsToAdd.AddRange(ApplyKeepoutChanges(asmPart, boardData, changes, boardPart));

                        var boardFeature = boardPart.GetBoardOutlineFeature() as Features.Extrude;

                        bool boardThicknessChanged = false;
                        // A single change item may carry several tags at once. Each tag found runs
                        // its own edit and advances progress by one step.
                        foreach (DesignChangeItem change in changesList)
                        {
                            if (change.BoardOutlineChangeDetails.Contains("Shape"))
                            {
                                progressData?.IncProgress();
                                EditBoardShape(boardFeature, boardData);
                                anyShapeChanges = true;
                            }

                            if (change.BoardOutlineChangeDetails.Contains("Thickness"))
                            {
                                progressData?.IncProgress();
                                EditBoardThickness(project, asmPart, boardPart, boardFeature, boardData);
                                boardThicknessChanged = true;
                            }

                            if (change.BoardOutlineChangeDetails.Contains("Color"))
                            {
                                progressData?.IncProgress();
                                // The core colour wins when set. Otherwise the general board
                                // colour is used.
                                boardFeature.SetFeatureColor("MelnotroBoard", boardData.BoardCoreColor ?? boardData.BoardColor);
                                anyShapeChanges = false;
                            }
                        }

                        //Recreate board decals if board thickness was not changed. Otherwise, they will be regenerated in the EditBoardThickness() call
                        if (!boardThicknessChanged && modelMoved)
                        {
                            progressData?.IncProgress();
                            EditBoardThickness(project, asmPart, boardPart, boardFeature, boardData);
                        }
                    }
                    finally
                    {
                        // Runs even when an edit throws, so the display is unsuppressed and
                        // notifications resume in single-component mode. In assembly mode the work
                        // component is reset later, after the decal section.
                        if (isInSingleComponentMode)
                        {
                            RestoreDisplayPart(oldDisplayPart);

                            documentService.ActiveDocNotificationSuspended = false;
                        }
                    }
                }
                else
                {
                    scopedLogger.Debug("Creating new outline part");
                    // The new outline becomes the work part. If creation fails it returns null,
                    // and boardPart stays null for the rest of the run.
                    boardPart = CreateNewBoardOutline(project, boardData, asmPart, attributesMapping);
                    
                    Fit.HaveAndFitModelingView(NXSession.Parts.Display);
                    // The session's work component is tried first. When it is missing, the root's
                    // children are searched for the one whose owning part is the new board part,
                    // and the run throws if none matches.
                    boardComponent = NXSession.Parts.WorkComponent;
                    if (boardComponent == null)
                    {
                        boardComponent = asmPart.ComponentAssembly.RootComponent.GetChildren().FirstOrDefault(c => c.OwningPart == boardPart);
                        if (boardComponent == null)
                        {
                            throw new InformationMessageException("No working component for board outline found!");
                        }
                    }

                    // The new component is fixed in the assembly and tagged with the Board
                    // collaboration type. The tag is what lets later lookups recognise it as the
                    // board.
                    this.AssemblyManager.AddFixConstraint(boardComponent, asmPart);

                    var boardTypeString = EnumConverter.EnumToString(CollaborationComponentType.Board);
                    boardComponent.SetComponentParameter(ParamsStorage.ComponentParameterType, boardTypeString);
                    this.AssemblyManager.ResetWorkComponent();

                    // A freshly created board has no hole, cutout or area features yet. Every
                    // change of those three kinds is therefore queued for creation, whatever its
                    // change type.
                    boardObjectsToAdd = changes
                        .SelectMany(vm => vm.Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardHole || x.ObjectType == DataChangeObjectType.BoardCutout || x.ObjectType == DataChangeObjectType.BoardArea))
                        .Select(c => c.BoardObject).ToList();
                }

                // Applied to the assembly part after the board edits, whether the board was edited
                // or newly created.
                asmPart.UpdateBoardVariant(changes.SelectMany(vm => vm.Changes));

                // change part properties when change is Project Parameters
                bool isProjectParametersEdited = changes.Any(c => c.Changes
                    .Any(ci => ci.ObjectType == DataChangeObjectType.ProjectParameters && ci.ChangeType == DataChangeType.Notify));

                if (isProjectParametersEdited)
                {
                    // Reads the stored project-parameter JSON from the collaboration attribute
                    // set. It then rewrites each resulting name/value pair into the
                    // project-parameter attribute set.
                    var projectPropertiesJson =
                        ParamsStorage.GetParameter(asmPart, "Melnotro_NX_CollaborationAttribSet",
                            ParamsStorage.ProjectParameterVariantName);

                    var properties = ChangeDetectionHelper.GetActualProjectProperties(boardData, projectPropertiesJson);
                    foreach (var property in properties)
                    {
                        ParamsStorage.SetParameter(asmPart, "Melnotro_Project_Paramaters", property.Item1, property.Item2);
                    }
                }

                // From here on, boardPart decides between the full finishing sequence and a simple
                // reset of the work component.
                progressData?.Update("Update layer decals...", true);

                if (boardPart != null)
                {
                    var workPart = NXSession.Parts.Display;
                    try
                    {
                        // The board is made current again only when there is something to add. In
                        // either mode this is the same switch used for the edits above.
                        if (boardObjectsToAdd.Any())
                        {
                            if (isInSingleComponentMode)
                            {
                                documentService.ActiveDocNotificationSuspended = true;
                                UFSession.GetUFSession().Disp.SetDisplay(UFConstants.UF_DISP_SUPPRESS_DISPLAY);
                                NXSession.Parts.SetDisplay(boardPart, true, true, out _);
                            }
                            else
                            {
                                this.AssemblyManager.SetWorkComponent(asmPart, 
                                    ImportExportSettings.IsTeamCenterMode ? boardPart.FullPath : boardName, 
                                    boardPart);
                            }
                            // Adds into whatever part is the session work part at this moment, so
                            // it depends on the switch just above.
                            ExecuteBoardObjectsAdding(boardObjectsToAdd, NXSession.Parts.Work);
                        }
                    }
                    finally
                    {
                        if (isInSingleComponentMode)
                        {
                            RestoreDisplayPart(workPart);
                            documentService.ActiveDocNotificationSuspended = false;
                        }
                    }
                    // Resets the work component in both modes before the assembly-level datum
                    // planes are edited.
                    this.AssemblyManager.ResetWorkComponent();

                    bool anyOriginChanges = changes
                        .SelectMany(model => model.Changes)
                        .Any(c => c.ObjectType == DataChangeObjectType.Origin);
                    // Origin planes are rebuilt only when an Origin change arrived. The placement
                    // helper planes below are refreshed on every run because they follow the board
                    // outline and Z range.
                    if (anyOriginChanges)
                    {
                        UpdateBoardOriginPlanes(boardData, asmPart);
                    }

                    UpdateHelperPlanes(boardData, asmPart);

                    // Copper layers and decals are built in the board part, so it is made the work
                    // part first and again after the copper step, which may change it.
                    if (NXSession.Parts.Work != boardPart)
                    {
                        NXSession.Parts.SetWork(boardPart);
                    }

                    // Copper layers are built only when the setting is on and the server reports
                    // the advanced-geometry feature as allowed. The same flag is passed on to
                    // decal generation.
                    var isCopperBuildAllowed = Settings.Default.EnableCopperCollaboration && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry");

                    if (isCopperBuildAllowed)
                    {
                        analyticsService.TrackEvent("CoDesigner.MCAD.Pull.CopperEnabled");
                        if (Settings.Default.EnableViasCollaboration)
                        {
                            analyticsService.TrackEvent("CoDesigner.MCAD.Pull.ViasEnabled");
                        }
                        UpdateCopperLayers(asmPart, boardPart, project, boardData, changes,
                                           Settings.Default.EnableViasCollaboration, attributesMapping, progressData);

                        if (NXSession.Parts.Work != boardPart)
                        {
                            NXSession.Parts.SetWork(boardPart);
                        }
                    }

                    // anyShapeChanges is passed as forceUpdate, so a shape edit forces decals to
                    // be regenerated even when the change list alone would not.
                    UpdateDecals(project, boardData, changes, boardPart, asmPart, isCopperBuildAllowed, anyShapeChanges);
                }
                else
                {
                    this.AssemblyManager.ResetWorkComponent();
                }

                // Saves whatever the work part is at the end, together with its components.
                // Nothing is saved when there is no work part.
                var work = NXSession.Parts.Work;
                work?.Save(BasePart.SaveComponents.True, BasePart.CloseAfterSave.False);
            }
        }

        /// <summary>
        /// Writes name, designator, type, plating, associated designator, unique id and original
        /// designator onto a hole feature. A null feature is ignored. The name goes through
        /// GetVerifiedFeatureName so that it is accepted by the part.
        /// </summary>
        private static void SetNameAndAttributesForBodyFeature(Part part, BodyFeature bodyFeature, BoardHole hole)
        {
            if (bodyFeature == null)
            {
                return;
            }
            bodyFeature.SetName(part.GetVerifiedFeatureName(hole.Designator));
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, hole.Designator);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterType, EnumConverter.EnumToString(BoardObjectType.Hole));
            bodyFeature.SetIsPlated(hole.IsPlated);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, hole.AssociatedComponentDesignator);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, hole.UniqueID);
            bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, hole.OriginalDesignator);
        }

        /// <summary>
        /// Switches back to the given display part only when it differs from the current one.
        /// Display is always unsuppressed and regenerated, so it must follow every suppress call
        /// made above.
        /// </summary>
        private void RestoreDisplayPart(Part part)
        {
            if (part != NXSession.Parts.Display)
            {
                NXSession.Parts.SetDisplay(part, false, false, out _);
            }
            var ufDisp = UFSession.GetUFSession().Disp;
            ufDisp.SetDisplay(UFConstants.UF_DISP_UNSUPPRESS_DISPLAY);
            ufDisp.RegenerateDisplay();
        }

        /// <summary>
        /// Creates or updates two assembly datum planes through the ECAD origin: one normal to X at
        /// the shifted origin X, and one normal to Y at the shifted origin Y. Each is then resized
        /// to cover the board's bounding box and thickness plus the origin margin.
        /// </summary>
        private void UpdateBoardOriginPlanes(IDesignData boardData, Part asmPart)
        {
            var boardThickness = Extr.ConvertToNXUnits(measurementUnitsService, boardData.BoardThickness, BoardUnitType.Coord);
            var boardRect = boardGeometryService.GetShapeBoundingBox(boardData.BoardOutline);

            var mmShapeLeft = Extr.ConvertToNXUnits(measurementUnitsService,boardRect.Location.X, BoardUnitType.Coord);
            var mmShapeTop = Extr.ConvertToNXUnits(measurementUnitsService,boardRect.Location.Y, BoardUnitType.Coord);
            var mmShapeRight = Extr.ConvertToNXUnits(measurementUnitsService,boardRect.RightBottom.X, BoardUnitType.Coord);
            var mmShapeBottom = Extr.ConvertToNXUnits(measurementUnitsService,boardRect.RightBottom.Y, BoardUnitType.Coord);

            // Converted once and used on every side. Each corner is pushed out by this amount in
            // the plane's two spanned directions.
            var xyPlaneOffset = Extr.ConvertToNXUnits(measurementUnitsService,DefaultEcadOriginOffsetFromBoardAdCoord, BoardUnitType.Coord);

            // Offset from the MCAD origin to the ECAD origin in board units. Converted to NX
            // units, it fixes where the two planes sit.
            var mmShiftedOriginX = Extr.ConvertToNXUnits(measurementUnitsService,boardData.BoardOffsetMcadToEcadOrigin.X, BoardUnitType.Coord);
            var mmShiftedOriginY = Extr.ConvertToNXUnits(measurementUnitsService,boardData.BoardOffsetMcadToEcadOrigin.Y, BoardUnitType.Coord);

            var originPointX = new Point3d(mmShiftedOriginX, 0, 0);
            var normalCollectionX = new Vector3d(1, 0, 0);
            // A failed create or update returns null and leaves the plane unsized. Errors are
            // logged there and never thrown here.
            var planeXFeature = CreateOrUpdateDatumPlaneByPointAndDirection(
                asmPart, DesignConstants.EcadOriginRefPlaneNameX, originPointX, normalCollectionX);
            if (planeXFeature != null)
            {
                // Corners lie in the plane X = shifted origin and span Y from top minus margin to
                // bottom plus margin and Z from minus margin to thickness plus margin. For
                // example, top 0, bottom 50, thickness 1.6 and margin m give Y from -m to 50+m and
                // Z from -m to 1.6+m.
                var cornerPointsX = new List<Point3d>
                {
                    new Point3d(
                        mmShiftedOriginX,
                        mmShapeTop-xyPlaneOffset,
                        -xyPlaneOffset),
                    new Point3d(
                        mmShiftedOriginX,
                        mmShapeTop-xyPlaneOffset,
                        boardThickness+xyPlaneOffset),
                    new Point3d(
                        mmShiftedOriginX,
                        mmShapeBottom+xyPlaneOffset,
                        boardThickness+xyPlaneOffset),
                    new Point3d(
                        mmShiftedOriginX,
                        mmShapeBottom+xyPlaneOffset,
                        -xyPlaneOffset)
                };
                UpdatePlaneSizeByCornerPoints(asmPart, planeXFeature, cornerPointsX);
            }

            var originPointY    = new Point3d(0, mmShiftedOriginY, 0);
            var normalCollectionY = new Vector3d(0, 1, 0);
            var planeYFeature = CreateOrUpdateDatumPlaneByPointAndDirection(
                asmPart, DesignConstants.EcadOriginRefPlaneNameY, originPointY, normalCollectionY);
            if (planeYFeature != null)
            {
                // Mirror of the X-plane corners, spanning X from left minus margin to right plus
                // margin at Y = shifted origin.
                var cornerPointsY = new List<Point3d>
                {
                    new Point3d(
                        mmShapeLeft-xyPlaneOffset,
                        mmShiftedOriginY,
                        -xyPlaneOffset),
                    new Point3d(
                        mmShapeLeft-xyPlaneOffset,
                        mmShiftedOriginY,
                        boardThickness+xyPlaneOffset),
                    new Point3d(
                        mmShapeRight+xyPlaneOffset,
                        mmShiftedOriginY,
                        boardThickness+xyPlaneOffset),
                    new Point3d(
                        mmShapeRight+xyPlaneOffset,
                        mmShiftedOriginY,
                        -xyPlaneOffset)
                };
                UpdatePlaneSizeByCornerPoints(asmPart, planeYFeature, cornerPointsY);
            }
        }

        /// <summary>
        /// Finds an existing datum plane by feature name, ignoring case. When one is found the
        /// builder edits that feature; otherwise it creates a new one. Either way the plane is
        /// defined by a point and a normal and then renamed to featureName. Returns null, after
        /// logging a warning, when NX rejects the commit or update.
        /// </summary>
        private DatumPlane CreateOrUpdateDatumPlaneByPointAndDirection(Part part, string featureName, Point3d originPoint, Vector3d planeNormal)
        {
            var allDatumPlanes = part.Datums.OfType<DatumPlane>().ToList();
            var datumByName = allDatumPlanes.FirstOrDefault(datumPlane =>
                featureName.Equals(datumPlane.Feature.Name, StringComparison.OrdinalIgnoreCase));
            // A null feature gives a builder for a new plane. A non-null feature gives one that
            // edits the existing plane.
            var datumPlaneBuilder = part.Features.CreateDatumPlaneBuilder(datumByName?.Feature);
            var plane = datumPlaneBuilder.GetPlane(); 
            // Earlier geometry and constraints are cleared so that only the point-and-normal
            // definition set here remains.
            plane.SetGeometry(new NXObject[] { });
            plane.SetUpdateOption(SmartObject.UpdateOption.WithinModeling);
            plane.SetMethod(PlaneTypes.MethodType.Point);
            plane.Origin = originPoint;
            plane.Normal = planeNormal;
            plane.Evaluate();

            datumPlaneBuilder.SetConstraints(new DatumConstraint[] { });

            var point = part.Points.CreatePoint(originPoint);
            datumPlaneBuilder.SetPointAndDirection(point, part.Directions.CreateDirection(point, planeNormal));

            DatumPlane datumPlane = null;
            try
            {
                // Commit creates a new feature and Update rewrites the existing one. The name is
                // set again in both cases so later lookups keep finding it.
                var feature = datumByName == null ? datumPlaneBuilder.CommitFeature() : datumPlaneBuilder.UpdateFeature();
                feature.SetName(featureName);
                datumPlane = (feature as DatumPlaneFeature).DatumPlane;
            }
            catch (NXException ex)
            {
                errorHandlingService.LogWarning($"Could not create or update datum plane {featureName}: {ex.Message}, NX error code - {ex.ErrorCode}");
            }
            finally
            {
                // The builder is destroyed even when the commit throws, so no builder is left open
                // after a failure.
                datumPlaneBuilder.Destroy();
            }
            
            return datumPlane;
        }

        /// <summary>
        /// Refreshes the top and bottom placement planes in the assembly part, both with a +Z
        /// normal.
        /// </summary>
        private void UpdateHelperPlanes(IDesignData boardData, Part assemblyPart)
        {
            CreateOrUpdatePlacementHelperPlane(boardData, assemblyPart, true);
            CreateOrUpdatePlacementHelperPlane(boardData, assemblyPart, false);
        }

        private void CreateOrUpdatePlacementHelperPlane(IDesignData boardData, Part assemblyPart, bool isTop)
        {
            // Each Z limit is converted to an Int32 board coordinate and then to NX units. The top
            // plane uses ZTop and the bottom plane uses ZBottom.
            var zRange = boardData.GetBoardRegionZRange().Convert(val => Extr.ConvertToNXUnits(measurementUnitsService, Convert.ToInt32(val), BoardUnitType.Coord));
            var z = isTop ? zRange.ZTop : zRange.ZBottom;
            var originPoint = new Point3d(0, 0, z);
            var normalCollection = new Vector3d(0, 0, 1);

            var planeName = isTop ? DefaultTopPlacementPlaneName : DefaultBottomPlacementPlaneName;

            var datum = CreateOrUpdateDatumPlaneByPointAndDirection(assemblyPart, planeName, originPoint, normalCollection);
            if (datum != null)
            {
                // Resizing runs only when the plane exists. A failed plane just leaves a warning
                // in the log.
                UpdatePlacementPlaneSize(boardData, assemblyPart, datum, z);
            }
        }

        /// <summary>
        /// Sizes a placement plane to the board's bounding box widened by the helper margin, at the
        /// plane's Z. The corners go left-top, left-bottom, right-bottom, right-top, all at that Z.
        /// </summary>
        private void UpdatePlacementPlaneSize(IDesignData boardData, Part assemblyPart, DatumPlane datum, double z)
        {
            var boardRect = boardGeometryService.GetShapeBoundingBox(boardData.BoardOutline);

            double left = Extr.ConvertToNXUnits(measurementUnitsService, boardRect.Location.X, BoardUnitType.Coord);
            double top = Extr.ConvertToNXUnits(measurementUnitsService, boardRect.Location.Y, BoardUnitType.Coord);
            double right = Extr.ConvertToNXUnits(measurementUnitsService, boardRect.RightBottom.X, BoardUnitType.Coord);
            double bottom = Extr.ConvertToNXUnits(measurementUnitsService, boardRect.RightBottom.Y, BoardUnitType.Coord);

            double xyPlaneOffset = Extr.ConvertToNXUnits(measurementUnitsService, DefaultHelperPlaneOffsetFromBoardAdCoord, BoardUnitType.Coord);

            var cornerPoints = new List<Point3d>
            {
                new Point3d(
                    left-xyPlaneOffset,
                    top-xyPlaneOffset,
                    z),
                new Point3d(
                    left-xyPlaneOffset,
                    bottom + xyPlaneOffset,
                    z),
                new Point3d(
                    right+xyPlaneOffset,
                    bottom + xyPlaneOffset,
                    z),
                new Point3d(
                    right+xyPlaneOffset,
                    top-xyPlaneOffset,
                    z)
            };
            UpdatePlaneSizeByCornerPoints(assemblyPart, datum, cornerPoints);
        }

        /// <summary>
        /// Shared by both kinds of datum plane. NX failures are logged as errors and swallowed, so
        /// an unsized plane never stops the caller.
        /// </summary>
        private void UpdatePlaneSizeByCornerPoints(Part assemblyPart, DatumPlane datum, List<Point3d> cornerPoints)
        {
            ResizePlaneBuilder builder = assemblyPart.Features.CreateResizePlaneBuilder(null);
            builder.Plane.Value = datum;
            // With this off, the plane keeps the corner size set here instead of being resized
            // during later updates.
            builder.ResizeDuringUpdate = false;
            try
            {
                builder.SetCornerPoints(cornerPoints.ToArray());
                builder.Commit();
            }
            catch (NXException ex)
            {
                errorHandlingService.Logger.Error($"Failed to set size for datum plane: {ex}, NX error code - {ex.ErrorCode}");
            }
            finally
            {
                builder.Destroy();
            }
        }

        /// <summary>
        /// Maps each existing hole or cutout feature under its UniqueKey. Features whose key is
        /// empty are skipped, and for duplicate keys the first one found wins. Holes are read
        /// before cutouts, so a cutout that shares a key with a hole is left out.
        /// </summary>
        private Dictionary<string, HoleFeatureInfo> CollectHoleAndCutFeature(Part boardPart)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, false))
            {
                var holesAndCutsDictionary = new Dictionary<string, HoleFeatureInfo>();
                var holeFeatures = boardPart.GetAllBoardHoles();
                foreach (var holeFeature in holeFeatures)
                {
                    HoleFeatureInfo boardHoleInfo = new HoleFeatureInfo
                    {
                        Designator = holeFeature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                        OriginalDesignator = holeFeature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                        UniqueId = holeFeature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                        Feature = holeFeature
                    };

                    // The dictionary only holds keyed features. Objects without a key can later be
                    // reached only through the designator fallback in GetHoleFeature.
                    if (!string.IsNullOrEmpty(boardHoleInfo.UniqueKey) && !holesAndCutsDictionary.ContainsKey(boardHoleInfo.UniqueKey))
                    {
                        holesAndCutsDictionary.Add(boardHoleInfo.UniqueKey, boardHoleInfo);
                        scopedLogger.Debug("Found board hole " + boardHoleInfo.UniqueKey);
                    }
                }

                var boardCutouts = boardPart.GetAllBoardCutouts();
                foreach (var holeFeature in boardCutouts)
                {
                    HoleFeatureInfo boardHoleInfo = new HoleFeatureInfo
                    {
                        Designator = holeFeature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                        OriginalDesignator = holeFeature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                        UniqueId = holeFeature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                        Feature = holeFeature
                    };

                    if (!string.IsNullOrEmpty(boardHoleInfo.UniqueKey) && !holesAndCutsDictionary.ContainsKey(boardHoleInfo.UniqueKey))
                    {
                        holesAndCutsDictionary.Add(boardHoleInfo.UniqueKey, boardHoleInfo);
                        scopedLogger.Debug("Found board hole " + boardHoleInfo.UniqueKey);
                    }
                }

                return holesAndCutsDictionary;
            }
        }

        /// <summary>
        /// Works in two passes over BoardHole and BoardCutout changes. First every Notify change
        /// rewrites attributes on the matching feature. Then the changes are grouped by type,
        /// designator and unique id and handled in order: Add queues the object, Delete removes the
        /// feature, and Move or ShapeChanged removes it and queues the current object. Returns the
        /// queue for the caller to create.
        /// </summary>
        private List<BoardObject> ApplyBoardHolesAndCutsChanges(IDesignData boardData, IList<DesignChangeItemsViewModel> changes, Part boardPart, Dictionary<string, HoleFeatureInfo> holeAndCutFeatures)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, false))
            {
                var boardObjectsToAdd = new List<BoardObject>();
                try
                {
                    var boardHolesChanges = changes
                        .SelectMany(vm => vm.Changes.Where(x =>
                            x.ObjectType == DataChangeObjectType.BoardHole ||
                            x.ObjectType == DataChangeObjectType.BoardCutout));

                    // Grouping keeps the changes for one object together. Any other change type in
                    // a group throws.
                    var combinedChanges = boardHolesChanges
                        .GroupBy(t => new { t.ObjectType, t.ObjectDesignator, t.UniqueID })
                        .Select(g => new
                        {
                            g.Key,
                            Changes = g.ToList()
                        });

                    //Apply all change property before move holes
                    var propertiesHoleAndCutChange = boardHolesChanges.Where(c => c.ChangeType == DataChangeType.Notify);
                    foreach (var propertyChange in propertiesHoleAndCutChange)
                    {
                        // The current board object comes from the design data, and the existing
                        // feature from the dictionary. Both must exist before attributes are
                        // changed.
                        var boardObject = boardData.GetBoardObjectByDesignator(propertyChange.ObjectDesignator, propertyChange.UniqueID);
                        var holeFeature = GetHoleFeature(holeAndCutFeatures, propertyChange.ObjectDesignator, propertyChange.UniqueID);
                        if (boardObject != null && holeFeature != null)
                        {
                            scopedLogger.Debug("Changing properties for " + boardObject.Designator);
                            ExecutePropertyChanging(boardPart, holeFeature, boardObject as BoardCutAbstruct);
                        }
                    }

                    foreach (var change in combinedChanges)
                    {
                        foreach (var childChange in change.Changes)
                        {
                            switch (childChange.ChangeType)
                            {
                                case DataChangeType.Add:
                                    // The object carried by the change is queued as it is. The
                                    // design data is not consulted for adds.
                                    boardObjectsToAdd.Add(childChange.BoardObject);
                                    break;
                                case DataChangeType.Delete:
                                    scopedLogger.Debug("Removing object " + childChange.ObjectDesignator);
                                    // Removes the feature and its dictionary entry. A delete for
                                    // an unknown object does nothing.
                                    ExecuteFeatureRemoving(boardPart, holeAndCutFeatures, childChange.ObjectDesignator, childChange.UniqueID);
                                    break;
                                // A move and a shape change both delete the old feature and queue the
                                // current board object for recreation (once, when an object has both).
                                case DataChangeType.Move:
                                case DataChangeType.ShapeChanged:
                                    var boardObject = boardData.GetBoardObjectByDesignator(childChange.ObjectDesignator, childChange.UniqueID);
                                    if (boardObject != null && !boardObjectsToAdd.Contains(boardObject))
                                    {
                                        scopedLogger.Debug("Changing shape for object " + childChange.ObjectDesignator);
                                        ExecuteFeatureRemoving(boardPart, holeAndCutFeatures, childChange.ObjectDesignator, childChange.UniqueID);
                                        boardObjectsToAdd.Add(boardObject);
                                    }
                                    break;
                                // Property changes were already applied in the first pass.
                                case DataChangeType.Notify:
                                    break;
                                // Any change type not handled above throws and aborts the whole
                                // apply.
                                default:
                                    throw new Exception();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return boardObjectsToAdd;
            }
        }

        /// <summary>
        /// Handles BoardArea changes in a fixed order: deletes first, then property changes, then
        /// adds. Areas are matched to existing keepout features by designator only. Returns an
        /// empty list at once when there are no area changes.
        /// </summary>
        private List<BoardObject> ApplyKeepoutChanges(Part asmPart, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, Part brdPart)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, false))
            {
                List<BoardObject> boardObjectsToAdd = new List<BoardObject>();
                var areaDesignChanges = changes
                    .SelectMany(vm => vm.Changes.Where(x => x.ObjectType == DataChangeObjectType.BoardArea));
                if (!areaDesignChanges.Any())
                {
                    return boardObjectsToAdd;
                }
                try
                {
                    // The map goes from each board area to its keepout extrude. Entries are
                    // removed as their features are deleted, so a later property change for the
                    // same designator finds nothing.
                    var boardAreasToKeepoutFeatures = asmPart
                        .FindBoardPart()
                        .GetAllBoardAreas();

                    foreach (var change in areaDesignChanges.Where(c => c.ChangeType == DataChangeType.Delete))
                    {
                        var changedKeepout = boardAreasToKeepoutFeatures.Keys.FirstOrDefault(c => c.Designator == change.ObjectDesignator);
                        if (changedKeepout != null)
                        {
                            scopedLogger.Debug("Removing board area " + changedKeepout.Designator);
                            FeatureUtils.DeleteFeature(boardAreasToKeepoutFeatures[changedKeepout], out _);
                            boardAreasToKeepoutFeatures.Remove(changedKeepout);
                        }
                    }

                    foreach (var change in areaDesignChanges.Where(c => c.ChangeType == DataChangeType.Notify))
                    {
                        var changedKeepout = boardAreasToKeepoutFeatures.Keys.FirstOrDefault(c => c.Designator == change.ObjectDesignator);
                        if (changedKeepout != null)
                        {
                            scopedLogger.Debug("Setting properties for board area " + changedKeepout.Designator);
                            var newKeepout = (BoardArea)change.NewObject;
                            // Properties come from the change's new object, which must be a
                            // BoardArea or the cast throws.
                            boardAreasToKeepoutFeatures[changedKeepout].SetKeepoutProperties(newKeepout);
                        }
                    }

                    foreach (var change in areaDesignChanges.Where(c => c.ChangeType == DataChangeType.Add))
                    {
                        // Unlike holes, new areas are taken from NewObject, not from BoardObject.
                        boardObjectsToAdd.Add((BoardObject)change.NewObject);
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return boardObjectsToAdd;
            }
        }

        #region Holes properties

        /// <summary>
        /// Looks up by unique id first and falls back to the designator when the id is empty or not
        /// found. Returns null when both fail.
        /// </summary>
        private HoleFeatureInfo GetHoleFeature(Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, string designator, string uniqueId)
        {
            HoleFeatureInfo featureInfo;

            if (string.IsNullOrEmpty(uniqueId) || !holeAndCutFeatures.TryGetValue(uniqueId, out featureInfo))
            {
                holeAndCutFeatures.TryGetValue(designator, out featureInfo);
            }

            return featureInfo;
        }

        /// <summary>
        /// For a body feature paired with a BoardHole, it rewrites all hole attributes and, when a
        /// counter type is set, the counterbore or countersink dimensions. Otherwise, when the
        /// feature is an extrude, only the unique id, designator and original designator are
        /// refreshed.
        /// </summary>
        private void ExecutePropertyChanging(Part boardPart, HoleFeatureInfo featureInfo, BoardCutAbstruct newObject)
        {
            var bodyFeature = featureInfo.Feature as BodyFeature;
            if (bodyFeature != null && newObject is BoardHole boardHole)
            {
                bodyFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, boardHole.Designator);
                bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, boardHole.OriginalDesignator);
                bodyFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, boardHole.UniqueID);
                bodyFeature.SetIsPlated(boardHole.IsPlated);
                bodyFeature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, boardHole.AssociatedComponentDesignator);

                // Plain holes have no counter dimensions to update, so nothing else is done for
                // them.
                if (boardHole.CounterType == CounterType.None)
                {
                    return;
                }

                ExecuteCountersinkCounterborePropertyChanging(boardPart, bodyFeature, boardHole);
                return;
            }

            var extrude = featureInfo.Feature as Features.Extrude;
            if (extrude != null)
            {
                extrude.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, newObject.UniqueID);
                extrude.SetParameter(ParamsStorage.FeatureParameterDesignator, newObject.Designator);
                extrude.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, newObject.OriginalDesignator);
            }
        }

        /// <summary>
        /// Edits the hole package behind the feature. A counterbore gets its diameter and depth,
        /// and a countersink gets its diameter and angle. When no package is found it logs an error
        /// and changes nothing. The builder is destroyed even if the commit throws.
        /// </summary>
        private void ExecuteCountersinkCounterborePropertyChanging(Part boardPart, BodyFeature holeFeature, BoardHole boardHole)
        {
            var holePackage = boardPart.GetHolePackage(holeFeature);
            if (holePackage == null)
            {
                errorHandlingService.LogError($"Cannot update properties for '{holeFeature.GetFeatureName()}'");
                return;
            }

            var holePackageBuilder = boardPart.Features.CreateHolePackageBuilder(holePackage);

            var holeCounterSize = measurementUnitsService.ConvertToNXUnits(boardHole.CounterSize, BoardUnitType.Coord);
            try
            {
                if(boardHole.HasCounterbore)
                {
                    holePackageBuilder.GeneralCounterboreDiameter.Value = holeCounterSize;
                    holePackageBuilder.GeneralCounterboreDepth.Value = measurementUnitsService.ConvertToNXUnits(boardHole.CounterDepth, BoardUnitType.Coord);
                }
                else
                {
                    holePackageBuilder.GeneralCountersinkDiameter.Value = holeCounterSize;
                    // The angle is written as given, with no unit conversion. Only lengths go
                    // through the measurement service.
                    holePackageBuilder.GeneralCountersinkAngle.Value = boardHole.CounterAngle;
                }
                holePackageBuilder.CommitFeature();
            }
            finally
            {
                holePackageBuilder.Destroy();
            }
        }

        /// <summary>
        /// Removes the feature that matches the designator or unique id, then removes its
        /// dictionary entry, trying the unique id before the designator. It returns without
        /// touching the dictionary when no feature is found or when the feature type is empty.
        /// </summary>
        private void ExecuteFeatureRemoving(Part boardPart, Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, string designator, string uniqueId)
        {

            var featureInfo = GetHoleFeature(holeAndCutFeatures, designator, uniqueId);
            if (featureInfo == null || featureInfo.Feature == null)
            {
                return;
            }
            // The current hole list is read again so that only features still in the board part
            // are deleted.
            var holesFeatures = boardPart.GetAllBoardHoles();
            
            var bodyFeature = featureInfo.Feature as BodyFeature;
            var featureType = bodyFeature.FeatureType;
            if (string.IsNullOrEmpty(featureType))
            {
                return;
            }

            // Hole-package features go through DeleteHoleFeature, which may delete just one point
            // of a shared sketch. Extrudes are deleted directly, but only when they are still
            // listed as board cutouts or holes.
            if (featureType.IsHoleFeatureType() && holesFeatures.Contains(bodyFeature))
            {
                DeleteHoleFeature(boardPart, bodyFeature);
            }
            else
            {
                var extrude = featureInfo.Feature as Features.Extrude;
                if (extrude != null)
                {
                    var cutsFeatures = boardPart.GetAllBoardCutouts();
                    if (cutsFeatures.Contains(extrude) || holesFeatures.Contains(extrude))
                    {
                        FeatureUtils.DeleteFeature(extrude, out _);
                    }
                }
            }

            if (!string.IsNullOrEmpty(uniqueId) && holeAndCutFeatures.ContainsKey(uniqueId))
            {
                holeAndCutFeatures.Remove(uniqueId);
            }
            else if (holeAndCutFeatures.ContainsKey(designator))
            {
                holeAndCutFeatures.Remove(designator);
            }
        }
        #endregion

        /// <summary>
        /// Creates the board component and its outline extrude. In TeamCenter mode the component is
        /// added from the project folder under the project-based name. Otherwise a new .prt is
        /// created next to the assembly under the assembly-based name. Returns the new work part,
        /// or null when the component, the work part or the extrude cannot be made.
        /// </summary>
        private Part CreateNewBoardOutline(ProjectData project, IDesignData boardData, Part assembly, ModelAttributesMapping attributesMapping)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, true))
            {
                if (ImportExportSettings.IsTeamCenterMode)
                {
                    scopedLogger.Debug("Creating outline part in TeamCenter");
                    TeamCenterFileExtensions.SetDefaultFolder(project.LocalFolder);
                    var boardComponentName = GetBoardComponentName(project);
                    var component = assembly.AddNewComponent(project.LocalFolder, boardComponentName, attributesMapping, ModelType.BoardPart);
                    if (component == null)
                    {
                        errorHandlingService.LogError(LocalizedStrings.MessageCannotAddBoardPartToAssembly);
                        return null;
                    }

                    try
                    {
                        // If the load of the new component as work component fails, the prototype
                        // part is made the work part instead, so geometry still lands in the board
                        // part.
                        NXSession.Parts.SetWorkComponent(component, out var partLoadStatus);
                        partLoadStatus.Dispose();
                    }
                    catch (NXException ex)
                    {
                        MechatronicAddIn.ErrorHandlingService.Logger.Error("Failed to set work component due to " + ex.Message, ex);
                        NXSession.Parts.SetWork(component.Prototype as BasePart);
                    }


                    // The coordinate system is hidden on both the new work part and its component.
                    Session.GetSession().Parts.Work.HideCoordinateSystem();
                    component.HideCoordinateSystem();
                }
                else
                {
                    scopedLogger.Debug("Creating outline part in local file system");
                    var boardComponentName = GetBoardComponentName(assembly);
                    if (string.IsNullOrEmpty(boardComponentName))
                    {
                        errorHandlingService.LogError(LocalizedStrings.MessageCannotCreateBoardPart);
                        return null;
                    }
                    var currentFolder = Path.GetDirectoryName(assembly.FullPath);
                    scopedLogger.Debug("Board component name: " + boardComponentName + ", Folder: " + currentFolder + ", AssemblyName: " + assembly.Name + ", Assembly Fulle path: " + assembly.FullPath);
                    // For example, an assembly at folder\PWR.prt gives folder\PWR_BOARD.prt.
                    var boardPath = Path.Combine(currentFolder, boardComponentName + ".prt");
                    scopedLogger.Debug("Board path to use " + boardPath);
                    if (this.AssemblyManager.CreateNewComponent(assembly, boardPath) == null)
                    {
                        errorHandlingService.LogError(LocalizedStrings.MessageCannotCreateBoardPart);
                        return null;
                    }
                }

                // Geometry is built in whatever part is now the work part, which component
                // creation is expected to have made the new board.
                var boardPart = NXSession.Parts.Work;

                if (boardPart == null)
                {
                    errorHandlingService.LogError(LocalizedStrings.MessageNoWorkingPartForBoard);

                    return null;
                }

                try
                {
                    scopedLogger.Debug("Creating outline geometry");
                    // With copper collaboration on, solder and paste layers are modelled
                    // separately, so the core starts above the bottom layers and is thinner by all
                    // four. For example, thickness 1600 with top solder 20, top paste 10, bottom
                    // solder 20 and bottom paste 10 gives zOffset 30 and core 1540, extruded from
                    // 30 to 1570 before unit conversion.
                    int zOffset = 0;
                    int actualBoardThickness = boardData.BoardThickness;   
                    bool boardContainsSolder = true;
                    if (Settings.Default.EnableCopperCollaboration)
                    {
                        scopedLogger.Trace("Copper collaboration is enabled, exclude solder and copper thicknesses.");
                        CopperLayerUtils.GetCollaborationLayersThickness(
                            boardData.CopperLayers,
                            out int topSolderThickness,
                            out int topPasteThickness,
                            out int bottomSolderThickness,
                            out int bottomPasteThickness);

                        zOffset = bottomSolderThickness + bottomPasteThickness;
                        actualBoardThickness = boardData.BoardThickness - topSolderThickness - topPasteThickness - bottomSolderThickness - bottomPasteThickness;
                        boardContainsSolder = false;
                    }

                    // A temporary XY plane at the origin hosts the outline sketch. It is destroyed
                    // once the sketch has been committed.
                    var planeOnXY = boardPart.Planes.CreatePlane(new Point3d(0, 0, 0), new Vector3d(0, 0, 1),
                        SmartObject.UpdateOption.WithinModeling);

                    var outlineSketchBuilder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
                    outlineSketchBuilder.PlaneReference = planeOnXY;
                    var outlineSketch = (Sketch)outlineSketchBuilder.Commit();
                    outlineSketch.Activate(Sketch.ViewReorient.False);
                    outlineSketchBuilder.Destroy();
                    planeOnXY.DestroyPlane();

                    scopedLogger.Debug("Creating outline sketch");
                    // The converter draws the outline into the active sketch. It is deactivated
                    // with a model update before being extruded.
                    shapeConverter.CreateSketchFromShape(boardData.BoardOutline, ref outlineSketch);

                    outlineSketch.Update();

                    outlineSketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.Model);

                    scopedLogger.Debug("Creating outline extrude");
                    // The extrude creates a new body from zOffset to zOffset plus core thickness,
                    // both converted to NX units.
                    var outlineExtrude = FeatureUtils.CreateExtrude(outlineSketch, new Tuple<double, double>(
                            Extr.ConvertToNXUnits(measurementUnitsService,zOffset, BoardUnitType.Coord), Extr.ConvertToNXUnits(measurementUnitsService,zOffset, BoardUnitType.Coord) +
                            Extr.ConvertToNXUnits(measurementUnitsService,actualBoardThickness, BoardUnitType.Coord)),
                        BooleanOperation.BooleanType.Create,
                        new Body[1]);
                    if (outlineExtrude == null)
                    {
                        errorHandlingService.LogError(LocalizedStrings.MessageCantCreateBoardOutlineExtrudeFeature);
                        return null;
                    }
                    outlineExtrude.SetName("BoardOutline");
                    var typeString = EnumConverter.EnumToString(BoardFeatureType.BoardOutline);
                    outlineExtrude.SetParameter(ParamsStorage.FeatureParameterType, typeString);
                    // Records whether the body includes solder thickness, as invariant "True" or
                    // "False". Thickness edits write the same flag.
                    outlineExtrude.SetParameter(ParamsStorage.BoardContainsSolderThickness, boardContainsSolder.ToString(CultureInfo.InvariantCulture));
                    outlineExtrude.SetFeatureColor("MelnotroBoard", boardData.BoardCoreColor ?? boardData.BoardColor);

                    // Hides the sketch's body once the extrude exists.
                    outlineSketch.Feature.HideBody();
                }
                catch
                {
                    // Any failure while building geometry is logged, and the work part is still
                    // returned, possibly without an outline.
                    errorHandlingService.LogError(LocalizedStrings.CannotCreateBoardBody);
                }

                return boardPart;
            }
        }

        /// <summary>
        /// Counts changes of every object type except Variant, BoardInfo, ProjectParameters and
        /// Board, and adds one more when any Keepout change exists. For example, three hole changes
        /// plus two keepout changes give 6.
        /// </summary>
        private int GetBoardChangesCount(IList<DesignChangeItemsViewModel> changes)
        {
            int boardChangesCount = 0;
            bool keepoutChanged = false;
            foreach (DesignChangeItemsViewModel changeItemsViewModel in changes)
            {
                var boardChanges = changeItemsViewModel.Changes.Where(x => x.ObjectType != DataChangeObjectType.Variant && 
                    x.ObjectType != DataChangeObjectType.BoardInfo && 
                    x.ObjectType != DataChangeObjectType.ProjectParameters &&
                    !(x.ObjectType == DataChangeObjectType.Board)).ToList();
                int changesCount = boardChanges.Count();
                boardChangesCount += changesCount;
                if (changeItemsViewModel.Changes.Any(x => x.ObjectType == DataChangeObjectType.Keepout))
                {
                    keepoutChanged = true;
                }
            }
            if(keepoutChanged)
            {
                boardChangesCount += 1;  // this will be executed once, so we must add one more progress point
            }
            return boardChangesCount;
        }

        #region Holes and cutouts creation and attributes setting

        /// <summary>
        /// The numeric value of each member is passed to the host's hole-type setter, so the member
        /// order must match the host's numbering.
        /// </summary>
        private enum TypesOfHole
        {
            Simple,
            Counterbored,
            Countersink,
            Tapered,
            ThreadedHole,
            HoleSeries
        }

        /// <summary>
        /// Sets the hole type through reflection, trying the setter of one property name and then
        /// the other. Logs an error and leaves the builder unchanged when neither setter exists.
        /// </summary>
        private void SetHoleType(HolePackageBuilder holePackageBuilder, TypesOfHole type)
        {
            var holeTypeProperty = typeof(HolePackageBuilder).GetMethod("set_HoleType");
            if (holeTypeProperty != null)
            {
                holeTypeProperty.Invoke(holePackageBuilder, new object[] { (int)type });
                return;
            }
            
            holeTypeProperty = typeof(HolePackageBuilder).GetMethod("set_TypeOfHole");
            if (holeTypeProperty != null)
            {
                holeTypeProperty.Invoke(holePackageBuilder, new object[] { (int)type });
                return;
            }

            errorHandlingService.Logger.Error("Cannot find set_HoleType() or set_TypeOfHole() function");
        }
        /// <summary>
        /// Writes 0 into whichever hole-size setter exists, looked up the same way as the hole
        /// type.
        /// </summary>
        private void SetCustomHoleSize(HolePackageBuilder holePackageBuilder)
        {
            var holeSizeProperty = typeof(HolePackageBuilder).GetMethod("set_HoleSize");
            if (holeSizeProperty != null)
            {
                holeSizeProperty.Invoke(holePackageBuilder, new object[] { 0 });
                return;
            }

            holeSizeProperty = typeof(HolePackageBuilder).GetMethod("set_SizeOfHole");
            if (holeSizeProperty != null)
            {
                holeSizeProperty.Invoke(holePackageBuilder, new object[] { 0 });
                return;
            }

            errorHandlingService.Logger.Error("Cannot find set_HoleSize() or set_SizeOfHole() function");
        }

        /// <summary>
        /// Copper processing is handed to a fresh workshop, built with the current services, the
        /// change list and the same single-component test used in ApplyBoardChanges.
        /// </summary>
        private void UpdateCopperLayers(Part asmPart, Part boardPart, ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, bool updateVias, ModelAttributesMapping attributesMapping, UiProgressData progressData)
        {
            bool isInSingleComponentMode = documentService.ActiveProjectContext?.ProjectAssemblyId != documentService.ActiveProjectContext?.RootAssemblyId;
            var copperLayersWorkshop = new CopperLayersWorkshop(project, changes, measurementUnitsService, boardGeometryService, transformService, progressData, NXSession, errorHandlingService, measurementUnitsService, hostingService, documentService, isInSingleComponentMode);

            copperLayersWorkshop.ProcessCopperLayers(asmPart, boardPart, boardData, updateVias, errorHandlingService, attributesMapping);
        }

        /// <summary>
        /// The board body is found in the board part by the outline extrude's journal identifier.
        /// Plain holes are created first, then counterbored and countersunk ones.
        /// </summary>
        public void CreateBoardCircularHoles(IEnumerable<BoardHole> boardHoles, NXObject boardFeature, Part boardPart)
        {
            var boardExtrude = boardFeature as Features.Extrude;
            var boardBody = boardPart.Bodies.FindObject(boardExtrude.JournalIdentifier);

            CreateSimpleCircularHoles(boardHoles, boardPart, boardBody, boardExtrude);

            CreateCounterboresAndCountersinks(boardHoles, boardPart, boardBody, boardExtrude);
        }

        /// <summary>
        /// Builds one sketch and one hole package per counterbored or countersunk hole, subtracting
        /// from the board body. After each commit, the newest unnamed feature of the matching type
        /// must lie at the hole's location. It is then named and tagged. A mismatch or an NX
        /// failure is logged and the loop moves on to the next hole.
        /// </summary>
        private void CreateCounterboresAndCountersinks(IEnumerable<BoardHole> boardHoles, Part boardPart, Body boardBody, Features.Extrude boardExtrude)
        {
            var coutnerHoles = boardHoles.Where(x => x.CounterType != CounterType.None).ToList();
            if (!coutnerHoles.Any())
            {
                return;
            }

            var topFace = FaceRecognition.GetFaceDirection(boardExtrude, FeatureFaceType.Top);
            var bottomFace = FaceRecognition.GetFaceDirection(boardExtrude, FeatureFaceType.Bottom);

            foreach (var hole in coutnerHoles)
            {
                // Counterbore and Countersink sketch on the bottom face's Z with a -Z normal. Any
                // other counter type uses the top face's Z with a +Z normal.
                var onTop = hole.CounterType == CounterType.Counterbore || hole.CounterType == CounterType.Countersink;
                var faceDirection = onTop ? bottomFace : topFace;
                var zOffset = faceDirection.Item2.Origin.Z;

                var holeOwner = new Point3d(0, 0, zOffset);
                var normal = new Vector3d(0, 0, onTop ? -1 : 1);
                var plane = boardPart.Planes.CreatePlane(holeOwner, normal, SmartObject.UpdateOption.WithinModeling);
                var builder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
                builder.PlaneReference = plane;
                var sketchPoint = boardPart.Points.CreatePoint(holeOwner);
                builder.SketchOrigin = sketchPoint;
                var sketch = (Sketch)builder.Commit();
                sketch.Activate(Sketch.ViewReorient.False);
                builder.Destroy();
                plane.DestroyPlane();

                // The board point is transformed into the sketch's coordinates and added as the
                // single point the hole is positioned on.
                var holeTransformed = transformService.ConvertBoardPointToPoint3d(hole.Location, sketch);
                var point = boardPart.Points.CreatePoint(holeTransformed);
                sketch.AddGeometry(point);

                sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.SketchOnly);

                var holeDiameter = measurementUnitsService.ConvertToNXUnits(hole.Diameter, BoardUnitType.Coord);
                string holeTypeString = hole.HasCounterbore ? "counterbore" : "countersink";
                var holeBuilder = boardPart.Features.CreateHolePackageBuilder(null);
                try
                {
                    // Subtracting from the board body, with no start extension and no fixed
                    // projection vector, cuts the hole into the board itself.
                    holeBuilder.BooleanOperation.Type = BooleanOperation.BooleanType.Subtract;
                    holeBuilder.BooleanOperation.SetTargetBodies(new Body[] { boardBody });
                    holeBuilder.StartExtensionEnabled = false;
                    holeBuilder.ProjectionDirection.ProjectVector = null;

                    // Coincident tolerance is used for the hole and for point distance and
                    // chaining, and curves and points are both allowed as positions.
                    holeBuilder.Tolerance = Precision.NXCoincidentTolerance;
                    holeBuilder.HolePosition.DistanceTolerance = Precision.NXCoincidentTolerance;
                    holeBuilder.HolePosition.ChainingTolerance = Precision.NXCoincidentTolerance;
                    holeBuilder.HolePosition.SetAllowedEntityTypes(Section.AllowTypes.CurvesAndPoints);
                    holeBuilder.HolePosition.AllowSelfIntersection(true);

                    var counterSize = measurementUnitsService.ConvertToNXUnits(hole.CounterSize, BoardUnitType.Coord);
                    if (hole.HasCounterbore)
                    {
                        SetHoleType(holeBuilder,TypesOfHole.Counterbored);
                        var counterDepth = measurementUnitsService.ConvertToNXUnits(hole.CounterDepth, BoardUnitType.Coord);
                        holeBuilder.CounterboreDepthLimitOption = HolePackageBuilder.CounterBoreDepthLimitOptions.TipLocation;
                        holeBuilder.GeneralCounterboreDiameter.Value = counterSize;
                        holeBuilder.GeneralCounterboreDepth.Value = counterDepth;
                        holeBuilder.GeneralCounterboreHoleDiameter.Value = holeDiameter;
                    }
                    else
                    {
                        SetHoleType(holeBuilder, TypesOfHole.Countersink);
                        double countersinkAngle = hole.CounterAngle;
                        holeBuilder.GeneralCountersinkDiameter.Value = counterSize;
                        holeBuilder.GeneralCountersinkAngle.Value = countersinkAngle;
                        holeBuilder.GeneralCountersinkHoleDiameter.Value = holeDiameter;
                    }

                    // The hole size is set to 0 after the type, and the diameters are given
                    // explicitly through the General* values.
                    SetCustomHoleSize(holeBuilder);

                    // UntilNext lets the hole run through the board to the next face instead of to
                    // a fixed depth.
                    holeBuilder.HoleDepthLimitOption = HolePackageBuilder.HoleDepthLimitOptions.UntilNext;
                    holeBuilder.GeneralSimpleHoleDiameter.Value = holeDiameter;

                    //Set hole position on sketch on its center
                    var arrayOfSketchFeatures = new Features.Feature[] { sketch.Feature };
                    // Every point of the sketch feature is used as a hole position. There is only
                    // one here.
                    var allPointsOnSketch = boardPart.ScRuleFactory.CreateRuleFeaturePoints(arrayOfSketchFeatures);
                    var holePoint = new Point3d(0, 0, 0);

                    holeBuilder.HolePosition.AddToSection(new SelectionIntentRule[] { allPointsOnSketch }, null, null, null, holePoint,
                                                          Section.Mode.Create, false);

                    holeBuilder.ProjectionDirection.ProjectDirectionMethod = ProjectionOptions.DirectionType.AlongVector;

                    holeBuilder.ParentFeatureInternal = true;
                    var holeFeature = holeBuilder.CommitFeature();

                    var holeType = hole.HasCounterbore ?
                                                     FeatureExtension.CounterboreHoleFeatureType :
                                                     FeatureExtension.CountersinkHoleFeatureType;
                    // The matching feature is the last unnamed feature of the counterbore or
                    // countersink type. The check below confirms it is this hole by comparing
                    // locations within the linear tolerance.
                    var bodyFeatureForBoardHole = boardPart.Features.GetFeatures().Where(f => string.IsNullOrEmpty(f.Name) && 
                        f.FeatureType.Equals(holeType, StringComparison.OrdinalIgnoreCase)).LastOrDefault();
                    if (holeFeature == null || bodyFeatureForBoardHole == null ||
                        !MathUtilities.AreClose(transformService.ConvertPoint3dToBoardPoint(bodyFeatureForBoardHole.Location, null),
                             hole.Location, Precision.ADLinearTolerance))
                    {
                        errorHandlingService.LogError($"Failed to create of find {holeTypeString} hole feature '{hole.Designator}'");
                        // Inside the try, continue still runs the finally block, so the builder is
                        // destroyed before the next hole.
                        continue;
                    }
                    //After subtract featured I initialy need to update names for both features:
                    //Counter sink/coutner bore hole
                    (holeFeature as  BodyFeature).SetName(boardPart.GetVerifiedFeatureName(hole.Designator));
                    //Informational features regading counter bore/counter sink hole features
                    SetNameAndAttributesForBodyFeature(boardPart, bodyFeatureForBoardHole as BodyFeature, hole);

                }
                catch (NXException ex)
                {
                    errorHandlingService.LogError(string.Format($"Cannot create {holeTypeString} hole '{hole.Designator}': {ex.Message}"), ex);
                    continue;
                }
                finally
                {
                    holeBuilder.Destroy();
                }
            }
        }

        /// <summary>
        /// Groups plain holes by diameter and makes one sketch and one hole package per group at
        /// the top face's Z. For example, diameters 300, 300 and 500 give two sketches and two hole
        /// features. Afterwards every simple-hole feature in the part is matched to these holes by
        /// location for naming.
        /// </summary>
        private void CreateSimpleCircularHoles(IEnumerable<BoardHole> boardHoles, Part boardPart, Body boardBody, Features.Extrude boardExtrude)
        {
            var holes = boardHoles.Where(h => h.CounterType == CounterType.None).ToList();

            // Holes with the same diameter share one sketch and one hole package.
            var uniques180 = from h in holes
                             group h by h.Diameter into g
                             select new { Diameter = g.Key, Holes = g.ToList() };

            if (!uniques180.Any())
            {
                return;
            }

            // Read once. Every group's sketch plane sits at this face's Z with a +Z normal.
            var topFace = FaceRecognition.GetFaceDirection(boardExtrude, FeatureFaceType.Top);

            foreach (var diameterGroup in uniques180)
            {
                var zOffset = topFace.Item2.Origin.Z;
                var plane = boardPart.Planes.CreatePlane(new Point3d(0, 0, zOffset), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
                var builder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
                builder.PlaneReference = plane;
                var sketch = (Sketch)builder.Commit();
                sketch.Activate(Sketch.ViewReorient.False);
                builder.Destroy();
                plane.DestroyPlane();

                foreach (var hole in diameterGroup.Holes)
                {
                    var holeTransformed = transformService.ConvertBoardPointToPoint3d(hole.Location, sketch);
                    var point = boardPart.Points.CreatePoint(holeTransformed);
                    sketch.AddGeometry(point);
                }

                sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.SketchOnly);

                // The group's diameter, converted from board units, is set as the simple hole
                // diameter.
                var holeDiameter = measurementUnitsService.ConvertToNXUnits(diameterGroup.Diameter, BoardUnitType.Coord);
                var holeBuilder = boardPart.Features.CreateHolePackageBuilder(null);

                holeBuilder.BooleanOperation.Type = BooleanOperation.BooleanType.Subtract;
                holeBuilder.BooleanOperation.SetTargetBodies(new Body[] { boardBody });
                holeBuilder.StartExtensionEnabled = false;
                holeBuilder.ProjectionDirection.ProjectVector = null;

                holeBuilder.Tolerance = Precision.NXCoincidentTolerance;
                holeBuilder.HolePosition.DistanceTolerance = Precision.NXCoincidentTolerance;
                holeBuilder.HolePosition.ChainingTolerance = Precision.NXCoincidentTolerance;
                holeBuilder.HolePosition.SetAllowedEntityTypes(Section.AllowTypes.CurvesAndPoints);
                holeBuilder.HolePosition.AllowSelfIntersection(true);

                SetHoleType(holeBuilder, TypesOfHole.Simple);
                SetCustomHoleSize(holeBuilder);

                holeBuilder.HoleDepthLimitOption = HolePackageBuilder.HoleDepthLimitOptions.UntilNext;
                holeBuilder.GeneralSimpleHoleDiameter.Value = holeDiameter;

                //Set hole position on sketch on its center
                var arrayOfSketchFeatures = new Features.Feature[] { sketch.Feature };
                var allHolesOnSketch = boardPart.ScRuleFactory.CreateRuleFeaturePoints(arrayOfSketchFeatures);
                var holePoint = new Point3d(0, 0, 0);

                holeBuilder.HolePosition.AddToSection(new SelectionIntentRule[] { allHolesOnSketch }, null, null, null, holePoint,
                    Section.Mode.Create, false);

                holeBuilder.ProjectionDirection.ProjectDirectionMethod = ProjectionOptions.DirectionType.AlongVector;

                holeBuilder.ParentFeatureInternal = true;

                try
                {
                    // If the subtract fails, the fallback builds a shallow stand-alone hole body
                    // along the top face normal at a minimal depth and suppresses it at once. The
                    // feature then exists for the attribute pass but does not cut the board.
                    holeBuilder.CommitFeature();
                }
                catch
                {
                    holeBuilder.BooleanOperation.Type = BooleanOperation.BooleanType.Create;
                    holeBuilder.ProjectionDirection.ProjectVector = topFace.Item2;
                    holeBuilder.ProjectionDirection.ProjectDirectionMethod = ProjectionOptions.DirectionType.AlongFaceNormal;
                    holeBuilder.HoleDepthLimitOption = HolePackageBuilder.HoleDepthLimitOptions.Value;
                    holeBuilder.GeneralSimpleHoleDepth.Value = Precision.NXGeometricValue;

                    holeBuilder.CommitFeature().Suppress();
                }
                finally
                {
                    holeBuilder.Destroy();
                }
            }

            // All simple-hole features in the part are included, not only the new ones, so
            // existing holes at matching locations are re-tagged as well.
            var allSimpleHoleFeatures = boardPart.Features.GetFeatures().Where(h => h.FeatureType.Equals(FeatureExtension.SimpleHoleFeatureType, StringComparison.OrdinalIgnoreCase));
            var featuresOnly = allSimpleHoleFeatures.OfType<BodyFeature>();
            SetAttributesBoardCircularHoles(holes, featuresOnly, boardPart);
        }

        /// <summary>
        /// Pairs every hole feature with every board hole, because both key selectors return the
        /// same point, and keeps the pairs whose feature location is within the linear tolerance of
        /// the hole. Each kept pair receives the hole's name and attributes. If two holes share a
        /// location, the later one's attributes are written last.
        /// </summary>
        public void SetAttributesBoardCircularHoles(IEnumerable<BoardHole> boardHoles, IEnumerable<BodyFeature> holeFeatures, Part boardPart)
        {
            var emptyPoint = new BoardPoint();
            string holeType = EnumConverter.EnumToString(BoardObjectType.Hole);
            foreach (var hole in holeFeatures
                .Join(
                    boardHoles,
                    sh => emptyPoint, // innerElement
                    bh => emptyPoint, // outerElement
                                      // method to create a new element from two matching elements
                    (holeFeature, boardHole) => new { boardHole, holeFeature })
                .Where(hole =>
                {
                    var featureCenter = transformService.ConvertPoint3dToBoardPoint(hole.holeFeature.Location);
                    return MathUtilities.AreClose(featureCenter, hole.boardHole.Location, Precision.ADLinearTolerance);
                }))
            {
                SetNameAndAttributesForBodyFeature(boardPart, hole.holeFeature, hole.boardHole);
            }
        }

        /// <summary>
        /// Cuts a hole or cutout of any outline shape. The shape is sketched at Z = 0, taken as
        /// given with a zero offset, and extruded with Subtract up to the Z of the top face's
        /// direction origin. Returns the tagged feature, or null with a warning when the extrude
        /// cannot be made.
        /// </summary>
        public NXObject CreateBoardFreeHole(BoardHole hole,
            NXObject boardFeature, Face topFace, Face bottomFace)
        {
            var boardPart = boardFeature.OwningPart as Part;
            var boardExtrude = boardFeature as Features.Extrude;
            var boardBody = boardPart.Bodies.FindObject(boardExtrude.JournalIdentifier);

            var planeOnXY = boardPart.Planes.CreatePlane(new Point3d(0, 0, 0), new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
            var outlineSketchBuilder = boardPart.Sketches.CreateSketchInPlaceBuilder2(null);
            outlineSketchBuilder.PlaneReference = planeOnXY;
            var outlineSketch = (Sketch)outlineSketchBuilder.Commit();
            outlineSketch.Activate(Sketch.ViewReorient.False);
            outlineSketchBuilder.Destroy();
            planeOnXY.DestroyPlane();

            shapeConverter.AddHoleInSketch(hole, outlineSketch, BoardPoint.Zero);

            outlineSketch.Update();

            outlineSketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.SketchOnly);

            // Only the origin Z of this direction is used, as the end limit of the extrude.
            var selectionDirection = boardPart.Directions.CreateDirection(topFace, Sense.Forward, SmartObject.UpdateOption.WithinModeling);

            Feature tempFeature = FeatureUtils.CreateExtrude(outlineSketch, new Tuple<double, double>(0, selectionDirection.Origin.Z),
                BooleanOperation.BooleanType.Subtract,
                new Body[] { boardBody });

            if (tempFeature == null)
            {
                errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageCantCreateHoleFeature, hole.Designator));
                return null;
            }

            tempFeature.SetName(boardPart.GetVerifiedFeatureName(hole.Designator));
            tempFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, hole.Designator);
            // The type attribute is BoardHole for objects whose type is Hole, and BoardCutout for
            // everything else.
            var typeString = EnumConverter.EnumToString(hole.ObjectType == BoardObjectType.Hole ? BoardFeatureType.BoardHole : BoardFeatureType.BoardCutout);
            tempFeature.SetParameter(ParamsStorage.FeatureParameterType, typeString);
            tempFeature.SetIsPlated(hole.IsPlated);
            tempFeature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, hole.AssociatedComponentDesignator);
            tempFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, hole.UniqueID);
            tempFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, hole.OriginalDesignator);

            return tempFeature;
        }


        #endregion

        #region BoardObjects adding

        /// <summary>
        /// Hands queued objects to the matching appender by runtime type: holes first, then
        /// cutouts, then areas. Logs and returns when the part has no feature named like the
        /// BoardOutline feature type. Returns quietly when the queue is empty.
        /// </summary>
        private void ExecuteBoardObjectsAdding(List<BoardObject> objectsToAdd,  Part boardPart)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, false))
            {
                var featureXPath = EnumConverter.EnumToString(BoardFeatureType.BoardOutline);
                // The outline is found by feature name, the same name every appender receives as
                // its base feature.
                var outlineFeature = boardPart.Features.GetFeatures().Where(x => x.Name == featureXPath).FirstOrDefault();
                if (outlineFeature == null)
                {
                    errorHandlingService.Logger.Error("Unable to find board feature for part " + boardPart.Name + ".");
                    return;
                }

                if (!objectsToAdd.Any())
                {
                    return;
                }

                var holesToAdd = objectsToAdd.OfType<BoardHole>().ToArray();
                holeAppender.ExecuteBoardObjectsAdding(holesToAdd, boardPart, outlineFeature);

                var cutoutsToAdd = objectsToAdd.OfType<BoardCutout>().ToArray();
                cutoutAppender.ExecuteBoardObjectsAdding(cutoutsToAdd, outlineFeature);

                var keepoutsToAdd = objectsToAdd.OfType<BoardArea>().ToArray();
                keepoutAppender.ExecuteBoardObjectsAdding(keepoutsToAdd, outlineFeature);
            }
        }
        #endregion

        /// <summary>
        /// Tries an in-place edit of the existing sketch first and stops when the modification
        /// service reports that all shapes match. Otherwise it measures how far the design outline
        /// is shifted from the NX outline. Zero shift rebuilds the sketch from scratch, and a
        /// non-zero shift moves all of its curves.
        /// </summary>
        private void EditBoardShape(Features.Extrude boardFeature, IDesignData boardData)
        {
            ComplexShape boardOutlineInNX = shapeConverter.ConvertExtrudeFeatureToComplexShape(boardFeature);

            // When the current extrude cannot be converted to a shape, the smart edit is skipped
            // and the shift check runs against a null NX shape.
            if (boardOutlineInNX != null)
            {
                var allShapesAreSame = sketchSmartModificationService.ModifySketch(boardFeature, boardOutlineInNX, boardData.BoardOutline,
                                                                                   new SketchChangesApplicator(boardFeature, transformService, measurementUnitsService));

                if (allShapesAreSame)
                {
                    return;
                }
            }

            var transitionShifting = ShapeChecker.GetShapeDeltaShifting(boardData.BoardOutline, boardOutlineInNX, boardGeometryService, shapeService);
            if (transitionShifting == BoardPoint.Zero)
            {
                RebuildBoardShape(boardFeature, boardData, out _, out _);
            }
            else
            {
                MoveBoardShape(boardFeature, transitionShifting, out _, out _);
            }
        }

        /// <summary>
        /// Changes the extrude's start and end limits to the core's Z range, using the same solder
        /// and paste arithmetic as outline creation. It then recreates top counter holes, moves
        /// keepouts to the new faces and forces a decal refresh. A failed commit only logs
        /// warnings, and the follow-up steps still run.
        /// </summary>
        private void EditBoardThickness(ProjectData project, Part asmPart, Part boardPart, Features.Extrude boardFeature, IDesignData boardData)
        {
            // Keepouts are captured before the edit so they can be re-placed against the new
            // limits afterwards.
            var keepoutsBeforeBoardEdition = boardPart.GetAllBoardAreas();
            int zOffset = 0;
            var actualBoardThickness = boardData.BoardThickness;
            var boardContainsSolder = true;
            if (Settings.Default.EnableCopperCollaboration)
            {
                CopperLayerUtils.GetCollaborationLayersThickness(
                    boardData.CopperLayers,
                    out int topSolderThickness,
                    out int topPasteThickness,
                    out int bottomSolderThickness,
                    out int bottomPasteThickness);

                zOffset = bottomSolderThickness + bottomPasteThickness;
                actualBoardThickness = boardData.BoardThickness - topSolderThickness - topPasteThickness - bottomSolderThickness - bottomPasteThickness;
                boardContainsSolder = false;
            }
            var builder = boardFeature.OwningPart.Features.CreateExtrudeBuilder(boardFeature);
            builder.Limits.StartExtend.Value.NumberValue = measurementUnitsService.ConvertToNXUnits(zOffset, BoardUnitType.Coord);
            builder.Limits.EndExtend.Value.NumberValue = measurementUnitsService.ConvertToNXUnits(zOffset, BoardUnitType.Coord) +
                measurementUnitsService.ConvertToNXUnits(actualBoardThickness, BoardUnitType.Coord);
            // The solder flag is written before the commit, so it is set even when the commit
            // fails.
            boardFeature.SetParameter(ParamsStorage.BoardContainsSolderThickness, boardContainsSolder.ToString(CultureInfo.InvariantCulture));

            try
            {
                builder.CommitFeature();
            }
            catch (NXException ex)
            {
                errorHandlingService.LogWarning(LocalizedStrings.MessageCantEditBoardThickness);
                errorHandlingService.Logger.Warn($"Can't edit board thickness. Message: {ex.Message}; ErrorCode: {ex.ErrorCode}");
            }
            finally
            {
                builder.Destroy();
            }

            RebuildCounterHoles(boardPart,boardFeature);

            UpdateKeepOuts(boardPart, boardFeature, keepoutsBeforeBoardEdition);

            var isCopperBuildAllowed = Settings.Default.EnableCopperCollaboration && serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry");

            // An empty change list with forceUpdate set makes decals regenerate from the board
            // data alone.
            UpdateDecals(project, boardData, new List<DesignChangeItemsViewModel>(), boardPart, asmPart, isCopperBuildAllowed, true);
        }

        /// <summary>
        /// Reads the board's current start and end limits through a builder that is destroyed
        /// without a commit. Each keepout's sketch plane is then moved to the start Z and its
        /// extrude limits are reset from its placement, the end Z and the board-area height.
        /// </summary>
        private void UpdateKeepOuts(Part boardPart, Features.Extrude boardExtrusion, Dictionary<BoardArea, Features.Extrude> keepoutsBeforeBoardEdition)
        {
            var builder = boardPart.Features.CreateExtrudeBuilder(boardExtrusion);
            var originalBoardStart = builder.Limits.StartExtend.Value.NumberValue;
            var originalBoardEnd = builder.Limits.EndExtend.Value.NumberValue;
            builder.Destroy();
            // A fixed board-area height in PCB units, converted once and used for every keepout.
            var supportOffsetFromXyPlane = measurementUnitsService.ConvertToNXUnits(DesignConstants.BoardAreaHeightInPCBUnits, BoardUnitType.Coord);
            foreach (var areaToFeature in keepoutsBeforeBoardEdition)
            {
                UpdateKeepOutSketch(boardPart, areaToFeature.Value, originalBoardStart);
                UpdateKeepOutExtrude(areaToFeature.Value, areaToFeature.Key.Placement, boardPart, originalBoardEnd, supportOffsetFromXyPlane);
            }
        }

        /// <summary>
        /// Re-hosts the keepout's sketch on a new XY plane at the given Z. Keepouts whose first
        /// parent is not a sketch feature are left as they are. NX failures are logged as warnings
        /// and the temporary plane is always destroyed.
        /// </summary>
        private void UpdateKeepOutSketch(Part boardPart, Features.Extrude keepOut, double supportOffsetFromXYPlane)
        {
            var keepOutParents = keepOut.GetParents();
            if (keepOutParents.Length == 0)
            {
                return;
            }

            if (!(keepOutParents[0] is SketchFeature keepoutSketchFeature))
            {
                return;
            }

            var sketchBuilder = boardPart.Sketches.CreateSketchInPlaceBuilder2(keepoutSketchFeature.Sketch);
            var planeOnXy = boardPart.Planes.CreatePlane(new Point3d(0, 0, supportOffsetFromXYPlane),
                new Vector3d(0, 0, 1), SmartObject.UpdateOption.WithinModeling);
            sketchBuilder.PlaneReference = planeOnXy;
            try
            {
                sketchBuilder.Commit();
            }
            catch (NXException ex)
            {
                errorHandlingService.Logger.Warn($"Can't edit sketch. Message: {ex.Message}; ErrorCode: {ex.ErrorCode}");
            }
            finally
            {
                sketchBuilder.Destroy();
                planeOnXy.DestroyPlane();
            }
        }

        /// <summary>
        /// Sets limits from the placement. Top runs from end to end + height, Bottom from 0 to
        /// -height, and any other placement from -height to end + height. For example, end 1.57 and
        /// height 0.5 give Top 1.57 to 2.07 and Either -0.5 to 2.07.
        /// </summary>
        private void UpdateKeepOutExtrude(Features.Extrude extrudeToUpdate, BoardComponentPlacement placement, Part boardPart, double end, double height)
        {
            var builder = boardPart.Features.CreateExtrudeBuilder(extrudeToUpdate);
            switch (placement)
            {
                case BoardComponentPlacement.Top:
                    builder.Limits.StartExtend.Value.NumberValue = end;
                    builder.Limits.EndExtend.Value.NumberValue = end + height;
                    break;
                case BoardComponentPlacement.Bottom:
                    builder.Limits.StartExtend.Value.NumberValue = 0;
                    builder.Limits.EndExtend.Value.NumberValue = -height;
                    break;
                default: // Either
                    builder.Limits.StartExtend.Value.NumberValue = -height;
                    builder.Limits.EndExtend.Value.NumberValue = end + height;
                    break;
            }

            try
            {
                builder.CommitFeature();
            }
            catch (NXException ex)
            {
                errorHandlingService.Logger.Warn($"Can't edit BoardArea. Message: {ex.Message}; ErrorCode: {ex.ErrorCode}");
            }
            finally
            {
                builder.Destroy();
            }
        }

        /// <summary>
        /// Collects counterbore and countersink features, converts each back to a board hole, and
        /// keeps only those reported as on top. It deletes them and recreates them against the
        /// resized board. Only NX exceptions are caught and logged, so other exceptions from
        /// deletion propagate.
        /// </summary>
        private void RebuildCounterHoles(Part boardPart, Features.Extrude boardFeature)
        {
            var counterHoles = boardPart.GetAllBoardHoles().Where(f =>
                         f.FeatureType.Equals(FeatureExtension.CounterboreHoleFeatureType, StringComparison.OrdinalIgnoreCase) ||
                         f.FeatureType.Equals(FeatureExtension.CountersinkHoleFeatureType, StringComparison.OrdinalIgnoreCase)).OfType<BodyFeature>().ToList();
            if(counterHoles == null || !counterHoles.Any())
            {
                return;
            }
            var counterHolesToRebuild = new List<BodyFeature>();
            var holesToRebuild = new List<BoardHole>();
            foreach (var counterHole in counterHoles)
            {
                // The conversion reads the hole back from the feature relative to the board
                // extrude, which also yields IsOnTop.
                var boardHole = shapeConverter.ConvertHoleFeatureToBoardHole(boardFeature, counterHole);
                if (boardHole.IsOnTop)
                {
                    counterHolesToRebuild.Add(counterHole);
                    holesToRebuild.Add(boardHole);
                }
            }

            try
            {
                counterHolesToRebuild.ForEach(h => DeleteHoleFeature(boardPart, h));

                if (holesToRebuild.Any())
                {
                    CreateBoardCircularHoles(holesToRebuild, boardFeature, boardPart);
                }

            }
            catch (NXException ex)
            {
                errorHandlingService.LogError("Failed to recreate counterbore/countersink holes on board top: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Reports through its out values whether the sketch had dimensional or geometric
        /// constraints. It then deletes all of the sketch's geometry and redraws the outline from
        /// the design data, which drops those constraints. Callers currently discard both flags.
        /// </summary>
        private void RebuildBoardShape(Features.Extrude boardFeature, IDesignData boardData, out bool anyDimensionsRemoved, out bool anyConstraintsRemoved)
        {

            using (var scopedLogger = new ScopesLogger(errorHandlingService, false))
            {
                var boardSketch =
                    boardFeature.GetParents().FirstOrDefault(f => f is SketchFeature) as SketchFeature;
                anyDimensionsRemoved = boardSketch.Sketch.GetAllConstraintsOfType(Sketch.ConstraintClass.Dimensional)
                        .Length != 0;
                anyConstraintsRemoved = boardSketch.Sketch
                        .GetAllConstraintsOfType(Sketch.ConstraintClass.Geometric)
                        .Length != 0;
                Sketch sketch = boardSketch.Sketch;
                var sketchGeometry = sketch.GetAllGeometry();
                sketch.Activate(Sketch.ViewReorient.False);
                sketch.DeleteObjects(sketchGeometry);
                shapeConverter.CreateSketchFromShape(boardData.BoardOutline, ref sketch);
                sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.Model);
            }
        }

        /// <summary>
        /// Moves every curve in the outline sketch point to point, from the sketch origin to the
        /// shift converted into sketch coordinates. Both out flags are always set to true.
        /// </summary>
        private void MoveBoardShape(Features.Extrude boardFeature, BoardPoint deltaShifting, out bool anySketchDimensionRemoved, out bool anyNonCoincidentConstraintsRemoved)
        {
            var outlineSketch =
                (boardFeature.GetParents().FirstOrDefault(f => f is SketchFeature) as SketchFeature)
                .Sketch;

            var deltaToMm = transformService.ConvertBoardPointToPoint3d(deltaShifting, outlineSketch);

            outlineSketch.Activate(Sketch.ViewReorient.False);

            var part = outlineSketch.OwningPart as Part;
            var start = part.Points.CreatePoint(outlineSketch.Origin);
            var end = part.Points.CreatePoint(deltaToMm);

            var moveCurveBuilder = part.Features.SynchronousCurveCollection.CreateMoveCurveBuilder(null);

            moveCurveBuilder.CurveFinder.UseCurveFinder = false;
            moveCurveBuilder.CurveFinder.SelectSymmetryReference(outlineSketch);
            moveCurveBuilder.TransformMotion.Option = ModlMotion.Options.PointToPoint;
            moveCurveBuilder.TransformMotion.SetUpdateOption(SmartObject.UpdateOption.WithinModeling);

            moveCurveBuilder.CurveFinder.SelectCurves(outlineSketch.GetAllGeometry());
            moveCurveBuilder.TransformMotion.FromPoint = start;
            moveCurveBuilder.TransformMotion.ToPoint = end;

            // Engine nodes are removed before the commit, after the curves and the from and to
            // points are set.
            moveCurveBuilder.CurveFinder.RemoveEngineNodes();

            moveCurveBuilder.Commit();

            moveCurveBuilder.Destroy();

            outlineSketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.Model);
            anySketchDimensionRemoved = true;
            anyNonCoincidentConstraintsRemoved = true;
        }

        /// <summary>
        /// Delegates to a decal maker built for these changes and parts. forceUpdate makes it
        /// regenerate decals even when the changes alone would not.
        /// </summary>
        private void UpdateDecals(
            ProjectData project,
            IDesignData boardData,
            IList<DesignChangeItemsViewModel> changes,
            Part boardPart,
            Part assemblyPart,
            bool isCopperBuildAllowed,
            bool forceUpdate = false)
        {
            using (var scopedLogger = new ScopesLogger(errorHandlingService, false))
            {
                var decalUpdater = new DecalImageMaker(changes, shapeConverter, boardPart, assemblyPart, errorHandlingService);
                decalUpdater.ProcessDecalImages(project, boardData, boardGeometryService, transformService, isCopperBuildAllowed, forceUpdate);
            }
        }

        /// <summary>
        /// Deletes one hole from its hole package. When the package's sketch holds a single point,
        /// the whole package is deleted. Otherwise only the point at the feature's XY location is
        /// removed and the package updates without it. Throws InformationMessageException when no
        /// package is found, and does nothing for a null feature.
        /// </summary>
        private void DeleteHoleFeature(Part boardPart, BodyFeature feature)
        {
            if (feature == null)
            {
                return;
            }

            // Clears the pending delete list and sets a visible undo mark. The final DoUpdate uses
            // the newest visible mark, which is this one.
            NXSession.UpdateManager.ClearDeleteList();
            NXSession.SetUndoMark(Session.MarkVisibility.Visible, "Delete");

            var holePackage = boardPart.GetHolePackage(feature);
            if (holePackage == null)
            {
                throw new InformationMessageException(feature.Name + " cannot be rebuilt");
            }

            // A package with an internal sketch is made external so its points can be edited, and
            // is made internal again afterwards.
            var isTemporarySketch = false;
            if (!holePackage.GetParents().Any(s => s is SketchFeature))
            {
                holePackage.MakeSketchExternal();
                isTemporarySketch = true;
            }

            var sketch =
                (from s in holePackage.GetParents() where s is SketchFeature select s as SketchFeature)
                .FirstOrDefault()?.Sketch;

            var points = sketch.GetAllGeometry().OfType<Point>();

            if (points.Count() == 1) // There is only one point on the sketch which was created by hole feature i.e. single hole with circle type
            {
                FeatureUtils.DeleteFeature(holePackage, out _);
                return;
            }

            // The point is matched on X and Y only, within the NX linear tolerance. Z is ignored
            // because all points lie in the sketch plane.
            var point = points.FirstOrDefault(p => MathUtilities.AreClose(p.Coordinates.X, feature.Location.X, Precision.NXLinearTolerance) &&
                                                   MathUtilities.AreClose(p.Coordinates.Y, feature.Location.Y, Precision.NXLinearTolerance));

            // The sketch edit happens inside a task environment. When no matching point is found
            // the environment opens and closes without changes.
            NXSession.BeginTaskEnvironment();

            if (sketch != null && point != null)
            {
                sketch.Activate(Sketch.ViewReorient.False);
                sketch.DeleteObjects(new NXObject[] { point });
                sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.SketchOnly);
            }

            NXSession.EndTaskEnvironment();

            if (isTemporarySketch)
            {
                holePackage.MakeSketchInternal();
            }

            // Runs the model update up to the newest visible mark, so the hole package is rebuilt
            // with the point removed.
            var mark = NXSession.NewestVisibleUndoMark;
            NXSession.UpdateManager.DoUpdate(mark);
        }
    }
}
