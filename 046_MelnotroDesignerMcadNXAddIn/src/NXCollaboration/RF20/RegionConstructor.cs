/*
 * Applies board design changes for one region to its NX board part, for cutouts and for holes.
 * Each Apply method first picks the relevant changes: for a new region, every hole or cutout lying
 * in the region; otherwise, the region's own change items. It then indexes the part's existing
 * hole or cutout features in a dictionary, deletes the features that belong to removed or old
 * objects, and collects the added objects. Finally it makes the board part the work part and
 * passes the added objects to the matching appender. Hole changes also get a first pass that
 * rewrites the properties of existing features in place. The blanking helpers hide features or
 * objects through their occurrences in an assembly component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;
using NXOpen.UF;
using Point = NXOpen.Point;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    /// <summary>
    /// Base for region builders; it holds the services used to edit the NX board part and has no
    /// abstract members of its own.
    /// </summary>
    public abstract class RegionConstructor
    {
        protected HostingService HostingService { get; private set; }
        protected HoleAppender HoleAppender { get; private set; }
        protected CutoutAppender CutoutAppender { get; private set; }
        protected KeepoutAppender KeepoutAppender { get; private set; }
        protected IMeasurementUnitsService MeasurementUnitsService { get; private set; }
        protected IErrorHandlingService ErrorHandlingService { get; private set; }
        protected IBoardGeometryService BoardGeometryService { get; private set; }
        protected MelnotroToNXShapeConverter ShapeConverter { get; private set; }

        /// <summary>
        /// MEF supplies every argument when a derived part is composed; the services are stored in
        /// the read-only-from-outside properties above.
        /// </summary>
        [ImportingConstructor]
        public RegionConstructor(
            HostingService hostingService,
            HoleAppender holeAppender,
            CutoutAppender cutoutAppender,
            KeepoutAppender keepoutAppender,
            IMeasurementUnitsService measurementUnitsService,
            IErrorHandlingService errorHandlingService,
            IDesignChangesPolicy designChangesPolicy,
            IBoardGeometryService boardGeometryService,
            MelnotroToNXShapeConverter shapeConverter
        )
        {
            HostingService = hostingService;
            HoleAppender = holeAppender;
            CutoutAppender = cutoutAppender;
            KeepoutAppender = keepoutAppender;
            MeasurementUnitsService = measurementUnitsService;
            ErrorHandlingService = errorHandlingService;
            BoardGeometryService = boardGeometryService;
            ShapeConverter = shapeConverter;
        }

        /// <summary>
        /// Returns the shape grown by a positive offset or shrunk by a negative one, or null when
        /// the shape cannot be made a valid contour or the offset result is not exactly one shape.
        /// </summary>
        protected GeometricShape OffsetGeometricShape(GeometricShape shape, int offset)
        {
            // The repaired contour is what gets offset; when it cannot be repaired, a warning is
            // logged and callers fall back to their own shape.
            var modifyShape = shape.MakeValidContour(out _);
            if (modifyShape == null)
            {
                ErrorHandlingService.Logger.Warn("Provided shape for offset generation is not valid");
                return null;
            }

            // A negative offset moves the boundary inwards by that many board units; square
            // inflation keeps corners square rather than rounded.
            var resultContours = new Contours(modifyShape).GetSquareInflatedCopy(offset).ToShapes();

            // Shrinking a region with a narrow neck can split it into two pieces, giving Count ==
            // 2; that case returns null, just like an empty result.
            return resultContours.Count == 1 ? resultContours.First() : null;
        }

        /// <summary>
        /// Syncs the cutout features of the region's board part with the given changes. Removals
        /// are applied at once; all additions are created in a single appender call at the end.
        /// </summary>
        public void ApplyCutoutChanges(RegionProxy regionProxy, IDesignData boardData, Melnotro.Designer.Mechatronic.BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            using (var logger = new ScopesLogger(ErrorHandlingService))
            {
                var boardFeature = regionProxy.BoardFeature;
                // Without the board feature, the new cutouts would have nothing to attach to, so
                // the method logs a warning and changes nothing.
                if (boardFeature == null)
                {
                    ErrorHandlingService.Logger.Warn("Unable to find board feature for region " + regionProxy.RegionName);
                    return;
                }

                var changeAnalyzer = new ChangeAnalyzer(boardData, changes);
                DesignChangeItem[] addedChanges = null;
                var isNewRegion = changeAnalyzer.IsNewRegion(boardRegion.Name);

                // The region is shrunk by ShapeChecker.MinStartEndDistance, so a cutout that only
                // touches the region edge within that distance does not count as lying on the
                // region. A region shape that cannot be shrunk is taken as it is.
                var regionShape = new ComplexShape
                {
                    Shapes = new []
                    {
                        OffsetGeometricShape(boardRegion.Shape, -ShapeChecker.MinStartEndDistance) ?? boardRegion.Shape // reduce region boundaries by Tolerance
                    }
                };

                // A new region has no cutout features yet, so every cutout on the board that lies
                // on the shrunk region is treated as newly added.
                if (isNewRegion)
                {
                    addedChanges = RouteToolPathUtils.GetAllCutouts(boardData)
                        .Where(x => TopologyHelper.IsShapeOnRegion(regionShape, x.Shape, BoardGeometryService))
                        .ToArray()
                        .Select(cutout => new DesignChangeItem { ChangeType = DataChangeType.Added, BoardObject = cutout })
                        .ToArray();
                }
                else
                {
                    // For an existing region, only cutout changes are used. A single change may
                    // expand into several items, for example an old and a new state. Items with no
                    // cutout and items off the region are dropped.
                    addedChanges = changes
                        .Where(x => x.ObjectType == DataChangeObjectType.BoardCutout)
                        .SelectMany(x => x.TransformCutoutChange(boardData))
                        .Select(x => new
                        {
                            x,
                            Cutout = x.GetBoardCutoutFromChange()
                        })
                        .Where(x => x.Cutout != null)
                        .Where(x => TopologyHelper.IsShapeOnRegion(regionShape, x.Cutout.Shape, BoardGeometryService))
                        .Select(x => x.x)
                        .ToArray();
                }

                // Returning here skips scanning the part's features when no change concerns this
                // region.
                if (!addedChanges.Any())
                {
                    return;
                }

                var addedCutout = new List<BoardCutout>();
                // The feature dictionary is built once and shared by every removal below; each
                // removal deletes its entry, so a later lookup for the same object finds nothing.
                var holeAndCutFeatures = CollectCutoutFeatures(regionProxy.BoardPart);

                foreach (var change in addedChanges)
                {
                    switch (change.ChangeType)
                    {
                        // A moved or reshaped cutout is removed as it was and added as it is now (once, when it
                        // has both changes).
                        case DataChangeType.Added:
                        case DataChangeType.DisplayNew:
                            // The Contains check keeps a cutout from being added twice when it
                            // shows up both as Added and as DisplayNew.
                            if (!addedCutout.Contains(change.BoardObject as BoardCutout))
                                addedCutout.Add(change.BoardObject as BoardCutout);
                            break;
                        case DataChangeType.Removed:
                        case DataChangeType.DisplayOld:
                            logger.Debug("Removing object " + change.ObjectDesignator);
                            ExecuteFeatureRemoving(regionProxy.BoardPart, holeAndCutFeatures, change.ObjectDesignator, change.UniqueID);
                            break;
                        default:
                            // Any other change type, PropertiesUpdated included, ends the whole
                            // method with an exception before anything is added.
                            throw new Exception();
                    }
                }

                // When every change was a removal, nothing is left to create.
                if (!addedCutout.Any())
                {
                    return;
                }

                var boardPart = regionProxy.BoardPart;

                // The board part must be the work part before the appender runs, so that the new
                // features are created in it.
                HostingService.McadSession.Parts.SetWork(boardPart);
                CutoutAppender.ExecuteBoardObjectsAdding(addedCutout, boardFeature);
            }
        }

        /// <summary>
        /// Does the same for holes, with two differences. Containment is tested against the region
        /// shape as it is, not a shrunk one. Property updates are applied in a first pass over the
        /// changes, before any removal or addition.
        /// </summary>
        public void ApplyHoleChanges(RegionProxy regionProxy, IDesignData boardData, Melnotro.Designer.Mechatronic.BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            using (var logger = new ScopesLogger(ErrorHandlingService))
            {
                var boardFeature = regionProxy.BoardFeature;
                if (boardFeature == null)
                {
                    ErrorHandlingService.Logger.Warn("Unable to find board feature for region " + regionProxy.RegionName);
                    return;
                }
                var changeAnalyzer = new ChangeAnalyzer(boardData, changes);
                DesignChangeItem[] addedChanges = null;

                if (changeAnalyzer.IsNewRegion(boardRegion.Name))
                {
                    // For a new region, every board hole that IsBoardHoleInShape places inside the
                    // region shape becomes an Added change.
                    addedChanges = boardData.Holes
                        .Where(x => TopologyHelper.IsBoardHoleInShape(boardRegion.Shape, x, BoardGeometryService))
                        .ToArray()
                        .Select(cutout => new DesignChangeItem { ChangeType = DataChangeType.Added, BoardObject = cutout })
                        .ToArray();
                }
                else
                {
                    // For an existing region, hole changes are expanded by TransformHoleChange,
                    // and only items whose hole lies inside the region are kept.
                    addedChanges = changes
                        .Where(x => x.ObjectType == DataChangeObjectType.Hole)
                        .SelectMany(x => x.TransformHoleChange(boardData))
                        .Select(x => new
                        {
                            x,
                            Hole = x.GetBoardHoleFromChange()
                        })
                        .Where(x => x.Hole != null)
                        .Where(x => TopologyHelper.IsBoardHoleInShape(boardRegion.Shape, x.Hole, BoardGeometryService))
                        .Select(x => x.x)
                        .ToArray();
                }

                if (!addedChanges.Any())
                {
                    return;
                }

                var addedHoles = new List<BoardHole>();

                // Only hole features are indexed here, so cutout features are never touched by
                // this method.
                var holeAndCutFeatures = CollectHoleFeatures(regionProxy.BoardPart);
                foreach (var change in addedChanges)
                {
                    // Properties are updated before the removal pass, while the dictionary still
                    // holds every feature; removals delete entries from it.
                    if (change.ChangeType == DataChangeType.PropertiesUpdated)
                    {
                        // An update is skipped without a message when the new object is not a
                        // BoardObject or no feature matches its designator or unique id.
                        if (change.NewObject is BoardObject && GetHoleFeature(holeAndCutFeatures, change.ObjectDesignator, change.UniqueID) is HoleFeatureInfo holeFeatureInfo)
                        {
                            var newHoleData = change.NewObject as BoardObject;
                            logger.Debug("Changing properties for " + newHoleData.Designator);
                            ExecutePropertyChanging(regionProxy.BoardPart, holeFeatureInfo, newHoleData as BoardCutAbstruct);
                        }
                    }
                }

                foreach (var change in addedChanges)
                {
                    switch (change.ChangeType)
                    {
                        // A moved or resized hole is removed as it was and added as it is now (once, when it has
                        // both changes).
                        case DataChangeType.Added:
                        case DataChangeType.DisplayNew:
                            if (!addedHoles.Contains(change.BoardObject as BoardHole))
                                addedHoles.Add(change.BoardObject as BoardHole);
                            break;
                        case DataChangeType.Removed:
                        case DataChangeType.DisplayOld:
                            logger.Debug("Removing object " + change.ObjectDesignator);
                            ExecuteFeatureRemoving(regionProxy.BoardPart, holeAndCutFeatures, change.ObjectDesignator, change.UniqueID);
                            break;
                        // Updated in the first pass.
                        case DataChangeType.PropertiesUpdated:
                            break;
                        default:
                            throw new Exception();
                    }
                }

                if (!addedHoles.Any())
                {
                    return;
                }

                var boardPart = regionProxy.BoardPart;

                HostingService.McadSession.Parts.SetWork(boardPart);
                // Unlike the cutout appender, the hole appender also receives the board part.
                HoleAppender.ExecuteBoardObjectsAdding(addedHoles, boardPart, boardFeature);
            }
        }

        /// <summary>
        /// Indexes the part's board hole features by each info's UniqueKey. Features with an empty
        /// key are left out, and for a duplicate key only the first feature is kept.
        /// </summary>
        public Dictionary<string, HoleFeatureInfo> CollectHoleFeatures(Part boardPart)
        {
            using (var logger = new ScopesLogger(ErrorHandlingService))
            {
                var holeAndCutFeatures = new Dictionary<string, HoleFeatureInfo>();

                var boardHoles = boardPart.GetAllBoardHoles();
                foreach (var feature in boardHoles)
                {
                    var holeFeatureInfo = CreateHoleFeatureInfo(feature);

                    if (!string.IsNullOrEmpty(holeFeatureInfo.UniqueKey) && !holeAndCutFeatures.ContainsKey(holeFeatureInfo.UniqueKey))
                    {
                        holeAndCutFeatures.Add(holeFeatureInfo.UniqueKey, holeFeatureInfo);
                        logger.Debug("Found board hole " + holeFeatureInfo.UniqueKey);
                    }
                }

                return holeAndCutFeatures;
            }
        }

        /// <summary>
        /// Reads the designator, original designator and unique id stored as parameters on the
        /// feature; the feature itself is kept for later deletion or editing.
        /// </summary>
        HoleFeatureInfo CreateHoleFeatureInfo(Feature feature)
        {
            return new HoleFeatureInfo
            {
                Designator = feature.GetParameter(ParamsStorage.FeatureParameterDesignator),
                OriginalDesignator = feature.GetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator),
                UniqueId = feature.GetParameter(ParamsStorage.FeatureParameterHoleUniqueId),
                Feature = feature
            };
        }

        /// <summary>
        /// Builds the same kind of index as CollectHoleFeatures, with the same key and duplicate
        /// rules, but over the part's board cutout features.
        /// </summary>
        Dictionary<string, HoleFeatureInfo> CollectCutoutFeatures(Part boardPart)
        {
            using (var logger = new ScopesLogger(ErrorHandlingService))
            {
                var holeAndCutFeatures = new Dictionary<string, HoleFeatureInfo>();

                var boardCutouts = boardPart.GetAllBoardCutouts();
                foreach (var feature in boardCutouts)
                {
                    var holeFeatureInfo = CreateHoleFeatureInfo(feature);

                    if (!string.IsNullOrEmpty(holeFeatureInfo.UniqueKey) && !holeAndCutFeatures.ContainsKey(holeFeatureInfo.UniqueKey))
                    {
                        holeAndCutFeatures.Add(holeFeatureInfo.UniqueKey, holeFeatureInfo);
                        logger.Debug("Found board hole " + holeFeatureInfo.UniqueKey);
                    }
                }

                return holeAndCutFeatures;
            }
        }

        /// <summary>
        /// Looks up by unique id first and falls back to the designator. For example, with uniqueId
        /// "" or an id that is not a key, the designator is the key used; when neither is a key,
        /// the result is null.
        /// </summary>
        HoleFeatureInfo GetHoleFeature(Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, string designator, string uniqueId)
        {
            if (string.IsNullOrEmpty(uniqueId) || !holeAndCutFeatures.TryGetValue(uniqueId, out var holeFeatureInfo))
                holeAndCutFeatures.TryGetValue(designator, out holeFeatureInfo);

            return holeFeatureInfo;
        }

        /// <summary>
        /// Deletes the feature that matches the designator or unique id, then drops its dictionary
        /// entry. When nothing matches, nothing happens.
        /// </summary>
        void ExecuteFeatureRemoving(Part boardPart, Dictionary<string, HoleFeatureInfo> holeAndCutFeatures, string designator, string uniqueId)
        {
            var featureInfo = GetHoleFeature(holeAndCutFeatures, designator, uniqueId);
            if (featureInfo == null || featureInfo.Feature == null)
            {
                return;
            }

            // The current hole list confirms that the feature still belongs to the part's board
            // holes before it is deleted.
            var bodyFeaturesBoardHoles = boardPart.GetAllBoardHoles();
            var holeFeature = featureInfo.Feature as BodyFeature;
            var holeFeatureType = holeFeature.FeatureType;
            // A feature with no type is left in place, and so is its dictionary entry.
            if (string.IsNullOrEmpty(holeFeatureType))
            {
                return;
            }

            // A hole feature is removed by editing its hole package through DeleteHoleFeature, not
            // by deleting the feature itself. An Extrude is deleted directly, but only while it is
            // still listed among the part's cutouts or holes.
            if (holeFeatureType.IsHoleFeatureType() && bodyFeaturesBoardHoles.Contains(holeFeature))
            {
                DeleteHoleFeature(boardPart, holeFeature);
            }
            else if (featureInfo.Feature is Extrude extrudeFeature)
            {
                var boardCutouts = boardPart.GetAllBoardCutouts();
                if (boardCutouts.Contains(extrudeFeature) || bodyFeaturesBoardHoles.Contains(extrudeFeature))
                {
                    FeatureUtils.DeleteFeature(extrudeFeature, out _);
                }
            }

            // The entry is removed under the same key order as the lookup: the unique id when it
            // is a key, otherwise the designator.
            if (!string.IsNullOrEmpty(uniqueId) && holeAndCutFeatures.ContainsKey(uniqueId))
                holeAndCutFeatures.Remove(uniqueId);
            else
            {
                if (holeAndCutFeatures.ContainsKey(designator))
                    holeAndCutFeatures.Remove(designator);
            }
        }

        /// <summary>
        /// Removes one hole from a hole package by deleting its placement point from the package's
        /// sketch, then updates the model. A package with only that one point is deleted as a
        /// whole.
        /// </summary>
        void DeleteHoleFeature(Part boardPart, BodyFeature feature)
        {
            if (feature == null)
            {
                return;
            }

            // The delete list is cleared and a visible "Delete" undo mark is set before any edit;
            // the update at the end runs against the newest visible undo mark.
            HostingService.McadSession.UpdateManager.ClearDeleteList();
            HostingService.McadSession.SetUndoMark(Session.MarkVisibility.Visible, "Delete");

            var holePackage = boardPart.GetHolePackage(feature);
            if (holePackage == null)
            {
                // A hole feature without a hole package cannot be edited this way, so the user
                // gets an information message as an exception.
                throw new InformationMessageException(feature.Name + " cannot be rebuilt");
            }

            var wasSketchInternal = false;

            // An internal sketch does not appear among the package parents. It is made external so
            // it can be found and edited, and the flag makes it internal again afterwards.
            if (!holePackage.GetParents().Any(s => s is SketchFeature))
            {
                holePackage.MakeSketchExternal();
                wasSketchInternal = true;
            }

            var sketch = (holePackage.GetParents().FirstOrDefault(s => s is SketchFeature) as SketchFeature)?.Sketch;

            var skecthPointsInHolePacage = sketch.GetAllGeometry().OfType<Point>();
            // When the sketch holds only one point, the package makes just this hole, so the whole
            // package is deleted and nothing else is done.
            if (skecthPointsInHolePacage.Count() == 1)
            {
                FeatureUtils.DeleteFeature(holePackage, out _);
                return;
            }

            // The point to delete is the one whose X and Y match the feature location within
            // NXLinearTolerance; Z is not compared. For example, a hole at (10, 5) selects a point
            // at (10, 5) even if the package has other points.
            var sketchPointToDelete =
                skecthPointsInHolePacage.FirstOrDefault(p => feature.Location.X.AreClose(p.Coordinates.X, Precision.NXLinearTolerance) &&
                                                                         feature.Location.Y.AreClose(p.Coordinates.Y, Precision.NXLinearTolerance));

            // The sketch is activated, edited and deactivated inside a task environment; if no
            // matching point was found, the environment opens and closes with no edit.
            HostingService.McadSession.BeginTaskEnvironment();
            if (sketch != null && sketchPointToDelete != null)
            {
                sketch.Activate(Sketch.ViewReorient.False);

                sketch.DeleteObjects(new NXObject[] { sketchPointToDelete });

                // Deactivating with SketchOnly updates only the sketch; the full model update
                // comes from DoUpdate below.
                sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.SketchOnly);
            }
            HostingService.McadSession.EndTaskEnvironment();

            if (wasSketchInternal)
                holePackage.MakeSketchInternal();

            // This is normally the "Delete" mark set at the start, so the update covers the edits
            // made since then.
            var undoMarkName = HostingService.McadSession.NewestVisibleUndoMark;

            HostingService.McadSession.UpdateManager.DoUpdate(undoMarkName);
        }

        /// <summary>
        /// Rewrites the stored parameters of an existing feature in place. A BodyFeature with a
        /// BoardHole gets its ids, plating and associated designator, plus the counter geometry
        /// when there is one. An Extrude gets only its unique id, designator and original
        /// designator.
        /// </summary>
        void ExecutePropertyChanging(Part boardPart, HoleFeatureInfo featureInfo, BoardCutAbstruct newObject)
        {
            if (featureInfo.Feature is BodyFeature holeFeature && newObject is BoardHole newHoleData)
            {
                holeFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, newHoleData.Designator);
                holeFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, newHoleData.OriginalDesignator);
                holeFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, newHoleData.UniqueID);
                holeFeature.SetIsPlated(newHoleData.IsPlated);
                holeFeature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, newHoleData.AssociatedComponentDesignator);

                // The hole package builder is used only when the hole has a countersink or
                // counterbore.
                if (newHoleData.CounterType != CounterType.None)
                    ExecuteCountersinkCounterborePropertyChanging(boardPart, holeFeature, newHoleData);
            }
            else if (featureInfo.Feature is Extrude extrudeFeature)
            {
                extrudeFeature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, newObject.UniqueID);
                extrudeFeature.SetParameter(ParamsStorage.FeatureParameterDesignator, newObject.Designator);
                extrudeFeature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, newObject.OriginalDesignator);
            }
        }

        /// <summary>
        /// Edits the counter of the hole package behind the feature through a HolePackageBuilder.
        /// If the package is missing, it logs an error and returns.
        /// </summary>
        private void ExecuteCountersinkCounterborePropertyChanging(Part boardPart, BodyFeature holeFeature, BoardHole boardHole)
        {
            var holePackage = boardPart.GetHolePackage(holeFeature);
            if (holePackage == null)
            {
                ErrorHandlingService.LogError($"Cannot update properties for '{holeFeature.GetFeatureName()}'", exception: null);
                return;
            }

            var holePackageBuilder = boardPart.Features.CreateHolePackageBuilder(holePackage);

            // Counter sizes and depths come in board coordinates and are converted to NX units. The angle is
            // passed through unconverted.
            var counterSize = MeasurementUnitsService.ConvertToNXUnits(boardHole.CounterSize, BoardUnitType.Coords);

            try
            {
                // HasCounterbore selects counterbore diameter and depth; otherwise the countersink
                // diameter and angle are set, and the counter depth is ignored.
                if (boardHole.HasCounterbore)
                {
                    holePackageBuilder.GeneralCounterboreDiameter.Value = counterSize;
                    holePackageBuilder.GeneralCounterboreDepth.Value = MeasurementUnitsService.ConvertToNXUnits(boardHole.CounterDepth, BoardUnitType.Coords);
                }
                else
                {
                    holePackageBuilder.GeneralCountersinkDiameter.Value = counterSize;
                    holePackageBuilder.GeneralCountersinkAngle.Value = boardHole.CounterAngle;
                }

                // The change reaches the model only on commit. The finally block destroys the
                // builder even when commit or a value assignment throws.
                holePackageBuilder.CommitFeature();
            }
            finally
            {
                holePackageBuilder.Destroy();
            }
        }

        /// <summary>
        /// Hides every entity of the feature as seen through the owner component, so the blanking
        /// applies to the assembly occurrences and not to the part's own objects. Cast requires
        /// each found occurrence to be a DisplayableObject.
        /// </summary>
        public void BlankFeature(Component owner, Feature feature)
        {
            var entities = feature.GetEntities();

            var occurrencesObjects = entities
                .Select(entity => owner.FindOccurrence(entity))
                .Cast<DisplayableObject>()
                .ToArray();

            HostingService.McadSession.DisplayManager.BlankObjects(occurrencesObjects);
        }

        /// <summary>
        /// Hides one object through its occurrence in the owner; when no displayable occurrence is
        /// found, nothing is blanked.
        /// </summary>
        public void BlankObject(Component owner, NXObject obj)
        {
            var entity = owner.FindOccurrence(obj) as DisplayableObject;

            if (entity == null)
            {
                return;
            }

            HostingService.McadSession.DisplayManager.BlankObjects(new DisplayableObject[] { entity });
        }
    }
}
