/*
 * Wraps one SolidWorks Hole Wizard feature and its location sketch as a group of board holes that
 * share one diameter, or one slot size and rotation. An instance is either built from a board
 * hole, with no feature yet, or loaded from an existing feature. Loading reads hole info from an
 * attribute on the sketch, matches it to sketch point ids, and drops stale entries. Callers queue
 * removals, additions, moves and property changes, then ProcessChanges applies them: it creates
 * the feature on the first add, or edits the sketch, rebuilds and saves the hole info.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// One instance stands for one hole group; IsFit decides whether a further board hole can join
    /// it instead of needing a new feature.
    /// </summary>
    public class SwHoleWizard : ISwHolesObject
    {
        public const string SwFeatureName = "HoleWzd";
        public const string DefaultAttributeName = "ComponentsHoles";
        public const string SelectTypeFace = "FACE";

        /// <summary>
        /// Passed to FeatureManager.CreateDefinition to obtain the WizardHoleFeatureData2 used when
        /// a circle hole feature is created.
        /// </summary>
        private const int HoleWizardFeatureId = 25;

        private ModelDoc2 partModelDoc;
        private Feature holeWzdFeature;
        private Feature sketchFeature;
        private WizardHoleFeatureData2 holeFeatureDefinition;
        private swWzdHoleTypes_e wzdHoleType;
        /// <summary>
        /// Hole info keyed by a string key: a designator for entries made by DesignateEntities, a
        /// UniqueKey for added holes. Each entry's id links it to a sketch point, and Save persists
        /// the whole set on the sketch feature.
        /// </summary>
        private SwMultiHoleInfo holesInfo = new SwMultiHoleInfo();

        /// <summary>
        /// Sketch locations by point id that have no hole info yet; DesignateEntities moves them
        /// into boardHolesGeometry.
        /// </summary>
        private Dictionary<int, BoardPoint> unresolvedGeometry = new Dictionary<int, BoardPoint>();
        /// <summary>
        /// Sketch locations that have matching hole info; RetrieveHoles reports only holes found
        /// here.
        /// </summary>
        private Dictionary<int, BoardPoint> boardHolesGeometry = new Dictionary<int, BoardPoint>();

        /// <summary>
        /// These queues are filled by the Enqueue methods and change nothing in the model until
        /// ProcessChanges drains them.
        /// </summary>
        private List<BoardObjectUnique> removeQueue = new List<BoardObjectUnique>();
        private List<BoardHole> addQueue = new List<BoardHole>();
        private List<BoardHole> moveQueue = new List<BoardHole>();
        private Dictionary<BoardHole, string> propetyHoleQueue = new Dictionary<BoardHole, string>();

        private bool isSlot = false;

        /// <summary>
        /// Kept in board units; for a slot it also serves as the slot width and as boardSlotSize.Y.
        /// </summary>
        private int boardHoleDiameter;
        private BoardPoint boardSlotSize;
        private double boardSlotRotation;

        /// <summary>
        /// Leaves holeWzdFeature null, so the first ProcessChanges creates the feature from the add
        /// queue; the given hole only sets the group's shape and is not queued.
        /// </summary>
        public SwHoleWizard(ModelDoc2 modelDoc, BoardHole hole)
        {
            this.partModelDoc = modelDoc;
            this.boardHoleDiameter = hole.Diameter;
            this.isSlot = hole.HoleType == HoleType.Slot;
            if (isSlot)
            {
                this.boardSlotSize = hole.Size;
                this.boardSlotRotation = hole.Rotation;
            }
        }

        /// <summary>
        /// A circle never fits a slot group and a slot never fits a circle group; any other hole
        /// type never fits.
        /// </summary>
        public bool IsFit(BoardHole hole)
        {
            switch (hole.HoleType)
            {
                case HoleType.Circle:
                    return !isSlot
                        && MathUtilities.AreClose(boardHoleDiameter, hole.Diameter, 10);
                    
                case HoleType.Slot:
                    // Slots must agree in both size and rotation, so an equal slot turned to
                    // another angle needs its own feature.
                    return isSlot
                        && MathUtilities.AreClose(boardSlotSize, hole.Size, 10)
                        && MathUtilities.AreCloseAngle(boardSlotRotation, hole.Rotation, 0.1, 180);

                default:
                    return false;
            }
        }

        public SwHoleWizard(ModelDoc2 modelDoc, Feature feature)
        {
            // With a null feature every field keeps its default, giving an empty circle group with
            // no model objects.
            if (feature == null)
                return;

            this.partModelDoc = modelDoc;
            this.holeWzdFeature = feature;

            // The hole feature's first sub-feature is used as the sketch that carries the hole
            // locations and the info attribute.
            sketchFeature = (Feature)holeWzdFeature.GetFirstSubFeature();
            holeFeatureDefinition = (WizardHoleFeatureData2)feature.GetDefinition();

            var attribute = SwDocFeatures.GetSpecificAttribute(sketchFeature);
            // Info is loaded only when the attribute's definition is the registered hole
            // attribute; otherwise holesInfo stays empty and every sketch point ends up
            // unresolved.
            if (attribute != null 
                && (AttributeDef)attribute.GetDefinition() == SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject)
            {
                this.holesInfo.Load(sketchFeature, attribute);
            }

            this.wzdHoleType = (swWzdHoleTypes_e)holeFeatureDefinition.Type;

            double holeDiameter = holeFeatureDefinition.ThruHoleDiameter;

            this.boardHoleDiameter = SwUnitConverter.SwToPcb(holeDiameter);

            var sketch = (Sketch)sketchFeature.GetSpecificFeature2();
            this.isSlot = this.wzdHoleType == swWzdHoleTypes_e.swSlotThru;
            if (isSlot)
            {
                // X is the slot length from the definition, Y the thru diameter, both converted to
                // board units.
                this.boardSlotSize = new BoardPoint(
                    SwUnitConverter.SwToPcb(holeFeatureDefinition.Length), 
                    this.boardHoleDiameter);

                double slotPositionRadians = SwHoleWzdSketch.GetSlotDirection(sketch);
                this.boardSlotRotation = MathUtilities.RadiansToDegrees(slotPositionRadians);
            } 

            // Example: sketch ids {1,2,3} and stored info for ids 2 and 5 leave 1 and 3
            // unresolved, move 2 into boardHolesGeometry, and mark the entry for 5 invalid.
            this.unresolvedGeometry = SwHoleWzdSketch.GetHoleLocations(sketch, holeFeatureDefinition);
            var invalidIds = new List<string>();
            foreach (var kv in holesInfo.HolesInfo)
            {
                // Because a matched id is removed from unresolvedGeometry, a second info entry
                // with the same id lands in the else branch and is dropped as invalid.
                if (unresolvedGeometry.ContainsKey(kv.Value.id))
                {
                    var loc = unresolvedGeometry[kv.Value.id];
                    this.boardHolesGeometry.Add(kv.Value.id, loc);
                    unresolvedGeometry.Remove(kv.Value.id);
                }
                else
                {
                    invalidIds.Add(kv.Key);
                }
            }

            // Info is written back only when stale entries were removed, so a clean load does not
            // touch the document.
            if (invalidIds.Any())
            {
                foreach (var id in invalidIds)
                {
                    holesInfo.Remove(id);
                }
                holesInfo.Save(sketchFeature, this.partModelDoc);
            }
        }

        /// <summary>
        /// Uses ActualDesignator rather than the stored designator field.
        /// </summary>
        public IEnumerable<string> Designators =>
            holesInfo.HolesInfo.Select(p => p.Value.ActualDesignator);

        /// <summary>
        /// Gives every unresolved sketch point a new designator and hole info, then saves. The
        /// shared designators set is extended at once, so each new designator is unique both among
        /// this group's points and across other groups using the same set.
        /// </summary>
        public void DesignateEntities(HashSet<string> designators)
        {
            if (!unresolvedGeometry.Any())
                return;

            HoleType holeType = isSlot ? HoleType.Slot : HoleType.Circle;
            foreach (var item in unresolvedGeometry)
            {
                string designator = SwHoleCollector.MakeNewDesignator(holeType, designators);
                designators.Add(designator);
                SwHoleInfo holeInfo = new SwHoleInfo
                {
                    designator = designator,
                    id = item.Key,
                    holeType = holeType,
                    isPlated = 0
                };
                boardHolesGeometry.Add(item.Key, item.Value);
                holesInfo.Add(designator, holeInfo);
            }

            // Clearing makes a repeated call return at the early check.
            unresolvedGeometry.Clear();
            holesInfo.Save(sketchFeature, partModelDoc);
        }

        public bool IsContains(string designator) => holesInfo.IsContains(designator);

        /// <summary>
        /// Lazily yields one BoardHole per info entry that has geometry; entries without a location
        /// are skipped. For a circle of diameter 800 the size is (800, 800) and rotation 0.
        /// </summary>
        public IEnumerable<BoardHole> RetrieveHoles()
        {
            var size = isSlot ? boardSlotSize : new BoardPoint(
                boardHoleDiameter,
                boardHoleDiameter);

            double rotation = isSlot? boardSlotRotation : 0;

            foreach (var hi in holesInfo.HolesInfo)
            {
                if (boardHolesGeometry.ContainsKey(hi.Value.id))
                {
                    yield return new BoardHole
                    {
                        MultiHoleSketchId = hi.Value.id,
                        Designator = hi.Value.designator,
                        AssociatedComponentDesignator =
                            SwMultiHoleInfo.AssociatedComponentDesignator(hi.Value.ActualDesignator),
                        IsPlated = hi.Value.isPlated == 1,
                        HoleType = isSlot ? HoleType.Slot : HoleType.Circle,
                        Diameter = boardHoleDiameter,
                        Size = size,
                        Location = boardHolesGeometry[hi.Value.id],
                        Rotation = rotation,
                        UniqueID = hi.Value.uniqueID,
                        OriginalDesignator = hi.Value.originalDesignator
                    };
                }
            }
        }

        public IEnumerable<BoardCutout> RetrieveCutouts()
        {
            return Enumerable.Empty<BoardCutout>();
        }

        public void EnqueueRemoving(BoardObjectUnique hole)
        {
            removeQueue.Add(hole);
        }

        public void EnqueueAdding(BoardHole hole)
        {
            addQueue.Add(hole);
        }

        public void EnqueueAdding(BoardCutout cutout)
        {
            // A hole wizard group only holds holes, so cutouts are refused rather than queued.
            throw new NotSupportedException("Cutouts are not supported by hole wizard features.");
        }

        public void EnqueueMoving(BoardHole hole)
        {
            moveQueue.Add(hole);
        }

        /// <summary>
        /// Returns at once when all four queues are empty. With no feature yet, only additions are
        /// acted on and the other queues stay pending.
        /// </summary>
        public void ProcessChanges(ModelDoc2 modelDoc)
        {
            if (!addQueue.Any() && !removeQueue.Any() && !moveQueue.Any() && !propetyHoleQueue.Any())
                return;

            if (holeWzdFeature == null)
            {
                if (!addQueue.Any())
                    return;
                CreateMultiHole(addQueue, partModelDoc);
                // The add queue is kept when creation returned no feature, for example when no
                // face was picked, so a later call tries again.
                if (holeWzdFeature != null)
                    addQueue.Clear();
            }
            else
                UpdateMultiHole(partModelDoc);
        }

        /// <summary>
        /// Applies removals, moves, additions and property changes in that order, then rebuilds and
        /// saves the hole info.
        /// </summary>
        private void UpdateMultiHole(ModelDoc2 modelDoc)
        {
            Sketch sketch = (Sketch)sketchFeature.GetSpecificFeature();

            if (removeQueue.Any())
            {
                // Sketch ids are looked up before the info entries are removed, since GetInfo can
                // no longer find them afterwards.
                var ids = new HashSet<int>();
                foreach (var h in removeQueue.Select(h => holesInfo.GetInfo(h.Designator, h.UniqueID))
                    .Where(i => i != null).Select(i => i.id))
                {
                    ids.Add(h);
                }

                foreach (var hole in removeQueue)
                {
                    holesInfo.Remove(hole.UniqueKey);
                }

                // When the last hole is removed and nothing is to be added, the whole feature and
                // its children are deleted and both fields nulled, so a later add creates a new
                // feature. Moves and property changes stay queued in this branch.
                if (!holesInfo.HolesInfo.Any() && !addQueue.Any())
                {
                    removeQueue.Clear();
                    modelDoc.ClearSelection2(true);
                    holeWzdFeature.Select(false);
                    modelDoc.Extension.DeleteSelection2((int)(swDeleteSelectionOptions_e.swDelete_Absorbed | swDeleteSelectionOptions_e.swDelete_Children));
                    holeWzdFeature = null;
                    sketchFeature = null;
                    modelDoc.ForceRebuild3(false);
                    return;
                }

                SwHoleWzdSketch.RemoveHoleLocations(ids, modelDoc, sketch);
                removeQueue.Clear();
            }

            if (moveQueue.Any())
            {
                var locations = new Dictionary<int, BoardPoint>();

                // A hole is found by designator first and by UniqueID only when that fails; holes
                // found by neither are ignored.
                foreach (var hole in moveQueue)
                {
                    var holeInfo = holesInfo.GetInfo(hole.Designator);
                    if (holeInfo == null && !string.IsNullOrEmpty(hole.UniqueID))
                    {
                        holeInfo = holesInfo.GetInfo(hole.UniqueID);
                    }
                    if (holeInfo != null)
                        locations.Add(holeInfo.id, hole.Location);
                }
                if (locations.Any())
                    SwHoleWzdSketch.MoveHoleLocations(locations, modelDoc, sketch);

                moveQueue.Clear();
            }

            

            if (addQueue.Any())
            {
                // Locations go into the sketch first; the info entries keyed by UniqueKey follow.
                SwHoleWzdSketch.AppendHoleLocations(addQueue, modelDoc, sketch);
                foreach (var hole in addQueue)
                {
                    holesInfo.Add(hole.UniqueKey, SwHoleInfo.CreateFromBoardHole(hole));
                }

                addQueue.Clear();
            }

            if (propetyHoleQueue.Any())
            {
                // The new unique id replaces the stored one, and the current designator is kept as
                // originalDesignator.
                foreach (var kv in this.propetyHoleQueue)
                {
                    string designator = kv.Key.Designator;
                    string uniqueID = kv.Key.UniqueID;
                    var holeInfo = holesInfo.GetInfo(designator, uniqueID);
                    if (holeInfo != null)
                    {
                        holeInfo.uniqueID = kv.Value;
                        holeInfo.originalDesignator = holeInfo.designator;
                    }
                }
                this.propetyHoleQueue.Clear();
            }

            // Rebuilds before the info is written to the sketch feature.
            modelDoc.ForceRebuild3(false);
            holesInfo.Save(sketchFeature, modelDoc);
        }

        /// <summary>
        /// Picks a face at the hole location, or near it, as the placement face and creates a
        /// through-all circle hole whose diameter comes from boardHoleDiameter. Returns null when
        /// no face is selected.
        /// </summary>
        private Feature CreateCircleStraightHoleWzd(BoardPoint location, ModelDoc2 modelDoc)
        {
            var mdlExt = modelDoc.Extension;
            double x0 = SwUnitConverter.PcbToSw(location.X);
            double y0 = SwUnitConverter.PcbToSw(location.Y);
            double z0 = SwUnitConverter.PcbToSw(location.Z);
            bool selected = mdlExt.SelectByID2(string.Empty, SelectTypeFace, x0, y0, z0, false, 0, null, 0);
            if (!selected)
            {
                selected = TrySelectFaceNearThePoint(mdlExt, x0, y0, z0);
            }
            if (!selected)
            {
                return null;
            }
            var featureManager = modelDoc.FeatureManager;
            var holeWzdSelector = (WizardHoleFeatureData2)featureManager.CreateDefinition(HoleWizardFeatureId);
            holeWzdSelector.InitializeHole(2,
                                         0,
                                         18,
                                         "#1",
                                         (int)swEndConditions_e.swEndCondThroughAll);

            holeWzdSelector.ThruHoleDiameter   = SwUnitConverter.PcbToSw(boardHoleDiameter);

            return featureManager.CreateFeature(holeWzdSelector);
        }

        /// <summary>
        /// Tries a 3 by 3 grid around the point at the same z, offset by the converted hole
        /// diameter, and stops at the first successful pick. The order runs x0, x0-o, x0+o for x
        /// and, for each x, y0, y0-o, y0+o for y.
        /// </summary>
        private bool TrySelectFaceNearThePoint(ModelDocExtension swModelDocExt, 
            double x0, double y0, double z0)
        {
            double holeRadiusMm = SwUnitConverter.PcbToSw(boardHoleDiameter);
            double[] xs = new double[] { x0, x0- holeRadiusMm, x0+ holeRadiusMm};
            double[] ys = new double[] { y0, y0- holeRadiusMm, y0+ holeRadiusMm};
            foreach (var x in xs)
            {
                foreach (var y in ys)
                {
                    if (swModelDocExt.SelectByID2(string.Empty, SelectTypeFace, x, y, z0, 
                            false, 0, null, 0))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The face pick result is not checked here. The slot width comes from boardSlotSize.Y
        /// after unit conversion.
        /// </summary>
        private Feature CreateSlotStraightHoleWzd(BoardPoint location, ModelDoc2 modelDoc)
        {
            var mdlExt = modelDoc.Extension;
            double x0 = SwUnitConverter.PcbToSw(location.X);
            double y0 = SwUnitConverter.PcbToSw(location.Y);
            double z0 = SwUnitConverter.PcbToSw(location.Z);
            mdlExt.SelectByID2(string.Empty, SelectTypeFace, x0, y0, z0, false, 0, null, 0);

            var swFeatureMgr = modelDoc.FeatureManager;
            double hd = SwUnitConverter.PcbToSw(boardSlotSize.Y);
            // Creates a through-all slot hole with hd as its width; the remaining arguments are
            // passed as fixed values.
            return swFeatureMgr.HoleWizard5(
                8,
                0,
                18,
                "#1",
                (int)swEndConditions_e.swEndCondThroughAll,
                hd,
                0.00041148,
                -1,
                1,
                Melnotro.Designer.Mechatronic.Contracts.MathUtilities.DegreesToRadians(0),
                Melnotro.Designer.Mechatronic.Contracts.MathUtilities.DegreesToRadians(0),
                Melnotro.Designer.Mechatronic.Contracts.MathUtilities.DegreesToRadians(0),
                Melnotro.Designer.Mechatronic.Contracts.MathUtilities.DegreesToRadians(0),
                Melnotro.Designer.Mechatronic.Contracts.MathUtilities.DegreesToRadians(0),
                Melnotro.Designer.Mechatronic.Contracts.MathUtilities.DegreesToRadians(0),
                1,
                -1,
                -1,
                -1,
                -1,
                "",
                false,
                true,
                true,
                true,
                true,
                false);
        }

        /// <summary>
        /// The feature is placed at the first hole's location and its sketch is then rebuilt from
        /// all holes. Callers pass a non-empty sequence, since First throws on an empty one.
        /// </summary>
        private void CreateMultiHole(IEnumerable<BoardHole> holes, ModelDoc2 modelDoc)
        {
            this.partModelDoc = modelDoc;
            var first = holes.First();
            holeWzdFeature = isSlot ? 
                CreateSlotStraightHoleWzd(first.Location, modelDoc) : 
                CreateCircleStraightHoleWzd(first.Location, modelDoc);
            // With no feature nothing is recorded, and holesInfo is unchanged.
            if (holeWzdFeature == null)
            {
                return;
            }

            sketchFeature = (Feature)holeWzdFeature.GetFirstSubFeature();

            if (isSlot)
            {
                SwHoleWzdSketch.CreateSlotSketch(
                    holes,
                    modelDoc,
                    (Sketch)sketchFeature.GetSpecificFeature());
            } else
            {
                SwHoleWzdSketch.CreateSketch(
                    holes,
                    modelDoc,
                    (Sketch)sketchFeature.GetSpecificFeature());
            }

            // Rebuilds before the info for every hole is added and saved.
            modelDoc.ForceRebuild3(false);

            foreach (var hole in holes)
            {
                holesInfo.Add(hole.UniqueKey, SwHoleInfo.CreateFromBoardHole(hole));
            }
            holesInfo.Save(sketchFeature, modelDoc);
        }

        public bool IsContainsComponentHoles(string componentDesignator) =>
            holesInfo.IsContainsComponentHoles(componentDesignator);

        /// <summary>
        /// Moves the sketch points that belong to one component, from its old 2D transform to its
        /// new one, inside an assembly. The sketch is selected by its name combined with
        /// selectionPath and put in edit mode before SwHoleWzdSketch updates the points. Returns
        /// quietly when there is no sketch or no hole belongs to the component.
        /// </summary>
        public void UpdateComponentHolesPositions(string designator, ModelDoc2 assembly,
            string selectionPath, 
            SwComponent2DTransform oldTransform2d, SwComponent2DTransform newTransform2d)
        {
            if (sketchFeature == null)
                return;

            Sketch sketch = (Sketch)sketchFeature.GetSpecificFeature();
            if (sketch == null)
                return;

            var holes = holesInfo.ComponentHoles(designator);
            if (holes == null ||! holes.Any())
                return;

            var ids = new HashSet<int>(holes.Select(h => h.id));

            var sketchName = ((Feature)sketch).Name;
            var sketchPath = sketchName + selectionPath;
            assembly.Extension.SelectByID2(sketchPath, "SKETCH", 0, 0, 0, false, 0, null, 0);
            assembly.EditSketch();
            assembly.ClearSelection2(true);

            SwHoleWzdSketch.UpdateHolePosition(sketch, assembly, ids,
                oldTransform2d, newTransform2d);
            
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the same hole is queued again before
        /// ProcessChanges clears the queue.
        /// </summary>
        public void EnqueuePropertyChanged(BoardHole hole, string uniqueID)
        { 
            propetyHoleQueue.Add(hole, uniqueID);
        }

        /// <summary>
        /// Suppression has no effect for this feature type.
        /// </summary>
        public void ExecuteSuppress() { }

        public void ExecuteUnSuppress() { }

        /// <summary>
        /// Deletes the hole feature and then the sketch feature, each from a fresh selection, and
        /// nulls both fields. holesInfo is left as it was.
        /// </summary>
        public void DeleteFeature()
        {
            if (holeWzdFeature != null)
            {
                partModelDoc.ClearSelection2(true);
                holeWzdFeature.Select2(true, -1);
                partModelDoc.DeleteSelection(false);
                holeWzdFeature = null;
            }

            if (sketchFeature != null)
            {
                partModelDoc.ClearSelection2(true);
                sketchFeature.Select2(true, -1);
                partModelDoc.DeleteSelection(false);
                sketchFeature = null;
            }
        }
    }
}
