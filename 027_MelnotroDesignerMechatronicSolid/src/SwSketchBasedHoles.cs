/*
 * Keeps one SolidWorks sketch of hole and cutout contours together with the extruded cut that cuts
 * them from the board, and maps each contour to stored hole info keyed by designator. The first
 * constructor starts with no sketch or cut, and these are created on the first call to
 * ProcessChanges that has additions. The second constructor loads stored info from an existing
 * sketch, binds each entry to a contour by entity id and drops entries that no longer match.
 * Callers queue changes through the Enqueue methods and apply them with ProcessChanges, which
 * removes, moves, adds and updates properties in that order, then rebuilds and saves.
 * RetrieveHoles and RetrieveCutouts convert the bound contours into board objects.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    // This class is representation of a collection of holes and cutouts created via sketch (only tool available for implementation as of 03.09.2020) 
    class SwSketchBasedHoles : ISwHolesObject
    {
        /// <summary>
        /// Set only by the constructors; when true, a new sketch is placed on the front plane,
        /// marked with the multi-region attribute and renamed.
        /// </summary>
        public bool IsMultiRegionBoardCutout { get; private set; }
        /// <summary>
        /// Starts true for a new object; for an existing one it is read from the name of the parent
        /// cut's attribute.
        /// </summary>
        public bool DeafultForComponentsSlotAndRectPads { get; set; }
        // Constant Name for "Deafult For Components Slot and Rectangular Pads" feature(multihole feature).
        public const string DefaultComponentSlotAndRectPadsFeature = "DefaultComponentSlotAndRectPads";
        // Constant Name for "Multi Region Board Cutout" feature(multi cutout feature/sketch).
        public const string MultiRegionBoardCutoutSketchFeature = "MultiRegionBoardCutoutSketch";
        /// <summary>
        /// Name given to a newly created multi-region cutout sketch so it can be told apart in the
        /// feature tree.
        /// </summary>
        public const string DefaultMultiRegionBoardCutoutSketchName = "Board Cutouts";
        // interface to SW document
        private ModelDoc2 modelDoc;
        // interface to SW feature that is responsible for hole creation
        private Feature parentFeature;
        // interface to SW feature that is the holes / cutouts "storage"
        private Feature sketchFeature;
        // Name of parent feature.
        private string parentFeatureName;

        // consolidated info about holes on this sketch
        private SwMultiHoleInfo holesInfo = new SwMultiHoleInfo();
        // BoardHole presentations corresponding to this sketch; access by designator
        private Dictionary<string, SwHole> boardHoles = new Dictionary<string, SwHole>();
        // geometry that has been reported after profile rebuild and that does not have a corresponding BoardHole
        private List<SwHoleGeometry> unresolvedGeometry;

        // holes and cutouts that intended to exclude(delete) from sketch.
        private List<BoardObjectUnique> removeQueue = new List<BoardObjectUnique>();
        // holes that intended to add to sketch.
        private List<BoardHole> addHoleQueue = new List<BoardHole>();
        // holes that intended to move in sketch.
        private List<BoardHole> moveHoleQueue = new List<BoardHole>();
        // cutouts that need to add to sketch.
        private List<BoardCutout> addCutoutQueue = new List<BoardCutout>();
        // holes whose properties change (only UniqueID)
        private Dictionary<BoardHole, string> propetyHoleQueue = new Dictionary<BoardHole, string>();

        //constructor for a newly created "holes" sketch
        public SwSketchBasedHoles(ModelDoc2 modelDoc, bool isMultiRegionBoardCutout = false)
        {
            // The sketch and cut references stay null here, so the first ProcessChanges call with
            // additions goes through CreateNewCutFeature.
            this.modelDoc = modelDoc;
            // True because CreateNewCutFeature stamps every cut it creates with the
            // DefaultComponentSlotAndRectPadsFeature attribute name.
            this.DeafultForComponentsSlotAndRectPads = true;
            this.IsMultiRegionBoardCutout = isMultiRegionBoardCutout;
        }

        //constructor for an existing "holes" sketch
        public SwSketchBasedHoles(Feature profileFeature, Feature parentFeature, ModelDoc2 modelDocument)
        {
            this.parentFeature = parentFeature;
            sketchFeature = profileFeature;
            modelDoc = modelDocument;
            // Whether this is a multi-region cutout depends only on an attribute of the sketch,
            // not on the parent cut.
            IsMultiRegionBoardCutout = SwDocFeatures.IsMultiRegionBoardCutoutSketchFeature(profileFeature);

            if (parentFeature == null && IsMultiRegionBoardCutout)
            {
                // Only the extruded cut is built here, over the existing sketch; the queues are
                // empty, so no info is added and nothing is saved.
                CreateNewCutFeature(modelDoc, extrudedCutOnly: true);
            }

            // The name is read after the cut may have been created above, so it can come from that
            // new feature.
            this.parentFeatureName = this.parentFeature?.Name;

            // Reads the constructor argument rather than the field, and a null feature gives
            // false.
            DeafultForComponentsSlotAndRectPads = IsDeafaultForSlotsAndRects(parentFeature);

            // Takes the sketch's first attribute that is not the multi-region marker; info is
            // loaded only when it is the hole-extruded-cut definition, and with any other
            // definition holesInfo stays empty.
            var attribute = SwDocFeatures.GetSpecificAttribute(sketchFeature, attr => attr.GetDefinition() != SwHostingService.RegisteredAttributes.MultiRegionBoardCutoutSketchFeatureAttributeDef.UnsafeObject);
            if (attribute != null)
            {
                if ((AttributeDef)attribute.GetDefinition() == SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject)
                {
                    holesInfo.Load(this.sketchFeature, attribute);
                }
            }
            else // Import was with previous version of plugin (SW2018)
            {
                // With no attribute on the sketch, the info is rebuilt from the parent cut's
                // attributes and written onto the sketch.
                CheckSW2018VersionHolesAndCutouts();
            }

            // get the underlying sketch
            Sketch profileSketch = (Sketch)profileFeature.GetSpecificFeature();

            // retrieve the sketch contours as holes
            unresolvedGeometry = SwShapeFactory.GetSketchContoursAsHoles(profileSketch);

            // Keys are collected and removed after the loop, because removing from the dictionary
            // while enumerating it would throw.
            List<string> toDelete = new List<string>();
            // load the holes info and match with retrieved geometry
            foreach (KeyValuePair<string, SwHoleInfo> hole in holesInfo.HolesInfo)
            {
                // the end goal of this loop is to obtain enough information
                // to create a BoardHole object, which is going to be the representation
                // of a physical board hole for Mechatronic

                SwHoleGeometry holeGeometry = unresolvedGeometry.
                    FirstOrDefault(g => (g.ShapeType == hole.Value.holeType || HoleType.Cutout == hole.Value.holeType) &&
                        g.EntityId == hole.Value.id);

                if (holeGeometry != null) // connect the geometry with the attributes
                {
                    // Keys come from the info dictionary, so they are unique here and Add cannot
                    // fail on a duplicate.
                    boardHoles.Add(hole.Key, new SwHole()
                    {
                        Designator = hole.Value.designator,
                        Geometry = holeGeometry,
                        Info = hole.Value
                    });
                    // Removing the matched contour binds it to one entry at most; what is left
                    // afterwards is what DesignateEntities turns into cutouts.
                    unresolvedGeometry.Remove(holeGeometry);
                }
                else
                {
                    // An entry whose contour no longer exists in the sketch is dropped from the
                    // stored info.
                    toDelete.Add(hole.Key); // not able to locate the sketch contour
                }
            }

            if (toDelete.Any())
            {
                foreach (string key in toDelete)
                {
                    holesInfo.Remove(key);
                }
                // Saving happens only when entries were pruned, so loading an unchanged sketch
                // does not write to the document.
                holesInfo.Save(profileFeature, modelDoc);
            }
        }

        private void CheckSW2018VersionHolesAndCutouts()
        {
            var attribute = SwDocFeatures.GetSpecificAttribute(parentFeature, attr =>
                attr.GetDefinition() != SwHostingService.RegisteredAttributes.MultiRegionBoardCutoutSketchFeatureAttributeDef.UnsafeObject);

            // A parent cut without a non-marker attribute leaves holesInfo empty.
            if (attribute == null) return;

            var attributeDef = (AttributeDef)attribute.GetDefinition();

            if (attributeDef == SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject)
            {
                // An attribute named "ComponentsHoles" holds many holes; any other name under the
                // hole definition is read as a single hole.
                if (attribute.GetName() == "ComponentsHoles") UpdateSW2018MultiHole(attribute);
                else UpdateSW2018SingleHole(attribute);
            }
            else if (attributeDef == SwHostingService.RegisteredAttributes.CutoutExtrudedCutFeatureAttributeDef.UnsafeObject)
            {
                UpdateSW2018SingleCutout(attribute);
            }
        }

        private void UpdateSW2018MultiHole(Attribute attribute)
        {
            // Info is read from the parent cut, the contour ids are refreshed from the current
            // sketch, and the result is saved on the sketch, where the next load looks for it.
            holesInfo.Load(this.parentFeature, attribute);

            SwShapeFactory.UpdateHolesInfoSW2018FromSketchContours((Sketch)sketchFeature.GetSpecificFeature(), holesInfo.HolesInfo);

            holesInfo.Save(sketchFeature, modelDoc);
        }

        private void UpdateSW2018SingleHole(Attribute attribute)
        {
            var sketch = (Sketch)sketchFeature.GetSpecificFeature();
            var contours = SwShapeFactory.GetSketchContoursAsHoles(sketch);
            // A sketch with no contours leaves holesInfo unchanged and saves nothing.
            if (contours == null)
            {
                return;
            }

            // Only the first contour is bound; a single-hole sketch is expected to hold one.
            var contour = contours.FirstOrDefault();
            if (contour == null)
            {
                return;
            }

            var plated = (Parameter)attribute.GetParameter("MelnotroMechatronic_HolePlated");
            // The plated flag is stored as a double, and only the exact value 1 counts as plated.
            bool isHolePlated = plated.GetDoubleValue() == 1;

            var holeID = (Parameter)attribute.GetParameter("MelnotroMechatronic_HoleID");
            string designator = holeID?.GetStringValue();
            var info = new SwHoleInfo()
            {
                designator = designator,
                id = contour.EntityId,
                holeType = contour.ShapeType,
                isPlated = isHolePlated ? 1 : 0
            };

            // The designator comes from the hole ID parameter, and the contour supplies both the
            // id and the shape type.
            holesInfo.Add(designator, info);

            holesInfo.Save(sketchFeature, modelDoc);
        }

        private void UpdateSW2018SingleCutout(Attribute attribute)
        {
            var sketch = (Sketch)sketchFeature.GetSpecificFeature();
            var contours = SwShapeFactory.GetSketchContoursAsHoles(sketch);
            if (contours == null)
            {
                return;
            }

            var contour = contours.FirstOrDefault();
            if (contour == null)
            {
                return;
            }

            var ID = (Parameter)attribute.GetParameter("MelnotroMechatronic_CutoutID");
            // The designator is read from the cutout ID parameter and is null when that parameter
            // is absent.
            string designator = ID?.GetStringValue();
            // A migrated single cutout is always stored as an unplated Cutout, whatever the
            // shape of its contour.
            var info = new SwHoleInfo()
            {
                designator = designator,
                id = contour.EntityId,
                holeType = HoleType.Cutout,
                isPlated = 0
            };
            holesInfo.Add(designator, info);

            holesInfo.Save(sketchFeature, modelDoc);
        }

        /// <summary>
        /// Returns true only when the first non-marker attribute is the hole-extruded-cut
        /// definition and carries the default slot-and-pad name; every cut created by
        /// CreateNewCutFeature qualifies.
        /// </summary>
        private bool IsDeafaultForSlotsAndRects(Feature f)
        {
            if (f == null) return false;

            var attribute = SwDocFeatures.GetSpecificAttribute(f, attr => attr.GetDefinition() !=
                                      SwHostingService.RegisteredAttributes.MultiRegionBoardCutoutSketchFeatureAttributeDef.UnsafeObject);
            if (attribute == null) return false;

            if ((AttributeDef)attribute.GetDefinition() != SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject) return false;

            return attribute.GetName() == DefaultComponentSlotAndRectPadsFeature;
        }

        // ISwHolesObject implementation
        public IEnumerable<string> Designators => 
            from p in holesInfo.HolesInfo
            select p.Key;


        /// <summary>
        /// Each contour left unbound by the constructor becomes an unplated Cutout under a new
        /// designator, and every new designator is also added to the caller's set.
        /// </summary>
        public void DesignateEntities(HashSet<string> designators)
        {
            // Returning early also skips the save, so the document is not touched when every
            // contour is already bound.
            if (!unresolvedGeometry.Any()) // there's nothing left to designate in this situation
            {
                return;
            }

            foreach (SwHoleGeometry geometry in unresolvedGeometry)
            {
                // The shape type is overwritten before the info is built, so a leftover circle or
                // rectangle is stored as a Cutout.
                geometry.ShapeType = HoleType.Cutout;
                string newDesignator = SwHoleCollector.MakeNewDesignator(HoleType.Cutout, designators);
                // Adding each designator at once keeps the next MakeNewDesignator call in this
                // loop from producing the same name.
                designators.Add(newDesignator);

                SwHoleInfo info = new SwHoleInfo()
                {
                    designator = newDesignator,
                    id = geometry.EntityId,
                    holeType = geometry.ShapeType,
                    isPlated = 0
                };
                boardHoles.Add(newDesignator, new SwHole()
                {
                    Designator = newDesignator,
                    Geometry = geometry,
                    Info = info
                });
                
                holesInfo.Add(newDesignator, info);
            }

            // A single save after the loop writes all the new cutouts at once.
            holesInfo.Save(sketchFeature, modelDoc);
        }

        public bool IsContains(string designator)
        {
            return holesInfo.IsContains(designator);
        }

        /// <summary>
        /// The Enqueue methods only record the request; the document changes only when
        /// ProcessChanges runs.
        /// </summary>
        public void EnqueueAdding(BoardHole hole)
        {
            this.addHoleQueue.Add(hole);
        }

        public void EnqueueAdding(BoardCutout cutout)
        {
            this.addCutoutQueue.Add(cutout);
        }

        public void EnqueueMoving(BoardHole hole)
        {
            this.moveHoleQueue.Add(hole);
        }

        public void EnqueueRemoving(BoardObjectUnique hole)
        {
            this.removeQueue.Add(hole);
        }

        /// <summary>
        /// Applies the queues in a fixed order: removals, then moves, then additions, then property
        /// updates, and then it rebuilds the model once and saves the info.
        /// </summary>
        public void ProcessChanges(ModelDoc2 modelDoc)
        {
            // With every queue empty nothing is rebuilt or saved.
            if (!this.addHoleQueue.Any() && 
                !this.removeQueue.Any() && 
                !this.addCutoutQueue.Any() && 
                !this.moveHoleQueue.Any() &&
                !propetyHoleQueue.Any())
            {
                return;
            }
               
            // Without a sketch, only the add queues are used to build the sketch and cut; removal,
            // move and property queues stay queued for a later call.
            if (sketchFeature == null) // something has to be done before sketch is available
            {
                CreateNewCutFeature(modelDoc);
                return;
            }
            Sketch sketch = (Sketch)sketchFeature.GetSpecificFeature();

            if (this.removeQueue.Any())
            {
                // Info for the removed objects is looked up by designator and UniqueID before they
                // are removed from holesInfo, because the sketch cleanup needs their contour ids;
                // lookups that return null are skipped.
                List<SwHoleInfo> deletedFeatsInfo = this.removeQueue.Select(h => holesInfo.GetInfo(h.Designator, h.UniqueID)).Where(i => i != null).ToList();
                foreach (BoardObjectUnique h in this.removeQueue)
                {
                    // Removal from the stored info goes by UniqueKey, not by designator.
                    holesInfo.Remove(h.UniqueKey);
                }
                // When nothing would remain, the whole cut is deleted together with its absorbed
                // sketch and children, and both references are nulled so that later additions
                // build a new pair.
                if (!holesInfo.HolesInfo.Any() && !addHoleQueue.Any() && !addCutoutQueue.Any()) // All holes and cutouts have been removed
                {
                    removeQueue.Clear();
                    modelDoc.ClearSelection2(true);
                    parentFeature.Select(false);
                    modelDoc.Extension.DeleteSelection2((int)swDeleteSelectionOptions_e.swDelete_Absorbed | (int)swDeleteSelectionOptions_e.swDelete_Children);
                    parentFeature = null;
                    sketchFeature = null;
                    modelDoc.ForceRebuild3(false);
                    // This return skips the save and leaves the move and property queues
                    // untouched.
                    return;
                }
                // Otherwise only the contours of the removed objects are erased from the sketch.
                SwMultiHoleSketch.RemoveHolesFromMultiholeSketch(sketch, modelDoc, deletedFeatsInfo);
                removeQueue.Clear();
            }

            if (this.moveHoleQueue.Any())
            {
                SwMultiHoleSketch.MoveHoles(moveHoleQueue, modelDoc, sketch);
                moveHoleQueue.Clear();
            }

            if (this.addHoleQueue.Any() || this.addCutoutQueue.Any())
            {
                // Contours are drawn first and the info is recorded after, from the same queue
                // contents.
                SwSketchFactory.AddSketchHoles(sketch, modelDoc,addHoleQueue, addCutoutQueue);
                holesInfo.Add(addHoleQueue);
                holesInfo.Add(addCutoutQueue);
                addHoleQueue.Clear();
                addCutoutQueue.Clear();
            }

            if (propetyHoleQueue.Any())
            {
                // Each queued hole found in the info gets its new UniqueID, and its current
                // designator is kept as the original; holes that are not found are skipped.
                foreach (KeyValuePair<BoardHole, string> pair in propetyHoleQueue)
                {
                    SwHoleInfo info = holesInfo.GetInfo(pair.Key.Designator, pair.Key.UniqueID);
                    if (info != null)
                    {
                        info.uniqueID = pair.Value;
                        info.originalDesignator = info.designator;
                    }
                }
                propetyHoleQueue.Clear();
            }

            // Rebuilding before the save lets the cut take in the edited sketch.
            modelDoc.ForceRebuild3(false);

            holesInfo.Save(sketchFeature, modelDoc);
        }

        /// <summary>
        /// Builds the sketch from the add queues and then the cut, or, with extrudedCutOnly, only a
        /// cut over the existing sketch; in both cases the add queues are moved into the info.
        /// </summary>
        private void CreateNewCutFeature(ModelDoc2 modelDoc, bool extrudedCutOnly = false)
        {
            // Sketch is only created when actual hole or cutout added.
            Sketch sketch;
            if (!extrudedCutOnly)
            {
                // No sketch is created until there is something to add, so this call does nothing
                // when the add queues are empty.
                if (!this.addHoleQueue.Any() && !this.addCutoutQueue.Any()) return;

                // Multi-region cutouts are sketched on the front plane; other holes go on the
                // board's top face.
                if (IsMultiRegionBoardCutout) SwParts.SelectFrontPlane(modelDoc);
                else ((Entity)FindBoardTopFace(modelDoc)).Select4(false,null); 

                sketch = SwSketchFactory.CreateHolesSketch(modelDoc, addHoleQueue, addCutoutQueue);


                if (IsMultiRegionBoardCutout)
                {
                    // The marker attribute and fixed name are what let the existing-sketch
                    // constructor recognize this sketch as a multi-region cutout.
                    SwHostingService.RegisteredAttributes.MultiRegionBoardCutoutSketchFeatureAttributeDef.UnsafeObject.CreateInstance5(
                        modelDoc, sketch, MultiRegionBoardCutoutSketchFeature, 0, (int)swInConfigurationOpts_e.swAllConfiguration);
                    ((Feature)sketch).Name = DefaultMultiRegionBoardCutoutSketchName;
                }

                sketchFeature = (Feature)sketch;

            }
            // there are now holes to cut the board with
            parentFeature = SwFromPcbImporter.MakeExtrudedCut(modelDoc, sketchFeature.GetNameForSelection(out _)); // Extruded cut feature.

            // Add feature attribute.
            if (parentFeature != null)
            {
                // This attribute name is what IsDeafaultForSlotsAndRects checks when the cut is
                // loaded again.
                SwHostingService.RegisteredAttributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject.CreateInstance5(
                    modelDoc, parentFeature, DefaultComponentSlotAndRectPadsFeature, 0, (int)swInConfigurationOpts_e.swAllConfiguration);
            }

            // In cut-only mode the queues are normally empty, so these calls add nothing.
            holesInfo.Add(addHoleQueue);
            holesInfo.Add(addCutoutQueue);
            addHoleQueue.Clear();
            addCutoutQueue.Clear();
            // The save is skipped in cut-only mode, so the sketch's existing info is not
            // overwritten.
            if (!extrudedCutOnly) holesInfo.Save(sketchFeature, modelDoc);
        }

        // Top face of the board extrusion, the plane the holes sketch is placed on.
        private Face FindBoardTopFace(ModelDoc2 modelDoc)
        {
            // Takes the first board extrusion in the document and returns its first face whose
            // normal is (0, 0, 1), or null when there is no board.
            Feature boardFeature = SwDocFeatures.GetDocumentFeatures(modelDoc).FirstOrDefault(f => SwDocFeatures.IsBoardExtrusionFeature(f));
            if (boardFeature == null) return null;

            return SwFromPcbImporter.FindFirstFaceWithNormal(boardFeature, 0, 0, 1);
        }

        // Return cutouts from sketch.
        public IEnumerable<BoardCutout> RetrieveCutouts()
        {
            // Only entries stored as Cutout are returned here; every other type goes to
            // RetrieveHoles.
            foreach (SwHole hole in boardHoles.Values.Where(h1 => h1.Info.holeType == HoleType.Cutout))
            {
                GeometricShape newShape = hole.Geometry.Shape;
                if (hole.Geometry.Shape.ShapeType == GeometricShapeType.Circular)
                {
                    // This is just a circular cutout, need to convert it to a ComplexShape(2 arcs).
                    CircleShape circle = (CircleShape)hole.Geometry.Shape;
                    // The integer radius is rounded up: a diameter of 5 gives (5 + 1) / 2 = 3, and
                    // a diameter of 4 gives 2.
                    int radius = (circle.Diameter + 1) / 2;
                    ArcShape arc1 = new ArcShape
                    {
                        Center = circle.Center,
                        Clockwise = true,
                        Radius = radius,
                        StartAngle = 0,
                        EndAngle = 180
                    };
                    ArcShape arc2 = new ArcShape
                    {
                        Center = circle.Center,
                        Clockwise = true,
                        Radius = radius,
                        StartAngle = 180,
                        EndAngle = 0
                    };
                    // The two clockwise half arcs on the same center, from 0 to 180 and from 180
                    // to 0, make up the full circle.
                    newShape = new ComplexShape() { Shapes = new GeometricShape[] { arc1, arc2 } };
                }

                // Location is left at its default, because the shape itself carries the
                // coordinates.
                yield return new BoardCutout
                {
                    Designator = hole.Designator,
                    Shape = newShape,
                    Location = default(BoardPoint)
                };
            }
        }

        // Return holes from sketch.
        public IEnumerable<BoardHole> RetrieveHoles()
        {
            // Anything that is not a Cutout is reported as a hole. Cutouts are returned by
            // RetrieveCutouts instead.
            foreach (SwHole swHole in boardHoles.Values.Where(h1 => h1.Info.holeType != HoleType.Cutout))
            {
                BoardHole result = new BoardHole
                {
                    Designator = swHole.Designator,
                    MultiHoleSketchId = swHole.Info.id,
                    AssociatedComponentDesignator = SwMultiHoleInfo.AssociatedComponentDesignator(swHole.Info.ActualDesignator),
                    IsPlated = swHole.Info.isPlated == 1,
                    HoleType = swHole.Info.holeType,
                    OriginalDesignator = swHole.Info.originalDesignator,
                    UniqueID = swHole.Info.uniqueID
                };

                // The contour geometry fills in the hole's position and size on the object built
                // above.
                swHole.Geometry.UpdateBoardHole(result);
                yield return result;
            }
        }


        // Is hole attributes contain Component ID?
        public bool IsContainsComponentHoles(string componentDesignator)
        {
            return holesInfo.IsContainsComponentHoles(componentDesignator);
        }

        // Update Melnotro Component Holes position in Assembly space.
        public void UpdateComponentHolesPositions(string designator, ModelDoc2 assembly, string selectionPath, SwComponent2DTransform oldTransform2d, SwComponent2DTransform newTransform2d)
        {
            if (sketchFeature == null) return;

            Sketch sketch = (Sketch)sketchFeature.GetSpecificFeature();
            if (sketch == null) return;

            IEnumerable<SwHoleInfo> compHoles = holesInfo.ComponentHoles(designator);
            // The method does nothing when there is no sketch or when the component has no holes
            // in it.
            if (compHoles == null || !compHoles.Any()) return;

            // Only the contours of this component's holes are moved.
            IEnumerable<int> contourIds = compHoles.Select(i => i.id);

            // Selectting component holes sketch.
            string selectionName = ((Feature)sketch).Name + selectionPath;
            // The sketch is selected by its name plus the caller's selection path in the assembly
            // context, and then opened for editing before the positions change.
            assembly.Extension.SelectByID2(selectionName, "SKETCH", 0, 0, 0, false, 0, null, 0);

            assembly.EditSketch();

            // Uncheck selection.
            assembly.ClearSelection2(true);

            // Each contour is moved from the old component transform to the new one.
            SwMultiHoleSketch.UpdateHolePosition(sketch, assembly, contourIds, oldTransform2d, newTransform2d);
        }

        public void EnqueuePropertyChanged(BoardHole hole, string uniqueID)
        {
            // Dictionary semantics mean that queueing the same BoardHole twice before
            // ProcessChanges throws.
            propetyHoleQueue.Add(hole, uniqueID);
        }

        public void ExecuteSuppressImpl(bool suppress = true)
        {
            // Every board-hole feature in the document is suppressed or unsuppressed, not just
            // this object's cut and sketch.
            foreach (var feature in SwDocFeatures.CollectBoardHoleFeatures(modelDoc))
            {
                var selectionName = feature.GetNameForSelection(out string typeName);
                // Selection does not append, so each feature is selected alone before the suppress
                // command.
                modelDoc.Extension.SelectByID2(selectionName, typeName, 0, 0, 0, false, 0, null, 0);
                if (suppress) modelDoc.EditSuppress2();
                else modelDoc.EditUnsuppress2();
            }
        }

        public void ExecuteSuppress()
        {
            ExecuteSuppressImpl();
        }

        public void ExecuteUnSuppress()
        {
            ExecuteSuppressImpl(false);
        }

        /// <summary>
        /// The cut is deleted first and then the sketch; each reference is nulled so a later
        /// ProcessChanges builds both again.
        /// </summary>
        public void DeleteFeature()
        {
            if (parentFeature != null)
            {
                modelDoc.ClearSelection2(true);
                parentFeature.Select2(true, -1);

                modelDoc.DeleteSelection(false);
                parentFeature = null;
            }
            if (sketchFeature != null)
            {
                modelDoc.ClearSelection2(true);
                sketchFeature.Select2(true, -1);

                modelDoc.DeleteSelection(false);
                sketchFeature = null;
            }
        }
    }
}
