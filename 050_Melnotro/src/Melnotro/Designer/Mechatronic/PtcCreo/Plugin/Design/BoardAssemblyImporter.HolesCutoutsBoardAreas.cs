/*
 * Applies hole, cutout and board-area design changes to the board model in the CAD host.
 * ProcessHolesCutoutsBoardAreas picks out those change items and sets the decal flag. It applies
 * area changes through ProcessBoardAreas first, then hole and cutout changes through
 * ProcessHolesCutouts. Hole creations and rebuilds are queued in the shared holesToAdd list by
 * AddHole and only built after every change has been applied. Property updates and removals branch
 * on whether the assembly is multi-region. SplitHolesPattern separately turns a patterned hole
 * feature into individual holes or cutouts and then deletes the pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;
using static Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.HoleFactory;

// ReSharper disable AccessToDisposedClosure

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal partial class BoardAssemblyImporter : IDisposable
    {
        private void ProcessHolesCutoutsBoardAreas(IList<DesignChangeItemsViewModel> changes, ref bool isDecalUpdateRequired)
        {
            // holesToAdd is filled by AddHole while changes are applied and consumed at the end of
            // ProcessHolesCutouts; clearing it here keeps holes queued by an earlier call from
            // being built again.
            holesToAdd.Clear();

            // This is a deferred query, so every Any, Where and Count below re-runs it over all
            // change view models.
            IEnumerable<DesignChangeItem> holesCutoutsChangeItems = changes
               .SelectMany(c => c.Changes)
               .Where(x => x.ObjectType == DataChangeObjectType.HOLE ||
                           x.ObjectType == DataChangeObjectType.CUTOUT ||
                           x.ObjectType == DataChangeObjectType.AREA);

            // Returning here leaves isDecalUpdateRequired exactly as the caller passed it.
            if (!holesCutoutsChangeItems.Any())
            {
                return;
            }

            // The |= keeps a true value set by earlier processing. PROPERTY-only changes never
            // raise the flag; a single PROPERTY change on a hole leaves it false if it came in
            // false.
            isDecalUpdateRequired |= holesCutoutsChangeItems.Any(c => c.ChangeType == DataChangeType.CREATE  ||
                                                                      c.ChangeType == DataChangeType.DELETE  ||
                                                                      c.ChangeType == DataChangeType.PLACEMENT ||
                                                                      c.ChangeType == DataChangeType.SHAPE);

            // Board areas are handled before holes and cutouts. Each branch gets its own filtered
            // view of the same query.
            IEnumerable<DesignChangeItem> boardAreaChangeItems = holesCutoutsChangeItems.Where(x=> x.ObjectType == DataChangeObjectType.AREA);
            ProcessBoardAreas(boardAreaChangeItems);

            IEnumerable<DesignChangeItem> rest = holesCutoutsChangeItems.Where(x=> x.ObjectType == DataChangeObjectType.CUTOUT || x.ObjectType == DataChangeObjectType.HOLE);
            ProcessHolesCutouts(rest);
        }

        private void ProcessBoardAreas(IEnumerable<DesignChangeItem> boardAreaChangeItems)
        {
            if (!boardAreaChangeItems.Any())
            {
                return;
            }

            // One logging scope covers the whole area pass; per-item debug messages go through it.
            using (ScopesLogger scopesLogger = new ScopesLogger(this.errorHandlingService))
            {
                RaiseProgressStatusChanged("Updating board areas");
                // The progress total is the number of area items. RaiseProgressIncremented sits
                // after the try/catch, so it runs once per item even when the item fails.
                RaiseProgressStarted(boardAreaChangeItems.Count());

                foreach (DesignChangeItem change in boardAreaChangeItems)
                {
                    RaiseProgressStatusChanged("Applying Board Area Change...");

                    // Each change has its own try/catch, so one failing area is logged and the
                    // remaining areas are still applied.
                    try
                    {
                        scopesLogger.Debug($"Applying change {change}");
                        switch (change.ChangeType)
                        {
                            case DataChangeType.CREATE:
                                ApplyBoardAreaAdditionChange(change);
                                break;
                            case DataChangeType.DELETE:
                                ApplyBoardAreaRemovalChange(change);

                                break;
                            case DataChangeType.PROPERTY:
                                // Only the new object is used for a property update. A NewObject
                                // that is not a BoardArea throws on the cast, and the catch below
                                // logs it. Area PLACEMENT and SHAPE changes fall to the default
                                // branch even though they set the decal flag.
                                ApplyBoardAreaProperties(change.ObjectDesignator, (BoardArea)change.NewObject);
                                break;
                            default:
                                errorHandlingService.LogError($"Unsupported change type: {change.ChangeType}");
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        errorHandlingService.LogError($"Error while applying change for Board Area '{change.ObjectDesignator}'", e);
                    }

                    RaiseProgressIncremented();
                }
            }
        }

        private void ProcessHolesCutouts(IEnumerable<DesignChangeItem> holesCutoutsChangeItems)
        {
            if (!holesCutoutsChangeItems.Any())
            {
                return;
            }

            using (ScopesLogger scopesLogger = new ScopesLogger(this.errorHandlingService))
            {
                RaiseProgressStatusChanged("Updating holes");
                RaiseProgressStarted(holesCutoutsChangeItems.Count());
                foreach (DesignChangeItem change in holesCutoutsChangeItems)
                {
                    // The object type enum is formatted by name, for example "Applying HOLE
                    // Change...".
                    RaiseProgressStatusChanged($"Applying {change.ObjectType} Change...");

                    try
                    {
                        scopesLogger.Debug($"Applying change {change}");

                        switch (change.ChangeType)
                        {
                            case DataChangeType.CREATE:
                                ApplyHolesCutoutsAdditionChange(change);
                                break;
                            case DataChangeType.DELETE:
                                ApplyHolesCutoutsRemovalChange(change);
                                break;
                            case DataChangeType.PLACEMENT:
                            case DataChangeType.SHAPE:
                                // Holes and cutouts are rebuilt when they move or change shape.
                                ApplyHolesCutoutsShapeChange(change);
                                break;
                            case DataChangeType.PROPERTY:
                                // A hole whose old version had no UniqueID and whose new version
                                // has one is removed and queued again rather than having its
                                // properties updated. Any other hole property change updates the
                                // existing feature in place.
                                if (change.ObjectType == DataChangeObjectType.HOLE &&
                                    change.OldObject is BoardHole oldHole &&
                                    string.IsNullOrEmpty(oldHole.UniqueID) &&
                                    change.NewObject is BoardHole newHole &&
                                    !string.IsNullOrEmpty(newHole.UniqueID))
                                {
                                    ReAddHole(change.ObjectDesignator, change.UniqueID);
                                }
                                else if (change.ObjectType == DataChangeObjectType.HOLE)
                                {
                                    ApplyHoleProperties(change.ObjectDesignator, change.UniqueID);
                                }
                                else if (change.ObjectType == DataChangeObjectType.CUTOUT)
                                {
                                    ApplyCutoutProperties(change.ObjectDesignator, change.UniqueID);
                                }
                                // PROPERTY changes only ever reach here for HOLE or CUTOUT items,
                                // so one of the branches above handles each of them.
                                break;
                            default:
                                errorHandlingService.LogError($"Unsupported change type: {change.ChangeType}");
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        errorHandlingService.LogError($"Error while applying change: {change.ChangeType} for object: {change.ObjectType}", e);
                    }

                    RaiseProgressIncremented();
                }

                // Distinct removes repeated entries by BoardHole equality. AddHole has already
                // filtered designator and UniqueID matches, so this only drops entries that
                // compare equal.
                holesToAdd = holesToAdd.Distinct().ToList();

                // This is a second progress phase sized to the queued holes. The creation loop has
                // no per-item try/catch, so an exception from AddHoleInternal ends the loop and
                // leaves this method.
                RaiseProgressStarted(holesToAdd.Count());
                foreach (BoardHole boardHole in holesToAdd)
                {
                     scopesLogger.Debug($"Creating hole {boardHole}");
                     // Queued holes are built against the importer's regions, unlike the holes
                     // created by SplitHolesPattern.
                     AddHoleInternal(boardHole, regions);
                     RaiseProgressIncremented();
                }
            }
        }

        private void ApplyBoardAreaAdditionChange(DesignChangeItem change)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // The area is built from the change's NewObject and the importer's regions.
                AddBoardAreaInternal((BoardArea)change.NewObject, regions);
            }
        }

        private void ApplyHolesCutoutsAdditionChange(DesignChangeItem change)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // The object is looked up again from the current board data by designator and
                // UniqueID; change.NewObject is not used. Holes are only queued here, while
                // cutouts are created immediately. Any other object type is ignored.
                BoardObject boardObjectToAdd = boardContext.BoardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);
                switch (boardObjectToAdd.ObjectType)
                {
                    case BoardObjectType.HOLE:
                        AddHole((BoardHole)boardObjectToAdd);
                        break;
                    case BoardObjectType.CUTOUT:
                        AddCutoutInternal((BoardCutout) boardObjectToAdd);
                        break;
                }
            }
        }

        private void ApplyBoardAreaRemovalChange(DesignChangeItem change)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                RemoveBoardArea(change.ObjectDesignator);
            }
        }

        private void ApplyHolesCutoutsRemovalChange(DesignChangeItem change)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                RemoveBoardHoleCutout(change.ObjectDesignator, change.UniqueID);
            }
        }

        private void ApplyHolesCutoutsShapeChange(DesignChangeItem change)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // PLACEMENT and SHAPE both come here, so a moved hole or cutout is removed and
                // rebuilt from current board data.
                if (change.ObjectType == DataChangeObjectType.HOLE)
                {
                    ReAddHole(change.ObjectDesignator, change.UniqueID);
                }
                else if (change.ObjectType == DataChangeObjectType.CUTOUT)
                {
                    ReAddCutout(change.ObjectDesignator, change.UniqueID);
                }
            }
        }

        private void ApplyHoleProperties(string designator, string uniqueId)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // Multi-region assemblies use the RF variant; single boards update the hole
                // feature directly.
                if (assemblyExplorer.IsMultiregion)
                {
                    ApplyHolePropertiesRF(designator, uniqueId);
                }
                else
                {
                    ApplyHolePropertiesForSingleBoard(designator, uniqueId);
                }
            }
        }

        private void ApplyHolePropertiesForSingleBoard(string designator, string uniqueId)
        {
            // Nothing is changed unless both a matching hole feature exists in the model and the
            // board data holds a BoardHole for the same designator and UniqueID.
            BoardAssembly.HoleFeature holeFeature = assemblyExplorer.GetHoleFeature(designator, uniqueId);
            if (boardContext.BoardData.GetBoardObjectByDesignator(designator, uniqueId) is BoardHole boardHole && holeFeature != null)
            {
                // That's a hole
                holeFeature.Feature.ChangeName(Naming.MakePadName(boardHole.Designator));
                // The order is rename, then collaboration attributes, then hole properties, all on
                // the same feature.
                Hosting.HoleFactory.MarkFeatureWithCollaborationAttributes(holeFeature.Feature, boardHole);
                Hosting.HoleFactory.UpdateHoleProperties(boardContext.BoardOutlinePart, holeFeature.Feature, boardHole);
            }
        }

        private void ApplyCutoutProperties(string designator, string uniqueId)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                if (assemblyExplorer.IsMultiregion)
                {
                    ApplyCutoutPropertiesRF(designator, uniqueId);
                }
                else
                {
                    ApplyCutoutPropertiesForSingleBoard(designator, uniqueId);
                }
            }
        }

        private void ApplyCutoutPropertiesForSingleBoard(string designator, string uniqueId)
        {
            BoardAssembly.HoleFeature holeFeature = assemblyExplorer.GetHoleFeature(designator, uniqueId);
            // Cutout properties are stored as four string parameters on the feature, each written
            // with a length of 80. A missing feature or a non-cutout object leaves the model
            // unchanged.
            if (boardContext.BoardData.GetBoardObjectByDesignator(designator, uniqueId) is BoardCutout boardCutout && holeFeature != null)
            {
                holeFeature.Feature.SetStringProperty("MelnotroMCAD_Cutout", boardCutout.Designator, 80);
                holeFeature.Feature.SetStringProperty("MelnotroMCAD_HoleOrig", boardCutout.OriginalDesignator, 80);
                holeFeature.Feature.SetStringProperty("MelnotroMCAD_AssociatedComponent", boardCutout.AssociatedComponentDesignator, 80);
                holeFeature.Feature.SetStringProperty("MelnotroMCAD_HoleUID", boardCutout.UniqueID, 80);
            }
        }

        private void ApplyBoardAreaProperties(string designator, BoardArea newObject)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                if (assemblyExplorer.IsMultiregion)
                {
                    ApplyBoardAreaPropertiesRF(designator, newObject);
                }
                else
                {
                    ApplyBoardAreaPropertiesForSingleBoard(designator, newObject);
                }
            }
        }

        private void ApplyBoardAreaPropertiesForSingleBoard(string designator, BoardArea newObject)
        {
            // Existing areas are read back from the board outline part as a map from area data to
            // its feature.
            Dictionary<BoardArea, ProFeature> boardAreas = BoardAssemblyExporter.GetBoardAreas(this.boardContext.BoardOutlinePart);
            // The first area whose designator matches is updated; if none matches, the change is
            // skipped silently.
            BoardArea boardArea = boardAreas.Keys.FirstOrDefault(k => k.Designator == designator);
            if (boardArea == null)
            {
                return;
            }

            BoardAreaExtension.SetProperties(boardAreas[boardArea], newObject);
        }

        private void AddHole(BoardHole boardHole)
        {
            // We need to store holes that are not present as features now. Designator may change in such cases
            IEnumerable<BoardHole> holesNotInDomain = holesToAdd.Where(h => string.IsNullOrEmpty(h.UniqueID));
            // Queued holes are split by whether they have a UniqueID, because the two groups are
            // matched differently below.
            IEnumerable<BoardHole> holesToAddFeatures = holesToAdd.Where(h => !string.IsNullOrEmpty(h.UniqueID));

            // An incoming hole is skipped if a queued hole without a UniqueID has the same
            // Designator, whatever the incoming UniqueID is. It is also skipped if a queued hole
            // with a UniqueID matches both OriginalDesignator and UniqueID. For example, with a
            // queued hole of Designator "H1" and an empty UniqueID, a later "H1" with UniqueID "x"
            // is not added.
            if (holesNotInDomain.Any(h => h.Designator == boardHole.Designator) ||
                holesToAddFeatures.Any(h => h.OriginalDesignator == boardHole.OriginalDesignator && h.UniqueID == boardHole.UniqueID))
            {
                return;
            }

            holesToAdd.Add(boardHole);
        }

        private ProFeature AddHoleInternal(BoardHole boardHole, Dictionary<BoardRegion, ComplexShape> regionsAndContours = null)
        {
            // regionsAndContours defaults to null, which is how SplitHolesPattern calls it.
            return Hosting.HoleFactory.CreateHole(boardHole, frontSurfaceReference, backSurfaceReference, datumXEdgeReference, datumYEdgeReference,
                boardContext, assemblyExplorer, regionsAndContours);
        }

        private void AddBoardAreaInternal(BoardArea boardArea, Dictionary<BoardRegion, ComplexShape> regions, Dictionary<BoardRegion, ComplexShape> regionsToValidateBoardAreaIsOnFlexOnly = null)
        {
            // Forwards the importer's own context, geometry service and assembly explorer to the
            // static overload.
            AddBoardAreaInternal(boardArea, boardContext, boardGeometryService, assemblyExplorer, regions, regionsToValidateBoardAreaIsOnFlexOnly);
        }

        /// <summary>
        /// Static so it can run without an importer instance. It returns the features created for
        /// the area, which may be an empty list.
        /// </summary>
        internal static List<ProFeature> AddBoardAreaInternal(BoardArea boardArea, BoardContext boardContext,
            IBoardGeometryService boardGeometryService, BoardAssembly assemblyExplorer,
            Dictionary<BoardRegion, ComplexShape> regions = null,
            Dictionary<BoardRegion, ComplexShape> regionsToValidateBoardAreaIsOnFlexOnly = null)
        {
            List<ProFeature> feature = BoardAreaExtension.CreateBoardAreaFeature(boardArea, boardContext, out bool fixMicroSegments,
                out BoardPoint[] outlineFlattened, boardGeometryService, assemblyExplorer, regions);

            // The micro-segment flag set during feature creation only produces a warning; the area
            // is still returned.
            if (fixMicroSegments)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageMicroSegmentsFixed, boardArea.Designator));
            }

            // When no feature was made on a multi-region board and a flattened outline is
            // available, the area is checked against the flex regions. That check uses
            // regionsToValidateBoardAreaIsOnFlexOnly when given, otherwise regions.
            if (!feature.Any() && Hosting.HoleFactory.IsMultiRegion(boardContext, assemblyExplorer, regions) && outlineFlattened != null)
            {
                ValidateBoardAreaIsOnFlexRegion(boardArea, boardContext, outlineFlattened, assemblyExplorer, regionsToValidateBoardAreaIsOnFlexOnly ?? regions);
            }

            return feature;
        }

        private void AddCutoutInternal(BoardCutout cutout)
        {
            AddCutoutInternal(cutout, boardContext, assemblyExplorer, boardGeometryService, regions);
        }

        private void AddCutoutInternal(BoardCutout cutout, Dictionary<BoardRegion, ComplexShape> regions)
        {
            AddCutoutInternal(cutout, boardContext, assemblyExplorer, boardGeometryService, regions);
        }

        internal static void AddCutoutInternal(BoardCutout cutout, BoardContext boardContext, BoardAssembly assemblyExplorer,
            IBoardGeometryService boardGeometryService, Dictionary<BoardRegion, ComplexShape> regions)
        {
            // The micro-segment warning and the returned errors are only logged when a feature was
            // created; a null result logs nothing here.
            if (Hosting.BoardCutoutExtension.CreateCutoutFeature(cutout, boardContext, boardGeometryService, out bool fixMicroSegments, out List<string> errors, assemblyExplorer, regions) != null)
            {
                if (fixMicroSegments)
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageMicroSegmentsFixed, cutout.Designator));
                }

                errors.ForEach(e => MechatronicAddin.ErrorHandlingService.LogError(e));
            }
        }

        private void ReAddHole(string designator, string uniqueId)
        {
            // The existing feature is removed first. If the board data no longer holds a BoardHole
            // for this designator and UniqueID, the hole stays removed.
            RemoveBoardHoleCutout(designator, uniqueId);
            BoardHole boardHole = boardContext.BoardData.GetBoardObjectByDesignator(designator, uniqueId) as BoardHole;

            if (boardHole == null)
            {
                return;
            }

            // Re-adding only queues the hole. The feature is built at the end of
            // ProcessHolesCutouts after all removals have run.
            AddHole(boardHole);
        }

        /// <summary>
        /// Each pattern member becomes a standalone hole or cutout before the pattern and its
        /// sketch are deleted. Holes here are created immediately with no regions, not queued.
        /// </summary>
        private void SplitHolesPattern(ProPart part, ProFeature holeFeature)
        {
            ProPattern pattern = holeFeature.Pattern;             //get pattern properties
            IEnumerable<ProFeature> patternMembers = pattern.GetMembers();
            // For the 911 feature type, every member is turned into a hole independently, and
            // members that yield no hole are skipped.
            if (holeFeature.FeatureType == 911) //create holes from pierce hole features
            {
                foreach (ProFeature patternMember in patternMembers)
                {
                    BoardHole boardHole = BoardAssemblyExporter.MakeHole(boardContext, part, patternMember);
                    if (boardHole != null)
                    {
                        AddHoleInternal(boardHole);
                    }
                }
            }
            else  //create holes from extruded hole features
            {
                // The first member decides the path for the whole pattern. If it yields a single
                // round hole, every member is treated as a hole; otherwise every member is
                // converted to cutouts.
                ProFeature firstMember = patternMembers.First();
                BoardHole boardHole = BoardAssemblyExporter.MakeExtrudedHole(part, firstMember);

                if (boardHole != null)  //if the sketch was one round hole
                {
                    AddHoleInternal(boardHole);

                    foreach (ProFeature patternMember in patternMembers.Skip(1))
                    {
                        boardHole = BoardAssemblyExporter.MakeExtrudedHole(part, patternMember); //create its pattern
                        if (boardHole != null)
                        {
                            AddHoleInternal(boardHole);
                        }
                    }
                }
                else  //if the sketch was circles composite, all were conductor - create cutouts from each pierce hole feature
                {
                    foreach (ProFeature patternMember in patternMembers)
                    {
                        // The new list is replaced by the out parameter of MakeCutouts.
                        List<string> errors = new List<string>();
                        IEnumerable<BoardCutout> cutouts = BoardAssemblyExporter.MakeCutouts(part, patternMember, out errors);

                        foreach (BoardCutout cutout in cutouts)
                        {
                            // This repeats the static AddCutoutInternal logic but logs the
                            // micro-segment warning through the instance error handling service.
                            if (Hosting.BoardCutoutExtension.CreateCutoutFeature(cutout, boardContext, boardGeometryService, out bool fixMicroSegments,
                                out List<string> errors1, assemblyExplorer, regions) != null)
                            {
                                if (fixMicroSegments)
                                {
                                    errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageMicroSegmentsFixed, cutout.Designator));
                                }

                                errors1.ForEach(e => MechatronicAddin.ErrorHandlingService.LogError(e));
                            }
                        }
                    }
                }
            }

            // The leader and its sketch are fetched only after every member has been converted.
            // The sketch is looked up from the leader before the leader is removed.
            ProFeature featureLeader = pattern.GetLeader();   //get leader member
            ProFeature sketch = Hosting.ExtrudeFactory.GetSketcherFeature(featureLeader);

            featureLeader.Remove();                         //delete the pattern
            // Pattern leaders without a sketch feature only have the leader removed.
            if (sketch != null)
            {
                sketch.Remove();
            }
        }

        private void RemoveBoardHoleCutout(string designator, string uniqueId)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // Multi-region assemblies use the RF removal; single boards remove the feature
                // directly. Both ReAddHole and DELETE changes go through here.
                if (assemblyExplorer.IsMultiregion)
                {
                    RemoveHoleCutoutRF(designator, uniqueId);
                }
                else
                {
                    RemoveBoardHoleCutoutForSingleBoard(designator, uniqueId);
                }
            }
        }
    }
}
