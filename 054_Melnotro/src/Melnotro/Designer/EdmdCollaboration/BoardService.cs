/*
 * Builds a collaboration snapshot of the current PCB and writes accepted collaboration changes
 * back to it. GetBoardData walks the board's primitives once and LoadBoardObjects sorts them into
 * component types, holes, cutouts, copper regions, tracks and vias. It then splits component types
 * by body shape, joins track segments into polylines and adds layers, outline and thickness.
 * DetectBoardChanges compares such a snapshot with incoming data, matching components by Id and
 * holes and cutouts by designator. ApplyChangesToBoard, ApplyBaseline and RollbackChanges edit the
 * board, looking objects up through a designator index of its primitives. Every board access goes
 * through the Board property, so all of these act on whichever board the PCB server reports as
 * current at the time of the call.
 */
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using StringUtilities=Melnotro.Designer.EdmdCollaboration.StringUtilities;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace Melnotro.Designer.EdmdCollaboration
{
    /// <summary>
    /// Exported through MEF as IBoardService. The class keeps no fields, so each call re-reads the
    /// current board and builds its own collections.
    /// </summary>
    [Export(typeof(IBoardService))]
    class BoardService : IBoardService
    {
        /// <summary>
        /// Collects the visible component bodies inside a component by iterating the component as a
        /// group, filtered to body objects on all layers. Hidden bodies are left out, so a
        /// component whose bodies are all hidden yields an empty array, and GetComponentShape then
        /// returns null for it.
        /// </summary>
        private PCB.IPCB_ComponentBody[] GetChildComponentBodies(PCB.IPCB_Component component)
        {
            List<PCB.IPCB_ComponentBody>
                result = new List<PCB.IPCB_ComponentBody>();
            PCB.TObjectSet set = new PCB.TObjectSet();
            set.Add(PCB.TObjectId.eComponentBodyObject);
            PCB.IPCB_GroupIterator iterator = PCB.IPCB_GroupHelper.GroupIterator_Create((PCB.IPCB_Group)component);
            PCB.IPCB_AbstractIteratorHelper.AddFilter_ObjectSet((PCB.IPCB_AbstractIterator)iterator, set);
            ((PCB.IPCB_AbstractIterator)iterator).AddFilter_AllLayers();
            PCB.IPCB_ComponentBody primitive = (PCB.IPCB_ComponentBody)PCB.IPCB_AbstractIteratorHelper.FirstPCBObject((PCB.IPCB_AbstractIterator)iterator);
            while (primitive != null)
            {
                if (!((PCB.IPCB_Primitive)primitive).IsHidden())
                {
                    result.Add(primitive);
                }

                primitive = (PCB.IPCB_ComponentBody)PCB.IPCB_AbstractIteratorHelper.NextPCBObject((PCB.IPCB_AbstractIterator)iterator);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns the board primitives that later stages read. Components, pads, polygons, fills,
        /// arcs and regions are always kept; tracks and vias are kept only when the configuration's
        /// copper flags include them. LoadBoardObjects sorts this array, and
        /// GetBoardPrimitivesIndex reuses it with BoardDataConfiguration.Default to look objects up
        /// by designator.
        /// </summary>
        private PCB.IPCB_Primitive[] GetBoardPrimitives(BoardDataConfiguration configuration)
        {
            PCB.IPCB_Board board = this.Board;
            List<PCB.IPCB_Primitive> eSizeOnRegion = new List<PCB.IPCB_Primitive>();
            PCB.IPCB_BoardIterator iterator = PCB.IPCB_BoardHelper.BoardIterator_Create(board);
            try
            {
                ((PCB.IPCB_AbstractIterator)iterator).SetState_FilterAll();
                // Both flags are bit tests on CopperExportFeatures. For example, a value holding
                // Tracks but not Vias keeps every track and drops every via from the result.
                bool exportTracks = (configuration.CopperExportFeatures & BoardCopperExportFeatures.Tracks) != 0;
                bool exportVias = (configuration.CopperExportFeatures & BoardCopperExportFeatures.Vias) != 0;
                PCB.IPCB_Primitive primitive = PCB.IPCB_AbstractIteratorHelper.FirstPCBObject((PCB.IPCB_AbstractIterator)iterator);
                while (primitive != null)
                {
                    PCB.TObjectId state_ObjectID = PCB.IPCB_PrimitiveHelper.GetState_ObjectID(primitive);
                    bool exportObject = false;
                    // These six kinds are kept regardless of configuration. Pads are needed even
                    // when the Pads flag is off, because LoadBoardObjects builds holes from every
                    // pad it receives.
                    if (state_ObjectID == PCB.TObjectId.eComponentObject ||
                        state_ObjectID == PCB.TObjectId.ePadObject ||
                        state_ObjectID == PCB.TObjectId.ePolyObject ||
                        state_ObjectID == PCB.TObjectId.eFillObject ||
                        state_ObjectID == PCB.TObjectId.eArcObject ||
                        state_ObjectID == PCB.TObjectId.eRegionObject)
                    {
                        exportObject = true;
                    }
                    else
                    {
                        if (state_ObjectID == PCB.TObjectId.eTrackObject && exportTracks)
                        {
                            exportObject = true;
                        }

                        if (state_ObjectID == PCB.TObjectId.eViaObject && exportVias)
                        {
                            exportObject = true;
                        }
                    }

                    if (exportObject)
                    {
                        eSizeOnRegion.Add(primitive);
                    }

                    primitive = PCB.IPCB_AbstractIteratorHelper.NextPCBObject((PCB.IPCB_AbstractIterator)iterator);
                }
            }
            finally
            {
                // The iterator is destroyed in the finally block, so it is released even if a
                // state call throws partway through the walk.
                PCB.IPCB_BoardHelper.BoardIterator_Destroy(board, ref iterator);
            }

            return eSizeOnRegion.ToArray();
        }

        private BoardKeepout GetKeepout(PCB.IPCB_Primitive primitive)
        {
            return null;
        }

        /// <summary>
        /// Turns one copper primitive into a BoardCopperRegion named after its layer, or returns
        /// null for kinds it does not handle and for regions that are not copper. Vias and round
        /// pads become a single circle. Every other case is traced through the server's contour
        /// maker into polylines, split into outlines and holes.
        /// </summary>
        private BoardCopperRegion GetCopperRegion(PCB.IPCB_Primitive primitive)
        {
            PCB.TObjectId sourceObjectId = primitive.GetState_ObjectID();
            if (sourceObjectId != PCB.TObjectId.eFillObject
                && sourceObjectId != PCB.TObjectId.eViaObject
                && sourceObjectId != PCB.TObjectId.eRegionObject
                && sourceObjectId != PCB.TObjectId.ePadObject
                && sourceObjectId != PCB.TObjectId.eTrackObject
                ) // BoardCutouts (eRegionObject) are processed in other place
            {
                return null;
            }

            // A region reaching here may still be a cutout or another non-copper kind. Only copper
            // regions continue; the rest yield null.
            if (sourceObjectId == PCB.TObjectId.eRegionObject &&
                ((PCB.IPCB_Region)primitive).GetState_Kind() != PCB.TRegionKind.eRegionKind_Copper)
                return null;

            PCB.IPCB_LayerStack layerStack = Board.GetState_LayerStack();
            PCB.TV6_Layer layer = primitive.GetState_Layer();
            PCB.IPCB_LayerObject layerObject = layerStack.LayerObject(layer);
            // The layer name is resolved through the layer stack object for the primitive's own
            // layer, so a multi-layer pad or via is named after that layer rather than after each
            // copper layer it spans.
            string layerName = layerObject.GetState_LayerName();

            // A via is represented by its copper size as a circle centred on its location. For
            // example, a via at (1000, 2000) with size 500 gives a circle of diameter 500 there;
            // its drill is not cut out of the region.
            if (sourceObjectId == PCB.TObjectId.eViaObject)
            {
                PCB.IPCB_Via via = (PCB.IPCB_Via)primitive;
                CircleShape circle = new CircleShape
                {
                    Center = new BoardPoint { X = via.GetState_XLocation(), Y = via.GetState_YLocation() },
                    Diameter = via.GetState_Size()
                };

                var result = new BoardCopperRegion(layerName)
                {
                    LayerName = layerName,
                    OutlineShapes = new List<GeometricShape> { circle }
                };
                return result;
            }
            else if (sourceObjectId == PCB.TObjectId.ePadObject)
            {
                // check if the pad is a round one
                PCB.IPCB_Pad pad = (PCB.IPCB_Pad)primitive;
                // Pad shape and size can differ per layer, so they are read for the V7 layer id of
                // the pad's own layer.
                PCB.V7_LayerBase layerId = layerObject.V7_LayerID();
                PCB.TShape shapeOnLayer = pad.GetState_ShapeOnLayer(layerId);

                int sizeX = pad.GetState_XSizeOnLayer(layerId),
                    sizeY = pad.GetState_YSizeOnLayer(layerId);

                // A circular pad, or a rounded pad whose X and Y sizes are equal, becomes one
                // circle of diameter sizeX. For example, a rounded 600 by 600 pad gives diameter
                // 600, while a rounded 600 by 400 pad falls through to contour tracing below.
                if (shapeOnLayer == PCB.TShape.eCircleShape ||
                    (shapeOnLayer == PCB.TShape.eRounded && sizeX == sizeY))
                {
                    CircleShape circle = new CircleShape
                    {
                        Center = new BoardPoint { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() },
                        Diameter = sizeX
                    };

                    var result = new BoardCopperRegion(layerName)
                    {
                        LayerName = layerName,
                        OutlineShapes = new List<GeometricShape> { circle }
                    };
                    return result;
                }
            }

            // Fills, tracks, copper regions and pads not caught above reach this point. The
            // contour maker produces a geometric polygon whose contours are walked one by one.
            PCB.IPCB_ContourMaker contourMaker = PCB.IPCB_ServerInterfaceHelper.PCBContourMaker(PCB.GlobalVars.PCBServer);
            List<GeometricShape> outerShapes = new List<GeometricShape>();
            List<GeometricShape> innerShapes = new List<GeometricShape>();
            // (Num layer = 0, because we pass IPCB_Object)
            var geometricPolygon = PCB.IPCB_ContourMakerHelper.MakeContour(contourMaker, primitive, 0, layer);

            for (int i = 0; i < geometricPolygon.GetState_Count(); i++)
            {
                PCB.IPCB_Contour contour = geometricPolygon.GetState_Contour(i);
                bool isHole = geometricPolygon.GetState_IsHole(i);
                int numPoints = contour.GetState_Count();

                // Contours with no points are skipped, so they add neither an outline nor a hole.
                if (numPoints != 0)
                {
                    List<BoardPoint> regionPoints = new List<BoardPoint>(numPoints);

                    for (int pointIndex = 0; pointIndex < numPoints; pointIndex++)
                    {
                        BoardPoint point = new BoardPoint
                        {
                            X = contour.GetState_PointX(pointIndex),
                            Y = contour.GetState_PointY(pointIndex)
                        };
                        regionPoints.Add(point);
                    }

                    PolylineShape polylineShape = new PolylineShape
                    {
                        Points = regionPoints.ToArray()
                    };

                    // The polygon's own hole flag decides which list a contour goes into. Outlines
                    // and holes each keep contour order.
                    if (isHole)
                    {
                        innerShapes.Add(polylineShape);
                    }
                    else
                    {
                        outerShapes.Add(polylineShape);
                    }
                }
            }

            // HoleShapes is set to null rather than to an empty list when no hole contour was
            // found, so consumers must test for null.
            return new BoardCopperRegion(layerName)
            {
                LayerName = layerName,
                OutlineShapes = outerShapes,
                HoleShapes = innerShapes.Count == 0 ? null : innerShapes
            };
        }

        /// <summary>
        /// Copies a via's location, copper and hole diameters, and the names of its start and stop
        /// layers into a new BoardVia. It never returns null.
        /// </summary>
        private BoardVia GetVia(PCB.IPCB_Via via)
        {
            return new BoardVia
            {
                Location = new BoardPoint
                {
                    X = via.GetState_XLocation(),
                    Y = via.GetState_YLocation(),
                },

                CopperDiameter = via.GetState_Size(),
                HoleDiameter = via.GetState_HoleSize(),
                StartLayerName = via.GetState_StartLayer().GetState_LayerName(),
                EndLayerName = via.GetState_StopLayer().GetState_LayerName(),
            };
        }

        /// <summary>
        /// Builds the designator used for components throughout this class. It starts from the
        /// component identifier and, when the source unique id contains an '@', appends "_VARIANT_"
        /// and the part after the first '@'. For example, identifier "R1" with source id "A@B"
        /// gives "R1_VARIANT_B", while an id with no '@' leaves "R1" unchanged. GetComponent,
        /// GetHole, ClassifyComponentsByShape and GetBoardPrimitivesIndex all use it, so component
        /// keys in snapshots match the board index.
        /// </summary>
        private string GetComponentDesignator(PCB.IPCB_Component component)
        {
            string designator = component.GetState_Identifier();

            string variantSourceId = component.GetState_SourceUniqueId();
            if (variantSourceId != null)
            {
                int lastIndex = variantSourceId.IndexOf('@');
                if (lastIndex != -1)
                {
                    // The substring runs from just after the '@' to the end of the id. An id
                    // ending in '@' yields an empty suffix, giving for example "R1_VARIANT_".
                    string originalSourceUniqueId = variantSourceId.Substring(lastIndex + 1, variantSourceId.Length - lastIndex - 1);
                    if (originalSourceUniqueId != null)
                    {
                        designator += "_VARIANT_" + originalSourceUniqueId;
                    }
                }
            }

            return designator;
        }

        /// <summary>
        /// Registers one board component. It finds or creates the component's BoardComponentType in
        /// componentTypesByIds, records its designator in the shared designator set, and appends a
        /// BoardComponent holding a detached copy of the component for later shape work. The
        /// designator set is shared with pads and cutouts in LoadBoardObjects, so a component whose
        /// designator was already added by any component, pad or cutout lands in
        /// duplicateDesignators.
        /// </summary>
        private void GetComponent(PCB.IPCB_Component component,
            Dictionary<string, BoardComponentType> componentTypesByIds, HashSet<string> designators,
            HashSet<string> duplicateDesignators)
        {
            // A missing pattern is treated as an empty string, so the footprint id below can
            // always be concatenated.
            var component_Pattern = component.GetState_Pattern();
            if (component_Pattern == null)
            {
                component_Pattern = "";
            }

            string sourceLibReference = null;
            string footprintId;
            // A component with a source unique id gets a type id of pattern plus "_" plus source
            // library reference; for example, pattern "0603" and reference "RES" give "0603_RES".
            // A component without one uses the bare pattern, so all such components with one
            // pattern share a type.
            if (component.GetState_SourceUniqueId() != null)
            {
                sourceLibReference = component.GetState_SourceLibReference();
                footprintId = component_Pattern + "_" + sourceLibReference;
            }
            else
            {
                footprintId = component_Pattern;
            }

            BoardComponentType componentType;
            // Types are deduplicated by this id. Each distinct id gets exactly one
            // BoardComponentType, and later components with the same id are appended to its
            // Components list.
            if (!componentTypesByIds.TryGetValue(footprintId, out componentType))
            {
                componentType = new BoardComponentType
                {
                    Id = footprintId,
                    FootprintId = component_Pattern,
                    SourceLibraryReference = sourceLibReference
                };
                componentTypesByIds.Add(footprintId, componentType);
            }

            string designator = GetComponentDesignator(component);
            // HashSet.Add returns false for a repeat. The repeat is only recorded here;
            // LoadBoardObjects throws for it after its loop.
            if (!designators.Add(designator))
            {
                duplicateDesignators.Add(designator);
            }

            // we use Cloned primitives for the case the real component might suddenly be removed, deleted or something else
            PCB.IPCB_Component componentShapeDummy = (PCB.IPCB_Component)((PCB.IPCB_Group)component).ReplicateWithChildren();
            // The copy is moved to the top layer and rotation 0, so instances on different sides
            // or at different angles are compared from one layer and zero rotation. Its location
            // is removed later, when GetComponentBodyShape subtracts the component origin.
            PCB.IPCB_PrimitiveHelper.SetState_Layer((PCB.IPCB_Primitive)componentShapeDummy, PCB.TV6_Layer.eV6_TopLayer);
            componentShapeDummy.SetState_Rotation(0);

            // The instance Id is the type id plus "_" plus the designator, for example
            // "0603_RES_R1", and DetectComponentsChanges matches instances by it. Rotation passes
            // through MathUtilities.ToPositiveAngle, and any layer other than top counts as bottom
            // placement.
            componentType.Components.Add(new BoardComponent
            {
                Id = componentType.Id + "_" + designator,
                Designator = designator,
                Component = component,
                ComponentShapeDummy = componentShapeDummy,
                ComponentType = componentType,
                Location = new BoardPoint { X = ((PCB.IPCB_Group)component).GetState_XLocation(), Y = ((PCB.IPCB_Group)component).GetState_YLocation() },
                Rotation = MathUtilities.ToPositiveAngle(component.GetState_Rotation()),
                Placement = ((PCB.IPCB_Primitive)component).GetState_Layer() == PCB.TV6_Layer.eV6_TopLayer ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom
            });
        }

        /// <summary>
        /// Turns a pad into a BoardHole when the pad lies on the multi layer and has a non-zero
        /// hole size; otherwise it returns null. The hole's designator is the pad identifier,
        /// checked against the shared designator set. Pads that repeat each other, or repeat a
        /// component designator, are collected per name in duplicateDesignators, for
        /// LoadBoardObjects to report or rename.
        /// </summary>
        private BoardHole GetHole(PCB.IPCB_Pad pad, HashSet<string> designators,
            Dictionary<string, List<BoardHole>> duplicateDesignators)
        {
            if (pad.GetState_Layer() != PCB.TV6_Layer.eV6_MultiLayer ||
                pad.GetState_HoleSize() == 0)
            {
                return null;
            }
            HoleType holeType;
            // Only round, slot and square holes are mapped. Any other hole type throws, which
            // aborts the whole GetBoardData call.
            switch (pad.GetState_HoleType())
            {

                case PCB.TExtendedHoleType.eRoundHole:
                    holeType = HoleType.Circular;
                    break;
                case PCB.TExtendedHoleType.eSlotHole:
                    holeType = HoleType.Slot;
                    break;
                case PCB.TExtendedHoleType.eSquareHole:
                    holeType = HoleType.Square;
                    break;
                default:
                    throw new Exception();
            }

            string designator = pad.GetState_Identifier();

            // A free pad has no owning component and keeps a null AssociatedComponentDesignator.
            string associatedComponentDesignator = null;
            PCB.IPCB_Component associatedComponent = pad.GetState_Component();
            if (associatedComponent != null)
            {
                associatedComponentDesignator = GetComponentDesignator(associatedComponent);
            }

            // Size holds the hole width as X and the hole size as Y. For a slot with width 300 and
            // size 800, this gives (300, 800).
            BoardHole hole = new BoardHole
            {
                Designator = designator,
                Diameter = pad.GetState_HoleSize(),
                HoleType = holeType,
                Location = new BoardPoint { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() },
                Rotation = pad.GetState_HoleRotation(),
                Size = new BoardPoint { X = pad.GetState_HoleWidth(), Y = pad.GetState_HoleSize() },
                Pad = pad,
                AssociatedComponentDesignator = associatedComponentDesignator,
                IsPlated = pad.GetState_Plated()
            };

            // A square hole uses its hole size for both sides. For example, hole size 400 gives
            // Size (400, 400), whatever width was read above.
            if (holeType == HoleType.Square)
            {
                hole.Size = new BoardPoint { X = hole.Size.Y, Y = hole.Size.Y };
            }

            // Only repeats are stored; the first pad with a designator is not added to the list.
            // FixDuplicatePadDesignators therefore renames the second and later ones only.
            if (!designators.Add(designator))
            {
                List<BoardHole> duplicates;

                if (!duplicateDesignators.TryGetValue(designator, out duplicates))
                {
                    duplicates = new List<BoardHole>();
                    duplicateDesignators.Add(designator, duplicates);
                }
                duplicates.Add(hole);
            }
            return hole;
        }

        /// <summary>
        /// Builds a BoardCutout from a simple board-cutout region. It returns null for other region
        /// kinds and for cutouts that are not simple regions. The name is checked against the
        /// shared designator set, and the shape is stored relative to its lower-left bounding
        /// corner, which becomes Location.
        /// </summary>
        private BoardCutout GetCutout(PCB.IPCB_Region region, HashSet<string> designators,
            HashSet<string> duplicateDesignators)
        {
            if (region.GetState_Kind() != PCB.TRegionKind.eRegionKind_BoardCutout)
            {
                return null;
            }

            if (!region.IsSimpleRegion())
            {
                return null;
            }

            string designator = region.GetState_Name();
            // Unnamed cutouts skip the duplicate check here; WriteMissingCutoutRegionNamesToBoard
            // gives them unique names after the loop.
            if (designator != null && !designators.Add(designator))
            {
                duplicateDesignators.Add(designator);
            }

            // For example, outline points (100, 200) and (300, 50) give Location (100, 50), and
            // the shape is moved by (-100, -50) so its corner sits at the origin. AddCutout
            // reverses this by translating by Location.
            ComplexShape shape = GetGeometricShape(region);
            BoardPoint shapeLocation = DetermineShapeLocation(shape);

            // shape translation is made after-the-fact to shift shape back to the point zero
            shape.Translate(-shapeLocation.X, -shapeLocation.Y);

            BoardCutout cutout = new BoardCutout
            {
                Designator = designator,
                Shape = shape,
                Location = shapeLocation
            };

            return cutout;
        }

        /// <summary>
        /// Returns the minimum X and the minimum Y over the outline points, taken independently.
        /// The result is the lower-left corner of the bounding box and need not be one of the
        /// points; no points gives the default point. BoardPoint is a struct, so changing
        /// minimumCoordinate leaves points[0] untouched.
        /// </summary>
        private BoardPoint DetermineShapeLocation(ComplexShape complexShape)
        {
            BoardPoint[] points = IdxUtils.GetShapeOutlinePoints(complexShape.Shapes);
            if (points.Length == 0)
                return new BoardPoint();
            BoardPoint minimumCoordinate = points[0];
            foreach (var point in points)
            {
                if (point.X < minimumCoordinate.X)
                {
                    minimumCoordinate.X = point.X;
                }

                if (point.Y < minimumCoordinate.Y)
                {
                    minimumCoordinate.Y = point.Y;
                }
            }

            return minimumCoordinate;
        }

        /// <summary>
        /// Sorts the primitives from GetBoardPrimitives into the snapshot collections in one pass,
        /// then enforces designator rules and names unnamed cutouts on the board. Components, pads
        /// and cutouts share one designator set, with repeats collected per kind. Component and
        /// cutout repeats always throw; pad repeats throw unless IgnoreDuplicatePadDesignators is
        /// set, in which case they are renamed. Results come back through out parameters, and the
        /// two flags report hatched copper polygons and whether pad repeats were found.
        /// </summary>
        private void LoadBoardObjects(IEnumerable<PCB.IPCB_Primitive> primitives, BoardDataConfiguration configuration,
            UiProgressData progressData,
            out bool hasHatchedCopperPolygons, out bool hasDuplicatePadDesignators,
            out IEnumerable<BoardComponentType> componentTypes,
            out IEnumerable<BoardHole> holes,
            out IEnumerable<BoardCutout> cutouts,
            out IEnumerable<BoardKeepout> keepouts,
            out IEnumerable<BoardCopperRegion> copperRegions,
            out IEnumerable<PCB.IPCB_Track> trackSegments,
            out IEnumerable<BoardVia> vias)
        {
            Dictionary<string, BoardComponentType> componenttypesByDesignators = new Dictionary<string, BoardComponentType>();
            List<BoardHole> holesList = new List<BoardHole>();
            List<BoardCutout> cutoutsList = new List<BoardCutout>();
            List<BoardKeepout> keepoutsList = new List<BoardKeepout>();
            List<BoardCopperRegion> copperRegionsList = new List<BoardCopperRegion>();
            List<PCB.IPCB_Track> trackSegmentsList = new List<PCB.IPCB_Track>();
            List<BoardVia> viasList = new List<BoardVia>();

            var pcbBoard = this.Board;

            HashSet<string> componentDesignators = new HashSet<string>();
            HashSet<string> duplicateComponentDesignators = new HashSet<string>();
            Dictionary<string, List<BoardHole>> duplicatePadDesignators = new Dictionary<string, List<BoardHole>>();
            HashSet<string> regionDesignators = new HashSet<string>();
            // Maps each cutout back to its board region, so names generated after the loop can be
            // written to the region itself.
            Dictionary<PCB.IPCB_Region, BoardCutout> cutoutsByRegions = new Dictionary<PCB.IPCB_Region, BoardCutout>();
            PCB.IPCB_LayerStack layerStack = pcbBoard.GetState_LayerStack();

            hasHatchedCopperPolygons = false;
            hasDuplicatePadDesignators = false;

            bool exportPads = (configuration.CopperExportFeatures & BoardCopperExportFeatures.Pads) != 0;
            bool exportVias = (configuration.CopperExportFeatures & BoardCopperExportFeatures.Vias) != 0;
            bool exportTracks = (configuration.CopperExportFeatures & BoardCopperExportFeatures.Tracks) != 0;
            bool exportCopperRegions = (configuration.CopperExportFeatures & BoardCopperExportFeatures.CopperRegions) != 0;

            // Progress is counted per primitive, and every 50th one fires the callback and checks
            // cancellation. Breaking out still runs the duplicate checks and cutout naming below;
            // GetBoardData then sees Cancelled and returns null.
            foreach (PCB.IPCB_Primitive primitive in primitives)
            {
                if (progressData != null)
                {
                    progressData.ProcessedCount++;

                    if ((progressData.ProcessedCount) % 50 == 0)
                    {
                        if (progressData.ProgressChangedCallback != null)
                        {
                            progressData.ProgressChangedCallback();
                        }

                        if (progressData.Cancelled)
                        {
                            break;
                        }
                    }
                }

                // Keepout objects, whether flagged as keepout or lying on the keep-out layer, go
                // to GetKeepout only and never reach the component, pad or copper branches below.
                if (primitive.GetState_IsKeepout() || primitive.GetState_Layer() == PCB.TV6_Layer.eV6_KeepOutLayer)
                {
                    BoardKeepout keepout = GetKeepout(primitive);
                    if (keepout != null)
                    {
                        keepoutsList.Add(keepout);
                    }
                    continue;
                }

                PCB.TObjectId objectId = primitive.GetState_ObjectID();

                if (objectId == PCB.TObjectId.eComponentObject)
                {
                    GetComponent((PCB.IPCB_Component)primitive, componenttypesByDesignators,
                        componentDesignators, duplicateComponentDesignators);
                    continue;
                }

                if (objectId == PCB.TObjectId.eComponentBodyObject)
                {
                    continue;
                }

                // A pad may contribute two things: a copper region, only when Pads is enabled, and
                // a hole, which is attempted for every pad.
                if (objectId == PCB.TObjectId.ePadObject)
                {
                    if (exportPads)
                    {
                        BoardCopperRegion padRegion = GetCopperRegion(primitive);
                        if (padRegion != null)
                        {
                            padRegion.RegionType = BoardCopperRegionType.Pad;
                            copperRegionsList.Add(padRegion);
                        }
                    }

                    PCB.IPCB_Pad pad = (PCB.IPCB_Pad)primitive;
                    BoardHole hole = GetHole(pad, componentDesignators, duplicatePadDesignators);
                    if (hole != null)
                    {
                        holesList.Add(hole);
                    }
                }
                else if (objectId == PCB.TObjectId.eViaObject)
                {
                    if (exportVias)
                    {
                        PCB.IPCB_Via via = (PCB.IPCB_Via)primitive;
                        BoardVia boardVia = GetVia(via);

                        if (boardVia != null)
                        {
                            viasList.Add(boardVia);
                        }
                    }
                }
                else if (objectId == PCB.TObjectId.eRegionObject)
                {
                    // Regions are tried as cutouts first. Only those GetCutout rejects can become
                    // copper regions, and GetCopperRegion then drops any that are not copper.
                    PCB.IPCB_Region region = (PCB.IPCB_Region)primitive;

                    // Cutout name repeats are collected in regionDesignators and reported after
                    // the loop. The component set is passed as the shared set, so a cutout named
                    // like a component or pad also counts as a repeat.
                    BoardCutout cutout = GetCutout(region, componentDesignators, regionDesignators);
                    if (cutout != null)
                    {
                        cutoutsByRegions.Add(region, cutout);
                        cutoutsList.Add(cutout);
                    }
                    else if (exportCopperRegions)
                    {
                        BoardCopperRegion copperRegion = GetCopperRegion(primitive);
                        if (copperRegion != null)
                        {
                            copperRegion.RegionType = BoardCopperRegionType.Region;
                            copperRegionsList.Add(copperRegion);
                        }
                    }
                }
                else if (objectId == PCB.TObjectId.eTrackObject)
                {
                    if (exportTracks)
                    {
                        // Tracks on internal plane layers are left out. Other tracks are kept as
                        // raw segments and joined into polylines later by
                        // PackTrackSegmentsIntoPolylines.
                        PCB.IPCB_Track track = (PCB.IPCB_Track)primitive;
                        var primitiveLayer = primitive.GetState_Layer();
                        var layer = layerStack.LayerObject(primitiveLayer).V7_LayerID();

                        var v7layer = new PCB.V7_Layer(layer);

                        if (!v7layer.IsInternalPlaneLayer())
                        {
                            trackSegmentsList.Add(track);
                        }
                    }
                }
                else if (objectId == PCB.TObjectId.eFillObject)
                {
                    if (exportCopperRegions)
                    {
                        BoardCopperRegion copperRegion = GetCopperRegion(primitive);
                        if (copperRegion != null)
                        {
                            copperRegion.RegionType = BoardCopperRegionType.Region;
                            copperRegionsList.Add(copperRegion);
                        }
                    }
                }
                else if (objectId == PCB.TObjectId.ePolyObject)
                {
                    // Polygons are not exported as shapes; they only set hasHatchedCopperPolygons.
                    // Once one non-solid polygon on an electrical layer is found, the check stops
                    // for the rest of the loop.
                    if (exportCopperRegions && !hasHatchedCopperPolygons)
                    {
                        PCB.IPCB_Polygon polygon = (PCB.IPCB_Polygon)primitive;

                        var layerId = polygon.GetState_Layer();
                        var v7layer = new PCB.V7_Layer(layerId);

                        if (v7layer.IsElectricalLayer()) // to avoid keepout layers, etc
                        {
                            hasHatchedCopperPolygons = polygon.GetState_PolyHatchStyle() != PCB.TPolyHatchStyle.ePolySolid;
                        }
                    }
                }
            }

            // The checks run after the whole loop, so every repeat is listed in one message.
            // Component repeats are checked first and are reported even when region or pad repeats
            // also exist.
            EnsureNoDuplicateDesignators(duplicateComponentDesignators, "component");


            EnsureNoDuplicateDesignators(regionDesignators, "region");

            // For pads the configuration flag decides. Without IgnoreDuplicatePadDesignators the
            // repeats throw; with it, the repeated holes get numbered suffixes. Either way
            // hasDuplicatePadDesignators is set for GetBoardData.
            if (duplicatePadDesignators.Count > 0)
            {
                hasDuplicatePadDesignators = true;
                if ((configuration.CollaborationFlags & BoardCollaborationFlags.IgnoreDuplicatePadDesignators) == 0)
                {
                    EnsureNoDuplicateDesignators(duplicatePadDesignators.Keys, "pad");
                }
                else
                {
                    FixDuplicatePadDesignators(duplicatePadDesignators);
                }
            }

            // This runs after every throwing check, so cutout names are written to the board only
            // when extraction succeeds. By then componentDesignators holds component, pad and
            // named cutout designators, so generated names avoid all of them.
            WriteMissingCutoutRegionNamesToBoard(cutoutsByRegions, componentDesignators);

            // Component types are handed back as the dictionary's value collection.
            componentTypes = componenttypesByDesignators.Values;
            holes = holesList;
            cutouts = cutoutsList;
            keepouts = keepoutsList;
            copperRegions = copperRegionsList;
            trackSegments = trackSegmentsList;
            vias = viasList;
        }


        /// <summary>
        /// Appends "-0", "-1" and so on to each repeated hole, in list order. For three pads named
        /// "1", the first keeps "1" and the two repeats become "1-0" and "1-1". Only the BoardHole
        /// designators change; the board pads keep their names.
        /// </summary>
        private void FixDuplicatePadDesignators(Dictionary<string, List<BoardHole>> duplicatePadDesignators)
        {
            foreach (var kvp in duplicatePadDesignators)
            {
                int index = 0;
                foreach (var hole in kvp.Value)
                {
                    hole.Designator = hole.Designator + "-" + index;
                    index++;
                }
            }
        }

        /// <summary>
        /// Gives each unnamed cutout a name of the form "Cutout N" and writes it into both the
        /// board region and the BoardCutout. N counts up from 1 across all cutouts and skips names
        /// already present, compared ignoring case. For example, if "cutout 1" is taken, the first
        /// unnamed cutout becomes "Cutout 2" and the next "Cutout 3". Each new name is added to
        /// allDesignators, so later cutouts cannot reuse it.
        /// </summary>
        private void WriteMissingCutoutRegionNamesToBoard(Dictionary<PCB.IPCB_Region, BoardCutout> cutoutsByRegions, HashSet<string> allDesignators)
        {
            int index = 1;
            foreach (var kvp in cutoutsByRegions)
            {
                BoardCutout cutout = kvp.Value;
                PCB.IPCB_Region region = kvp.Key;

                if (cutout.Designator == null)
                {
                    string designator = null;
                    do
                    {
                        designator = string.Format("Cutout {0}", index);
                        index++;
                    }
                    while (allDesignators.Contains(designator, StringComparer.InvariantCultureIgnoreCase));

                    region.SetState_Name(designator);
                    cutout.Designator = designator;

                    allDesignators.Add(designator);
                }
            }
        }

        /// <summary>
        /// Throws when the collection is non-empty, listing every designator separated by commas.
        /// For example, component repeats "R1" and "C2" give "Duplicate component designators
        /// detected: R1, C2. All the component designators must be unique." An empty collection
        /// returns without effect.
        /// </summary>
        private void EnsureNoDuplicateDesignators(ICollection<string> duplicateDesignators, string entityName)
        {
            if (duplicateDesignators.Count > 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                int index = 0;

                foreach (string designator in duplicateDesignators)
                {
                    stringBuilder.Append(designator);
                    index++;
                    if (index < duplicateDesignators.Count)
                    {
                        stringBuilder.Append(", ");
                    }
                }

                throw new Exception(string.Format(
                    "Duplicate {0} designators detected: {1}. All the {0} designators must be unique.",
                    entityName, stringBuilder.ToString()));
            }
        }

        /// <summary>
        /// Builds an extrusion from one component body. Only the first contour of its geometric
        /// polygon is used as the outline, its points are made relative to the owning component's
        /// location, and standoff and overall height are taken from the body. For example, a point
        /// (1500, 2500) on a component at (1000, 2000) becomes (500, 500). A body without an owning
        /// component keeps absolute coordinates, because the origin falls back to the default
        /// point.
        /// </summary>
        private ExtrusionBodyShape GetComponentBodyShape(PCB.IPCB_ComponentBody body)
        {
            var result = new ExtrusionBodyShape();
            PCB.IPCB_GeometricPolygon geometricPolygon = PCB.IPCB_RegionHelper.GetGeometricPolygon((PCB.IPCB_Region)body);
            PCB.IPCB_Contour first = geometricPolygon.GetState_Contour(0);
            int countPoints = first.GetState_Count();
            List<BoardPoint> list = new List<BoardPoint>(countPoints);
            PCB.IPCB_Component component = ((PCB.IPCB_Primitive)body).GetState_Component();

            BoardPoint componentOrigin;
            if (component != null)
            {
                componentOrigin = new BoardPoint(((PCB.IPCB_Group)component).GetState_XLocation(), ((PCB.IPCB_Group)component).GetState_YLocation());
            }
            else
            {
                componentOrigin = new BoardPoint();
            }

            for (int i = 0; i < countPoints; i++)
            {
                BoardPoint boardPoint;
                boardPoint = new BoardPoint
                {
                    X = first.GetState_PointX(i),
                    Y = first.GetState_PointY(i),
                };

                boardPoint.X -= componentOrigin.X;
                boardPoint.Y -= componentOrigin.Y;

                list.Add(boardPoint);
            }

            result.Shape = new PolylineShape
            {
                Points = list.ToArray()
            };
            result.StandoffHeight = body.GetStandoffHeight();
            result.Height = body.GetOverallHeight();

            return result;
        }

        /// <summary>
        /// Combines several body shapes into one axis-aligned rectangle over all their points;
        /// height and standoff are each the maximum over the bodies, taken separately. Every shape
        /// is cast to PolylineShape, and the first point of the first shape seeds the extremes, so
        /// the array and that polyline must not be empty. For example, bodies spanning x 0..100, y
        /// 0..50, height 200, standoff 10 and x 50..150, y -20..30, height 100, standoff 30 give
        /// the rectangle (0, -20) to (150, 50) with height 200 and standoff 30.
        /// </summary>
        private ExtrusionBodyShape GetShapeBoundingBox(ExtrusionBodyShape[] bodyShapes)
        {
            // we ignore components angles, we just find bounding box for all the shapes and put this bounding box around the location of component.
            var set_coordinates = ((PolylineShape)bodyShapes[0].Shape).Points[0];
            int minX = set_coordinates.X;
            int minY = set_coordinates.Y;
            int maxX = set_coordinates.X;
            int maxY = set_coordinates.Y;

            foreach (var bodyShape in bodyShapes)
            {
                foreach (var point in ((PolylineShape)bodyShape.Shape).Points)
                {
                    if (point.X < minX)
                        minX = point.X;
                    if (point.Y < minY)
                        minY = point.Y;
                    if (point.X > maxX)
                        maxX = point.X;
                    if (point.Y > maxY)
                        maxY = point.Y;
                }
            }

            return new ExtrusionBodyShape
            {
                Shape = new PolylineShape
                {
                    Points = new[]
                    {
                        new BoardPoint(minX, minY),
                        new BoardPoint(maxX, minY),
                        new BoardPoint(maxX, maxY),
                        new BoardPoint(minX, maxY),
                    }
                },
                Height = bodyShapes.Max(x => x.Height),
                StandoffHeight = bodyShapes.Max(x => x.StandoffHeight)
            };
        }

        /// <summary>
        /// Returns null when a component has no visible bodies, the exact outline when it has one,
        /// and the bounding box of all outlines when it has several. Multi-body components are
        /// therefore compared only by that box.
        /// </summary>
        private ExtrusionBodyShape GetComponentShape(PCB.IPCB_Component component)
        {
            PCB.IPCB_ComponentBody[] childComponentBodies = GetChildComponentBodies(component);

            if (childComponentBodies.Length == 0)
                return null;

            if (childComponentBodies.Length == 1)
                return GetComponentBodyShape(childComponentBodies[0]);

            var bodyShapes = childComponentBodies.Select(x => GetComponentBodyShape(x)).ToArray();
            return GetShapeBoundingBox(bodyShapes);
        }

        // for example, "Unique Id" for different variants are assigned to the same component types so we have different bounding boxes.
        // the function separates them.
        private BoardComponentTypeShaped[] ClassifyComponentsByShape(BoardComponentType componentType)
        {
            // A type with a StandaloneBody takes its shape directly from that body, and its
            // instances are not compared.
            if (componentType.StandaloneBody != null)
                return new BoardComponentTypeShaped[]
                {
                    new BoardComponentTypeShaped
                    {
                        ComponentType = componentType, 
                        BodyShape = GetComponentBodyShape((PCB.IPCB_ComponentBody)componentType.StandaloneBody),
                    }
                };

            var bodyShapes = new List<Tuple<ExtrusionBodyShape, List<BoardComponent>>>();

            foreach (var component in componentType.Components)
            {
                var boundingShape = GetComponentShape((PCB.IPCB_Component)component.ComponentShapeDummy); //order of components is crucial
                if (boundingShape != null)
                {
                    List<BoardComponent> components = null;

                    // Each new shape is compared with the first shape of every existing group, and
                    // the first match wins, so the grouping follows the order of Components.
                    foreach (var binding in bodyShapes)
                    {
                        if (ExtrusionBodyShapeComparisonUtility.Equals(binding.Item1, boundingShape, 20))
                        {
                            components = binding.Item2;
                            break;
                        }
                    }

                    if (components == null)
                    {
                        components = new List<BoardComponent>();
                        bodyShapes.Add(new Tuple<ExtrusionBodyShape, List<BoardComponent>>(boundingShape, components));
                    }

                    components.Add(component);
                }
            }

            // With a single group the original type object is kept, so its Id and FootprintId, and
            // the Ids of its instances, stay as GetComponent built them.
            if (bodyShapes.Count == 1)
            {
                return new[]
                {
                    new BoardComponentTypeShaped
                    {
                        ComponentType = componentType,
                        BodyShape = bodyShapes.First().Item1
                    }
                };
            }

            var result = new List<BoardComponentTypeShaped>();

            foreach (var binding in bodyShapes)
            {
                var boundShape = binding.Item1;
                // Each group gets its own clone. For example, type "0603_RES" with a shape hash of
                // 12345 becomes "0603_RES_12345", and an instance R1 in that group gets Id
                // "0603_RES_12345_R1".
                var newComponentType = (BoardComponentType)componentType.Clone();

                var hash = ExtrusionBodyShapeComparisonUtility.GetHashCode(boundShape);
                newComponentType.Id = componentType.Id + "_" + hash;
                newComponentType.FootprintId = componentType.FootprintId + "_" + hash;

                var components = binding.Item2;

                // Instance fields are rebuilt from the live board component rather than from the
                // copy, so designator, location, rotation and side reflect the real placement.
                foreach (var component in components)
                {
                    var pcbComponent = (PCB.IPCB_Component)component.Component;

                    var componentDesignator = GetComponentDesignator(pcbComponent);

                    component.ComponentType = newComponentType;
                    component.Id = newComponentType.Id + "_" + componentDesignator;
                    component.Designator = componentDesignator;
                    component.Location = new BoardPoint { X = ((PCB.IPCB_Group)pcbComponent).GetState_XLocation(), Y = ((PCB.IPCB_Group)pcbComponent).GetState_YLocation() };
                    component.Rotation = MathUtilities.ToPositiveAngle(pcbComponent.GetState_Rotation());
                    component.Placement = ((PCB.IPCB_Primitive)pcbComponent).GetState_Layer() == PCB.TV6_Layer.eV6_TopLayer ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom;
                }

                // The clone's component list is then replaced with exactly this group's instances.
                newComponentType.Components.Clear();
                newComponentType.Components.AddRange(components);

                var collaboratedShape = new BoardComponentTypeShaped
                {
                    BodyShape = boundShape,
                    ComponentType = newComponentType,
                };
                result.Add(collaboratedShape);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns the board the PCB server reports as current, or null when no server is
        /// available. It is read afresh on each use, so methods that read it several times rely on
        /// the current board staying the same during the call.
        /// </summary>
        private PCB.IPCB_Board Board
        {
            get
            {
                PCB.IPCB_ServerInterface pcbServer = PCB.GlobalVars.PCBServer;
                if (pcbServer == null)
                {
                    return null;
                }
                return pcbServer.GetCurrentPCBBoard();
            }
        }

        // return layer information from the physical layer stack of the current PCB
        private BoardLayer[] GetLayers()
        {
            List<BoardLayer> layers = new List<BoardLayer>();

            // Walks the physical layer stack in its iterator order; an empty stack returns an
            // empty array. Electrical layers record copper thickness and are typed Signal or
            // InternalPlane, and only signal layers can be marked Top or Bottom. Dielectric layers
            // other than solder and paste mask record dielectric height, and every other layer is
            // dropped.
            PCB.IPCB_LayerObjectIterator layerObjectIterator = PCB.IPCB_LayerStackBaseHelper.Iterator(PCB.IPCB_BoardHelper.GetState_LayerStack(this.Board));
            if (!layerObjectIterator.First())
            {
                return new BoardLayer[0];
            }

            do
            {
                PCB.IPCB_LayerObject state_LayerObject = layerObjectIterator.LayerObject();
                PCB.V7_Layer v7_Layer = new PCB.V7_Layer(state_LayerObject.V7_LayerID());

                // Position defaults to Internal and changes only for the top and bottom signal
                // layers.
                BoardLayer layerInfo = new BoardLayer
                {
                    Name = state_LayerObject.GetState_LayerName(),
                    LayerPosition = BoardLayerPosition.Internal
                };

                bool ignoreLayer = false;

                if (v7_Layer.IsElectricalLayer())
                {
                    layerInfo.Thickness = ((PCB.IPCB_ElectricalLayer)state_LayerObject).GetState_CopperThickness();

                    if (v7_Layer.IsSignalLayer())
                    {
                        layerInfo.LayerType = BoardLayerType.Signal;

                        if (v7_Layer.IsTopLayer())
                        {
                            layerInfo.LayerPosition = BoardLayerPosition.Top;
                        }
                        else if (v7_Layer.IsBottomLayer())
                        {
                            layerInfo.LayerPosition = BoardLayerPosition.Bottom;
                        }
                    }
                    else
                    {
                        layerInfo.LayerType = BoardLayerType.InternalPlane;
                    }
                }
                else if (state_LayerObject is PCB.IPCB_DielectricLayer && !v7_Layer.IsTopSolder() && !v7_Layer.IsBottomSolder() && !v7_Layer.IsPasteMaskLayer())
                {
                    layerInfo.Thickness = ((PCB.IPCB_DielectricLayer)state_LayerObject).GetState_DielectricHeight();
                    layerInfo.LayerType = BoardLayerType.Dielectric;
                }
                else
                {
                    ignoreLayer = true;
                }

                if (!ignoreLayer)
                    layers.Add(layerInfo);
            }
            while (layerObjectIterator.Next());

            return layers.ToArray();
        }

        /// <summary>
        /// Joins raw track segments into BoardTracks by repeated passes. Each pass takes the first
        /// remaining item and offers every other remaining item to
        /// TrackPolylineBuildData.TryToAttachPolyline. It removes the accepted ones together with
        /// itself and repeats until the pass's input is empty. Passes continue until one leaves the
        /// count unchanged; for example, 5 segments reduced to 3, then to 2, then staying at 2 ends
        /// after the third pass. No segments gives an empty array.
        /// </summary>
        private IEnumerable<BoardTrack> PackTrackSegmentsIntoPolylines(IEnumerable<PCB.IPCB_Track> segments)
        {
            if (!segments.Any())
            {
                return new BoardTrack[0];
            }

            List<TrackPolylineBuildData> buildSegments = new List<TrackPolylineBuildData>(
                    segments.Select(x => new TrackPolylineBuildData(this.Board, x)));

            List<TrackPolylineBuildData> result;
            int initial;
            do
            {
                HashSet<TrackPolylineBuildData> toRemove = new HashSet<TrackPolylineBuildData>();
                result = new List<TrackPolylineBuildData>();

                initial = buildSegments.Count;
                while (buildSegments.Count > 0)
                {
                    // pick the first remaining point
                    TrackPolylineBuildData mainSegment = buildSegments.First();

                    // try to match to it the start or end of each remaining segment
                    foreach (var segment in buildSegments)
                    {
                        if (ReferenceEquals(segment, mainSegment))
                            continue;
                        if (mainSegment.TryToAttachPolyline(segment))
                        {
                            toRemove.Add(segment);
                        }
                    }

                    result.Add(mainSegment);
                    toRemove.Add(mainSegment);

                    // Removal waits until the foreach has finished, because the list cannot be
                    // changed while it is being enumerated.
                    buildSegments.RemoveAll(x => toRemove.Contains(x));
                    toRemove.Clear();
                }
                // The joined items become the input of the next pass, so pieces that could only
                // attach to a grown polyline get another chance.
                buildSegments = result;
            }
            while (initial != result.Count);

            return result.Select(x => x.ToTrack()).ToArray();
        }

        /// <summary>
        /// Builds the complete snapshot for the current board, returning null if progressData
        /// reports cancellation at any checkpoint. The order matters: primitives are collected,
        /// then sorted and checked by LoadBoardObjects, then component types are split by shape.
        /// After that the per-instance component copies are freed, tracks are joined, and the
        /// result is assembled with outline, thickness, layers and unit. Designator errors from
        /// LoadBoardObjects propagate as exceptions.
        /// </summary>
        public ICollaborationData GetBoardData(BoardDataConfiguration configuration, UiProgressData progressData = null)
        {
            if (progressData != null)
            {
                progressData.ProcessedCount = 0;
                progressData.StatusMessage = "Initializing...";

                if (progressData.ProgressChangedCallback != null)
                {
                    progressData.ProgressChangedCallback();
                }
            }

            PCB.IPCB_Primitive[] primitives = GetBoardPrimitives(configuration);

            // TotalCount reserves 3 units for the shape classification loop and 1 for the end.
            // ProcessedCount is set to TotalCount at the end, so any gap between these reserves
            // and the steps actually counted is closed there.
            int skippedCount = 3;

            if (progressData != null)
            {
                progressData.StatusMessage = "Processing board data...";
                progressData.TotalCount = primitives.Length + skippedCount + 1;

                if (progressData.ProgressChangedCallback != null)
                {
                    progressData.ProgressChangedCallback();
                }

                // This first cancellation checkpoint comes before any sorting work.
                if (progressData.Cancelled)
                {
                    return null;
                }
            }

            IEnumerable<BoardComponentType> componentTypes;
            IEnumerable<BoardHole> holes;
            IEnumerable<BoardCutout> cutouts;
            IEnumerable<BoardKeepout> keepouts;
            IEnumerable<BoardCopperRegion> copperRegions;
            IEnumerable<PCB.IPCB_Track> trackSegments;
            IEnumerable<BoardVia> vias;

            bool hasHatchedCopperPolygons = false;

            // this collects information about dublicate designators for components and
            // pads to report them and do not send to the server
            bool hasDuplicatePadDesignators = false;

            LoadBoardObjects(primitives, configuration, progressData,
                out hasHatchedCopperPolygons, out hasDuplicatePadDesignators,
                out componentTypes,
                out holes,
                out cutouts,
                out keepouts,
                out copperRegions,
                out trackSegments, out vias);

            if (progressData != null)
            {
                if (progressData.ProgressChangedCallback != null)
                {
                    progressData.ProgressChangedCallback();
                }

                if (progressData.Cancelled)
                {
                    return null;
                }
            }

            List<BoardComponentTypeShaped> collaboratedTypes = new List<BoardComponentTypeShaped>();
            // The classification loop adds to ProcessedCount once every componentTypes/3 types, or
            // after every type when there are fewer than three. With 10 types that is three steps,
            // at types 3, 6 and 9; with 5 types it is one step per type.
            int stepCount = componentTypes.Count() / 3;
            int collaboratedTypesCount = 0;
            foreach (BoardComponentType componentType in componentTypes)
            {
                var collabTypes = ClassifyComponentsByShape(componentType);
                collaboratedTypes.AddRange(collabTypes);

                collaboratedTypesCount++;
                if (stepCount == 0 || collaboratedTypesCount % stepCount == 0)
                {
                    if (progressData != null)
                    {
                        progressData.ProcessedCount++;

                        if (progressData.ProgressChangedCallback != null)
                        {
                            progressData.ProgressChangedCallback();
                        }

                        if (progressData.Cancelled)
                        {
                            return null;
                        }
                    }
                }
            }

            // Freeing component shape dummies. This is a lot of data and we want to get rid of it as soon
            // as we finish working with them
            // Note that we should not do it inside ClassifyComponentsByShape
            foreach (var type in collaboratedTypes)
            {
                // FreePrimitives is called on each copy, and the reference is cleared so a later
                // pass over the same instance skips it.
                foreach (var instance in type.ComponentType.Components)
                {
                    if (instance.ComponentShapeDummy != null)
                    {
                        ((PCB.IPCB_Group)instance.ComponentShapeDummy).FreePrimitives();
                        instance.ComponentShapeDummy = null;
                    }
                }
            }

            var trackPolylines = PackTrackSegmentsIntoPolylines(trackSegments);
            BoardLayer[] boardPcbLayers = this.GetLayers();

            PCB.IPCB_Board pcbBoard = this.Board;
            // Unit is Imperial only when the board's display unit is imperial, otherwise Metric.
            // Only the file name part of the board path is kept.
            CollaborationData data = new CollaborationData(collaboratedTypes, holes, cutouts)
            {
                Unit = pcbBoard.GetState_DisplayUnit() == PCB.TUnit.eImperial ? BoardUnitType.Imperial : BoardUnitType.Metric,
                DesignFileName = System.IO.Path.GetFileName(pcbBoard.GetState_FileName()),
                BoardOutline = this.GetBoardOutline(),
                BoardThickness = this.GetBoardThickness(),
                BoardKeepouts = keepouts.ToArray(),
                BoardLayers = boardPcbLayers,
                CopperRegions = copperRegions.ToArray(),
                Tracks = trackPolylines.ToArray(),
                Vias = vias.ToArray(),
                HasHatchedCopperPolygons = hasHatchedCopperPolygons
            };

            // The ignore flag is copied into the snapshot only when pad repeats were found.
            // DetectBoardChanges therefore compares holes whenever the board had no repeats, even
            // if the caller set the flag.
            if (hasDuplicatePadDesignators)
            {
                if ((configuration.CollaborationFlags & BoardCollaborationFlags.IgnoreDuplicatePadDesignators) != 0)
                {
                    data.CollaborationFlags |= BoardCollaborationFlags.IgnoreDuplicatePadDesignators;
                }
            }

            if (progressData != null)
            {
                // Setting ProcessedCount to TotalCount completes the progress regardless of how
                // many steps were counted above.
                progressData.ProcessedCount = progressData.TotalCount;

                if (progressData.ProgressChangedCallback != null)
                {
                    progressData.ProgressChangedCallback();
                }
            }

            return data;
        }

        /// <summary>
        /// Sums the copper thickness of electrical layers and the dielectric height of dielectric
        /// layers other than solder and paste mask, the same categories GetLayers keeps, over the
        /// board's layer iterator. For example, layers of 35, 1530 and 35 give 1600. A board whose
        /// iterator has no first layer gives 0.
        /// </summary>
        public int GetBoardThickness()
        {
            PCB.IPCB_LayerObjectIterator iterator = Board.LayerIterator();
            var height = 0;

            if (iterator.First())
            {
                do
                {
                    PCB.IPCB_LayerObject layerObject = iterator.LayerObject();
                    var layer = new PCB.V7_Layer(iterator.Layer());

                    if (layer.IsElectricalLayer())
                    {
                        height += ((PCB.IPCB_ElectricalLayer)layerObject).GetState_CopperThickness();
                    }
                    else if (layerObject is PCB.IPCB_DielectricLayer && !layer.IsTopSolder() && !layer.IsBottomSolder() && !layer.IsPasteMaskLayer())
                    {
                        height += ((PCB.IPCB_DielectricLayer)layerObject).GetState_DielectricHeight();
                    }

                } while (iterator.Next());
            }

            return height;
        }

        /// <summary>
        /// The polygon and region overloads differ only in how raw segments are read; both convert
        /// them through GetGeometricShapeFromPolySegments.
        /// </summary>
        private ComplexShape GetGeometricShape(PCB.IPCB_Polygon polygon)
        {
            var segmentedShapes = GetPolySegments(polygon);
            return GetGeometricShapeFromPolySegments(segmentedShapes);
        }

        private ComplexShape GetGeometricShape(PCB.IPCB_Region region)
        {
            var segmentedShapes = GetPolySegments(region);
            return GetGeometricShapeFromPolySegments(segmentedShapes);
        }

        /// <summary>
        /// Copies a region's shape segments in index order.
        /// </summary>
        private PCB.PolySegment[] GetPolySegments(PCB.IPCB_Region region)
        {
            PCB.IPCB_RegionShape shape = (PCB.IPCB_RegionShape)region;
            int segmentCount = shape.GetState_ShapeSegmentCount();

            List<PCB.PolySegment> segments = new List<PCB.PolySegment>();

            for (int i = 0; i < segmentCount; i++)
            {
                PCB.PolySegment segment = shape.GetState_ShapeSegment(i);
                segments.Add(segment);
            }

            return segments.ToArray();
        }

        /// <summary>
        /// A polygon's point count is used as its segment count, and one segment is read per point
        /// index.
        /// </summary>
        private PCB.PolySegment[] GetPolySegments(PCB.IPCB_Polygon polygon)
        {
            int pointCount = polygon.GetState_PointCount();

            List<PCB.PolySegment> segments = new List<PCB.PolySegment>();

            for (int i = 0; i < pointCount; i++)
            {
                PCB.PolySegment segment = polygon.GetState_Segments(i);
                segments.Add(segment);
            }

            return segments.ToArray();
        }

        /// <summary>
        /// Converts raw segments into a ComplexShape. Consecutive segments of the same kind form a
        /// group: each line group becomes one polyline through the segment vertices, and each arc
        /// segment becomes its own ArcShape. Groups of any other kind are dropped. For example,
        /// line, line, arc, line gives a two-point polyline, an arc and a one-point polyline, in
        /// that order.
        /// </summary>
        private ComplexShape GetGeometricShapeFromPolySegments(PCB.PolySegment[] segments)
        {
            int count = segments.Length;

            List<List<PCB.PolySegment>> groupedSegments = new List<List<PCB.PolySegment>>();
            PCB.TPolySegmentType? currectGroupType = null;
            List<PCB.PolySegment> currentGroup = null;
            for (int i = 0; i < count; i++)
            {
                var segment = segments[i];

                if (!currectGroupType.HasValue || currectGroupType != segment.Kind)
                {
                    currentGroup = new List<PCB.PolySegment>();
                    groupedSegments.Add(currentGroup);
                    currectGroupType = segment.Kind;
                }

                currentGroup.Add(segment);
            }

            List<GeometricShape> shapes = new List<GeometricShape>();

            foreach (var group in groupedSegments)
            {
                var type = group[0].Kind;

                if (type == PCB.TPolySegmentType.ePolySegmentLine)
                {
                    PolylineShape polylineShape = new PolylineShape
                    {
                        Points = group.Select(x => new BoardPoint(x.Vx, x.Vy)).ToArray()
                    };
                    shapes.Add(polylineShape);
                }
                else
                {
                    if (type == PCB.TPolySegmentType.ePolySegmentArc)
                    {
                        foreach (var segment in group)
                        {
                            ArcShape arc = new ArcShape
                            {
                                Center = new BoardPoint(segment.Cx, segment.Cy),
                                Radius = segment.Radius
                            };

                            // determine arc startAngle/endAngle/Direction
                            double angleRad = MathUtilities.DegreesToRadians(segment.Angle1);
                            // The direction test checks whether the segment vertex lies at Angle1
                            // on the circle. Within 10 units on both axes means counterclockwise
                            // from Angle1 to Angle2; otherwise the arc is clockwise with the
                            // angles swapped. For example, centre (0, 0), radius 1000 and Angle1
                            // 90 give the reference point (0, 1000), and a vertex there keeps the
                            // angles in order.
                            int refX = (int)(segment.Cx + segment.Radius * System.Math.Cos(angleRad));
                            int refY = (int)(segment.Cy + segment.Radius * System.Math.Sin(angleRad));

                            const int tolerance = 10;
                            if (MathUtilities.AreClose(segment.Vx, refX, tolerance)
                               && MathUtilities.AreClose(segment.Vy, refY, tolerance))
                            {
                                arc.Clockwise = false;
                                arc.StartAngle = segment.Angle1;
                                arc.EndAngle = segment.Angle2;
                            }
                            else
                            {
                                arc.Clockwise = true;
                                arc.StartAngle = segment.Angle2;
                                arc.EndAngle = segment.Angle1;
                            }

                            shapes.Add(arc);
                        }
                    }
                }
            }

            ComplexShape complexShape = new ComplexShape
            {
                Shapes = shapes.ToArray(),
            };
            return complexShape;
        }

        /// <summary>
        /// Reads the board outline polygon and converts its segments like any other polygon;
        /// ApplyBoardOutline performs the reverse.
        /// </summary>
        private ComplexShape GetBoardOutline()
        {
            var polygon = (PCB.IPCB_Polygon)(Board.GetState_BoardOutline());
            return GetGeometricShape(polygon);
        }

        // these methods are used to write collaborated data to the board

        private DataChangeItem[] DetectComponentsChanges(ICollaborationData boardData, ICollaborationData idxData)
        {
            // Compares component instances by Id. An instance in idxData with no board counterpart
            // is recorded as Removed. A matched instance is recorded as PlacementChanged when
            // location or side differ, or when rotations differ by more than 1e-12. Board
            // instances that are never matched are recorded as Added. Ids starting with
            // "STANDALONE_BODY_" produce no Removed or Added items, and a PlacementChanged item's
            // OldPlacement is filled from the idxData instance.
            List<DataChangeItem> result = new List<DataChangeItem>();

            // Board instances are gathered into a set so each matched one can be removed; whatever
            // remains at the end had no counterpart.
            HashSet<BoardComponent> oldBoardComponents = new HashSet<BoardComponent>(boardData.ComponentTypes.SelectMany(x => x.ComponentType.Components));

            foreach (var componentTypeShaped in idxData.ComponentTypes)
            {
                foreach (var newComponent in componentTypeShaped.ComponentType.Components)
                {
                    var boardComponent = boardData.GetComponentById(newComponent.Id);
                    if (boardComponent == null)
                    {
                        if (!newComponent.Id.StartsWith("STANDALONE_BODY_"))
                        {
                            DataChangeItem add = new DataChangeItem
                            {
                                ObjectId = newComponent.Id,
                                ObjectDesignator = newComponent.Designator,
                                BoardObject = newComponent,
                                ChangeType = DataChangeType.Removed
                            };
                            result.Add(add);
                        }
                    }
                    else
                    {
                        oldBoardComponents.Remove(boardComponent);

                        if (boardComponent.Location != newComponent.Location ||
                            boardComponent.Placement != newComponent.Placement ||
                            !MathUtilities.AreClose(boardComponent.Rotation, newComponent.Rotation, 1e-12))
                        {
                            DataChangeItem update = new DataChangeItem
                            {
                                ObjectId = newComponent.Id,
                                ObjectDesignator = newComponent.Designator,
                                BoardObject = newComponent,
                                ChangeType = DataChangeType.PlacementChanged,
                                OldPlacement =
                                new BoardObjectPlacementData
                                {
                                    Location = newComponent.Location,
                                    Placement = newComponent.Placement,
                                    Rotation = newComponent.Rotation
                                }
                            };
                            result.Add(update);
                        }
                    }
                }
            }

            // the remaining components don't exist in a new collaboration file
            foreach (var removedBoardbody in oldBoardComponents)
            {
                if (!removedBoardbody.Id.StartsWith("STANDALONE_BODY_"))
                {
                    DataChangeItem add = new DataChangeItem
                    {
                        ObjectId = removedBoardbody.Id,
                        BoardObject = removedBoardbody,
                        ObjectDesignator = removedBoardbody.Designator,
                        ChangeType = DataChangeType.Added
                    };
                    result.Add(add);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Compares holes by designator with the same Removed, PlacementChanged and Added rules as
        /// components, but location and rotation must match exactly. A designator that resolves to
        /// a board object other than a hole counts as missing, because the as cast yields null.
        /// </summary>
        private DataChangeItem[] DetectHolesChanges(ICollaborationData boardData, ICollaborationData idxData)
        {
            List<DataChangeItem> result = new List<DataChangeItem>();

            HashSet<BoardHole> oldBoardHoles = new HashSet<BoardHole>(boardData.Holes);

            foreach (var newHole in idxData.Holes)
            {
                BoardHole boardHole = boardData.GetBoardObjectByDesignator(newHole.Designator) as BoardHole;
                if (boardHole == null)
                {
                    DataChangeItem add = new DataChangeItem
                    {
                        ObjectDesignator = newHole.Designator,
                        BoardObject = newHole,
                        ChangeType = DataChangeType.Removed
                    };
                    result.Add(add);
                }
                else
                {
                    oldBoardHoles.Remove(boardHole);

                    if (boardHole.Location != newHole.Location || boardHole.Rotation != newHole.Rotation)
                    {
                        DataChangeItem update = new DataChangeItem
                        {
                            ObjectDesignator = newHole.Designator,
                            BoardObject = newHole,
                            ChangeType = DataChangeType.PlacementChanged,
                            OldPlacement = new BoardObjectPlacementData { Location = newHole.Location, Rotation = newHole.Rotation }
                        };
                        result.Add(update);
                    }
                }
            }

            // the remaining components don't exist in a new collaboration file
            foreach (var removedBoardBody in oldBoardHoles)
            {
                DataChangeItem add = new DataChangeItem
                {
                    ObjectDesignator = removedBoardBody.Designator,
                    BoardObject = removedBoardBody,
                    ChangeType = DataChangeType.Added
                };
                result.Add(add);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Compares cutouts by designator in exactly the way DetectHolesChanges compares holes.
        /// </summary>
        private DataChangeItem[] DetectCutoutsChanges(ICollaborationData boardData, ICollaborationData idxData)
        {
            List<DataChangeItem> result = new List<DataChangeItem>();

            HashSet<BoardCutout> oldBoardCutouts = new HashSet<BoardCutout>(boardData.Cutouts);

            foreach (var newCutout in idxData.Cutouts)
            {
                BoardCutout boardCutout = boardData.GetBoardObjectByDesignator(newCutout.Designator) as BoardCutout;
                if (boardCutout == null)
                {
                    DataChangeItem add = new DataChangeItem
                    {
                        ObjectDesignator = newCutout.Designator,
                        BoardObject = newCutout,
                        ChangeType = DataChangeType.Removed
                    };
                    result.Add(add);
                }
                else
                {
                    oldBoardCutouts.Remove(boardCutout);

                    if (boardCutout.Location != newCutout.Location || boardCutout.Rotation != newCutout.Rotation)
                    {
                        DataChangeItem update = new DataChangeItem
                        {
                            ObjectDesignator = newCutout.Designator,
                            BoardObject = newCutout,
                            ChangeType = DataChangeType.PlacementChanged,
                            OldPlacement = new BoardObjectPlacementData { Location = newCutout.Location, Rotation = newCutout.Rotation }
                        };
                        result.Add(update);
                    }
                }
            }

            // the remaining components don't exist in a new collaboration file
            foreach (var removedBoardBody in oldBoardCutouts)
            {
                DataChangeItem add = new DataChangeItem
                {
                    ObjectDesignator = removedBoardBody.Designator,
                    BoardObject = removedBoardBody,
                    ChangeType = DataChangeType.Added
                };
                result.Add(add);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Collects component, hole and cutout differences, in that order, into one DataChanges.
        /// </summary>
        public DataChanges DetectBoardChanges(ICollaborationData boardData, ICollaborationData idxData)
        {
            List<DataChangeItem> result = new List<DataChangeItem>();

            var componentChanges = DetectComponentsChanges(boardData, idxData);
            result.AddRange(componentChanges);

            // if we ignore pads with duplicated designators we can't be sure that there's no
            // two pads with identical numbers. For example, we might have a board with two
            // pads with designator "Free-0" [but being prepared we may just rename them...]

            // if we ignore duplicate designators, it means that we are likely want to reorder
            // pads in order to make them all have different designators.
            if ((idxData.CollaborationFlags & BoardCollaborationFlags.IgnoreDuplicatePadDesignators) == 0)
            {
                var holeChanges = DetectHolesChanges(boardData, idxData);
                result.AddRange(holeChanges);
            }

            var cutoutChanges = DetectCutoutsChanges(boardData, idxData);
            result.AddRange(cutoutChanges);

            return new DataChanges { Items = result.ToArray() };
        }

        /// <summary>
        /// Maps designators to board primitives for the apply and rollback methods. Components are
        /// keyed by GetComponentDesignator, so the keys match BoardComponent designators; other
        /// primitives are keyed by their identifier. Only the first primitive per designator is
        /// kept, so with repeats the later objects cannot be reached through the index.
        /// </summary>
        private Dictionary<string, PCB.IPCB_Primitive> GetBoardPrimitivesIndex()
        {
            Dictionary<string, PCB.IPCB_Primitive> index = new Dictionary<string, PCB.IPCB_Primitive>();

            foreach (PCB.IPCB_Primitive primitive in GetBoardPrimitives(BoardDataConfiguration.Default))
            {
                string designator;

                if (primitive.GetState_ObjectID() == PCB.TObjectId.eComponentObject)
                {
                    designator = GetComponentDesignator((PCB.IPCB_Component)primitive);
                }
                else
                {
                    designator = primitive.GetState_Identifier();
                }

                // we don't care about duplicate designators here because we are about
                // to ignore them
                if (!index.ContainsKey(designator))
                {
                    index.Add(designator, primitive);
                }
            }

            return index;
        }

        /// <summary>
        /// Returns null when the designator is not in the index, which callers treat as nothing to
        /// change.
        /// </summary>
        private PCB.IPCB_Primitive GetBoardPrimitive(Dictionary<string, PCB.IPCB_Primitive> index, string designator)
        {
            PCB.IPCB_Primitive primitive;
            index.TryGetValue(designator, out primitive);
            return primitive;
        }

        /// <summary>
        /// Lists the pads belonging to a component by iterating it as a group filtered to pads; the
        /// iterator is destroyed in the finally block. ApplyChangesToBoard uses this to remove a
        /// component's pads after removing the component itself.
        /// </summary>
        private PCB.IPCB_Pad[] GetComponentPads(PCB.IPCB_Component component)
        {
            List<PCB.IPCB_Pad> pads = new List<PCB.IPCB_Pad>();
            PCB.IPCB_GroupIterator iterator = PCB.IPCB_GroupHelper.GroupIterator_Create((PCB.IPCB_Group)component);

            try
            {
                PCB.TObjectSet set = new PCB.TObjectSet();
                set.Add(PCB.TObjectId.ePadObject);
                PCB.IPCB_AbstractIteratorHelper.AddFilter_ObjectSet((PCB.IPCB_AbstractIterator)iterator, set);
                ((PCB.IPCB_AbstractIterator)iterator).AddFilter_ObjectSet(new global::DXP.TransportSet(global::DXP.SetHelper<PCB.TObjectId>.GetSetMask(set, set.Count)));

                PCB.IPCB_Pad pad = (PCB.IPCB_Pad)PCB.IPCB_AbstractIteratorHelper.FirstPCBObject((PCB.IPCB_AbstractIterator)iterator);
                int index = 0;

                while (pad != null)
                {
                    pads.Add(pad);
                    pad = (PCB.IPCB_Pad)PCB.IPCB_AbstractIteratorHelper.NextPCBObject((PCB.IPCB_AbstractIterator)iterator);
                    index++;
                }
            }
            finally
            {
                PCB.IPCB_GroupHelper.GroupIterator_Destroy((PCB.IPCB_Group)component, ref iterator);
            }

            return pads.ToArray();
        }

        /// <summary>
        /// Applies the Accepted items of boardData.DataChanges to the current board inside one
        /// BeginModify/EndModify pair on the board; the finally block closes it and redraws even if
        /// an item throws. Added items create holes only. Removed items delete the indexed
        /// primitive and, for components, their pads. PlacementChanged items move components and
        /// pads to the location and rotation held by boardData. When DataChanges is null, nothing
        /// happens.
        /// </summary>
        public void ApplyChangesToBoard(ICollaborationData boardData)
        {
            DataChanges dataChanges = boardData.DataChanges;
            if (dataChanges == null)
            {
                return;
            }

            // The index is built once, before any edit, so primitives removed during the loop stay
            // in it.
            Dictionary<string, PCB.IPCB_Primitive> boardPrimitiveIndex = this.GetBoardPrimitivesIndex();

            PCB.IPCB_Board board = this.Board;

            // start batch operation
            ((PCB.IPCB_Primitive)board).BeginModify();

            try
            {
                foreach (DataChangeItem change in dataChanges.Items)
                {
                    // process only accepted changed
                    if (change.State != DataChangeState.Accepted)
                    {
                        continue;
                    }

                    switch (change.ChangeType)
                    {
                        case DataChangeType.Added:
                            // Only added holes are recreated. An Added item whose designator does
                            // not resolve to a BoardHole is skipped, and continue here moves on to
                            // the next change rather than just leaving the switch.
                            BoardHole hole = boardData.GetBoardObjectByDesignator(change.ObjectDesignator) as BoardHole;
                            if (hole == null)
                            {
                                continue;
                            }

                            this.AddHole(hole, true);

                            break;

                        case DataChangeType.Removed:
                            // A designator missing from the index is skipped.
                            PCB.IPCB_Primitive removeBoardObject = this.GetBoardPrimitive(boardPrimitiveIndex, change.ObjectDesignator);
                            if (removeBoardObject == null)
                            {
                                continue;
                            }

                            removeBoardObject.BeginModify();
                            try
                            {
                                board.RemovePCBObject(removeBoardObject);
                            }
                            finally
                            {
                                removeBoardObject.EndModify();
                            }

                            // Pads are looked up from the removed component and removed one by
                            // one, each inside its own BeginModify/EndModify.
                            if (removeBoardObject.GetState_ObjectID() != PCB.TObjectId.eComponentObject)
                            {
                                continue;
                            }

                            var pads = this.GetComponentPads((PCB.IPCB_Component)removeBoardObject);
                            foreach (var pad in pads)
                            {
                                ((PCB.IPCB_Primitive)pad).BeginModify();
                                try
                                {
                                    board.RemovePCBObject(pad);
                                }
                                finally
                                {
                                    ((PCB.IPCB_Primitive)pad).EndModify();
                                }
                            }

                            break;

                        case DataChangeType.PlacementChanged:
                            // The new placement comes from boardData's object with the change's
                            // designator, and both that object and the board primitive must exist.
                            // Components get X, Y and rotation; pads get X, Y and hole rotation;
                            // other kinds are left unchanged but are still redrawn.
                            BoardObject changedBoardObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator);
                            if (changedBoardObject != null)
                            {
                                PCB.IPCB_Primitive pcbBoardObject = this.GetBoardPrimitive(boardPrimitiveIndex, change.ObjectDesignator);
                                if (changedBoardObject != null && pcbBoardObject != null)
                                {
                                    BoardPoint location = changedBoardObject.Location;

                                    pcbBoardObject.BeginModify();
                                    try
                                    {
                                        PCB.TObjectId objectId = pcbBoardObject.GetState_ObjectID();

                                        if (objectId == PCB.TObjectId.eComponentObject)
                                        {
                                            ((PCB.IPCB_Group)(pcbBoardObject as PCB.IPCB_Component)).SetState_XLocation(location.X);
                                            ((PCB.IPCB_Group)(pcbBoardObject as PCB.IPCB_Component)).SetState_YLocation(location.Y);
                                            (pcbBoardObject as PCB.IPCB_Component).SetState_Rotation(changedBoardObject.Rotation);
                                        }
                                        else if (objectId == PCB.TObjectId.ePadObject)
                                        {
                                            (pcbBoardObject as PCB.IPCB_Pad).SetState_XLocation(location.X);
                                            (pcbBoardObject as PCB.IPCB_Pad).SetState_YLocation(location.Y);
                                            (pcbBoardObject as PCB.IPCB_Pad).SetState_HoleRotation(changedBoardObject.Rotation);
                                        }
                                    }
                                    finally
                                    {
                                        pcbBoardObject.EndModify();
                                    }

                                    pcbBoardObject.GraphicallyInvalidate();
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            finally
            {
                ((PCB.IPCB_Primitive)board).EndModify();
                ((PCB.IPCB_Primitive)board).GraphicallyInvalidate();
            }
        }

        /// <summary>
        /// Converts a ComplexShape back into board segments for outlines and cutouts. It tracks the
        /// current end point so consecutive shapes chain: polylines emit one line segment per
        /// point, and arcs and circles emit one arc segment each.
        /// </summary>
        private PCB.PolySegment[] GetPolySegmentsFromShape(ComplexShape complexShape)
        {
            List<PCB.PolySegment> segments = new List<PCB.PolySegment>();
            int count = complexShape.Shapes.Length;

            BoardPoint? currentPoint = null;
            for (int i = 0; i < count; i++)
            {
                GeometricShape shape = complexShape.Shapes[i];
                GeometricShape nextShape = null;
                if (i < count - 1)
                {
                    nextShape = complexShape.Shapes[i + 1];
                }

                GeometricShapeType shapeType = shape.ShapeType;

                if (shapeType == GeometricShapeType.Polyline)
                {
                    PolylineShape polylineShape = (PolylineShape)shape;

                    int polylineLastIndex = polylineShape.Points.Length;
                    for (int pointIndex = 0; pointIndex < polylineLastIndex; pointIndex++)
                    {
                        BoardPoint boardPoint = polylineShape.Points[pointIndex];
                        currentPoint = boardPoint;

                        // if the current shape is not the last one there's no need to add the last point of the polygon polyline --
                        // this segment will be added with an another shape.
                        if (pointIndex == polylineLastIndex - 1 && (nextShape == null || nextShape.ShapeType != GeometricShapeType.Polyline))
                        {
                            // A polyline's last point is dropped when the polyline is the last
                            // shape or is followed by an arc or circle; it is kept only when
                            // another polyline follows. For (0,0), (100,0), (100,100) before an
                            // arc, segments are made for the first two points, and currentPoint
                            // ends at (100,100).
                            break;
                        }

                        PCB.PolySegment segment = new PCB.PolySegment
                        {
                            Kind = PCB.TPolySegmentType.ePolySegmentLine,
                            Vx = boardPoint.X,
                            Vy = boardPoint.Y,
                        };
                        segments.Add(segment);
                    }
                }
                else if (shapeType == GeometricShapeType.Arc)
                {
                    ArcShape arcShape = (ArcShape)shape;

                    // we are considering the angles stored in a file to be the physical angles. First we convert them into mathematical angles final
                    double vertexX;
                    double vertexY;
                    double finalVertexX;
                    double finalVertexY;
                    double mathEndAngle;
                    // MathUtilities turns the centre, radius and two angles into a start vertex, a
                    // final vertex and an end angle; only the two vertices are used here.
                    MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(arcShape.Center.X, arcShape.Center.Y,
                        arcShape.Radius, arcShape.StartAngle, arcShape.EndAngle, false,
                        out vertexX, out vertexY, out finalVertexX, out finalVertexY, out mathEndAngle
                    );

                    BoardPoint vertex = new BoardPoint((int)vertexX, (int)vertexY);
                    // If the computed start vertex is not within 10 of where the previous shape
                    // ended, the roles swap: the final vertex becomes the segment vertex, and the
                    // chain continues from the start vertex. Otherwise the start vertex is the
                    // segment vertex and the chain continues from the final vertex. An arc with no
                    // previous point always takes the second branch.
                    if (currentPoint.HasValue && !vertex.IsCloseTo(currentPoint.Value, 10))
                    {
                        currentPoint = vertex;
                        vertex = new BoardPoint((int)finalVertexX, (int)finalVertexY);
                    }
                    else
                    {
                        currentPoint = new BoardPoint((int)finalVertexX, (int)finalVertexY);
                    }


                    PCB.PolySegment segment = new PCB.PolySegment
                    {
                        Kind = PCB.TPolySegmentType.ePolySegmentArc,
                        Cx = arcShape.Center.X,
                        Cy = arcShape.Center.Y,
                        Vx = vertex.X,
                        Vy = vertex.Y,
                        Angle1 = arcShape.StartAngle,
                        Angle2 = arcShape.EndAngle,
                        Radius = arcShape.Radius
                    };

                    segments.Add(segment);
                }
                else if (shapeType == GeometricShapeType.Circle)
                {
                    CircleShape circleShape = (CircleShape)shape;

                    // A circle becomes one full 0 to 360 degree arc segment with radius Diameter /
                    // 2. The chain point is reset, so the shape after it starts without a previous
                    // point.
                    PCB.PolySegment segment = new PCB.PolySegment
                    {
                        Kind = PCB.TPolySegmentType.ePolySegmentArc,
                        Cx = circleShape.Center.X,
                        Cy = circleShape.Center.Y,

                        // the current connection segment passed to Angle1 (2 PI)
                        // Vx/Vy seem to be optional in this case
                        Angle1 = 0,
                        Angle2 = 360,
                        Radius = circleShape.Diameter / 2
                    };
                    segments.Add(segment);

                    currentPoint = null;
                }
            }

            return segments.ToArray();
        }

        /// <summary>
        /// Replaces a polygon's segments. The count is set first so every index written is in
        /// range, and Rebuild is called once, after all segments are in place.
        /// </summary>
        private void SetPolygonSegments(PCB.IPCB_Polygon polygon, PCB.PolySegment[] segments)
        {
            polygon.SetState_PointCount(segments.Length);
            int index = 0;
            foreach (PCB.PolySegment segment in segments)
            {
                polygon.SetState_Segments(index, segment);
                index++;
            }

            polygon.Rebuild();
        }

        /// <summary>
        /// Does the same for a region's shape, calling UpdateContourFromShape(false) once after the
        /// last segment is written.
        /// </summary>
        private void SetRegionSegments(PCB.IPCB_Region region, PCB.PolySegment[] segments)
        {
            PCB.IPCB_RegionShape shape = (PCB.IPCB_RegionShape)region;
            shape.SetState_ShapeSegmentCount(segments.Length);

            int index = 0;
            foreach (PCB.PolySegment segment in segments)
            {
                shape.SetState_ShapeSegment(index, segment);
                index++;
            }

            shape.UpdateContourFromShape(false);
        }

        /// <summary>
        /// Replaces the board outline with the snapshot outline, then calls SetState_XSizeYSize on
        /// it and invalidates the board view.
        /// </summary>
        private void ApplyBoardOutline(ICollaborationData data)
        {
            ComplexShape boardOutline = data.BoardOutline;
            PCB.PolySegment[] segments = this.GetPolySegmentsFromShape(boardOutline);

            PCB.IPCB_Board board = this.Board;
            PCB.IPCB_BoardOutline boardOutlinePolygon = (PCB.IPCB_BoardOutline)board.GetState_BoardOutline();

            this.SetPolygonSegments(boardOutlinePolygon, segments);
            ((PCB.IPCB_Group)boardOutlinePolygon).SetState_XSizeYSize();

            board.ViewManager_GraphicallyInvalidatePrimitive(board);
        }

        /// <summary>
        /// Adds every snapshot hole without a board-level BeginModify/EndModify; a null Holes
        /// collection adds nothing.
        /// </summary>
        private void AddBaselineHoles(ICollaborationData data)
        {
            if (data.Holes == null)
                return;
            foreach (BoardHole hole in data.Holes)
            {
                this.AddHole(hole, false);
            }
        }

        /// <summary>
        /// Adds every cutout without a board-level BeginModify/EndModify, then rebuilds the board
        /// outline once at the end rather than after each cutout.
        /// </summary>
        private void AddBaselineCutouts(ICollaborationData data)
        {
            if (data.Cutouts == null)
                return;
            foreach (BoardCutout cutout in data.Cutouts)
            {
                this.AddCutout(cutout, false);
            }
            ((PCB.IPCB_Polygon)(Board.GetState_BoardOutline())).Rebuild();
        }

        /// <summary>
        /// Creates a new pad from a BoardHole and adds it to the board. With allowUndo the addition
        /// is wrapped in the board's BeginModify/EndModify; ApplyChangesToBoard passes true and the
        /// baseline methods pass false.
        /// </summary>
        private void AddHole(BoardHole hole, bool allowUndo)
        {
            PCB.IPCB_Board board = this.Board;

            if (allowUndo)
            {
                ((PCB.IPCB_Primitive)board).BeginModify();
            }

            try
            {
                PCB.IPCB_Pad pad = (PCB.IPCB_Pad)PCB.GlobalVars.PCBServer.PCBObjectFactory(PCB.TObjectId.ePadObject, PCB.TDimensionKind.eOriginalDimension, PCB.TObjectCreationMode.eCreate_Default);

                // The pad is named with the result of StringUtilities.CutStart applied to the
                // designator and "Free-".
                string designator = StringUtilities.CutStart(hole.Designator, "Free-");

                pad.SetState_Name(designator);
                pad.SetState_XLocation(hole.Location.X);
                pad.SetState_YLocation(hole.Location.Y);
                pad.SetState_HoleRotation(hole.Rotation);

                // Circular holes set only the hole size, from Diameter. Square and slot holes set
                // the width from Size.X and the size from Size.Y, mirroring how GetHole filled
                // Size. Any other type throws.
                switch (hole.HoleType)
                {
                    case HoleType.Circular:
                        pad.SetState_HoleType(PCB.TExtendedHoleType.eRoundHole);
                        pad.SetState_HoleSize(hole.Diameter);
                        break;

                    case HoleType.Square:
                        pad.SetState_HoleType(PCB.TExtendedHoleType.eSquareHole);
                        pad.SetState_HoleWidth(hole.Size.X);
                        pad.SetState_HoleSize(hole.Size.Y);
                        break;

                    case HoleType.Slot:
                        pad.SetState_HoleType(PCB.TExtendedHoleType.eSlotHole);
                        pad.SetState_HoleWidth(hole.Size.X);
                        pad.SetState_HoleSize(hole.Size.Y);
                        break;

                    default:
                        throw new Exception();
                }

                pad.SetState_Plated(hole.IsPlated);

                board.AddPCBObject(pad);
            }
            finally
            {
                if (allowUndo)
                {
                    ((PCB.IPCB_Primitive)board).EndModify();
                }
            }
        }

        /// <summary>
        /// Creates a board-cutout region on the multi layer from a BoardCutout, with the same
        /// allowUndo handling as AddHole.
        /// </summary>
        private void AddCutout(BoardCutout cutout, bool allowUndo)
        {
            PCB.IPCB_Board board = this.Board;

            if (allowUndo)
            {
                ((PCB.IPCB_Primitive)board).BeginModify();
            }

            try
            {
                PCB.IPCB_Region region = (PCB.IPCB_Region)PCB.GlobalVars.PCBServer.PCBObjectFactory(PCB.TObjectId.eRegionObject, PCB.TDimensionKind.eOriginalDimension, PCB.TObjectCreationMode.eCreate_Default);
                region.SetState_Kind(PCB.TRegionKind.eRegionKind_BoardCutout);
                region.SetState_Layer(PCB.TV6_Layer.eV6_MultiLayer);
                region.SetState_Name(cutout.Designator);

                GeometricShape geometricShape = cutout.Shape;

                // A single shape is wrapped in a ComplexShape, so the segment conversion always
                // receives a list of shapes.
                if (geometricShape.ShapeType != GeometricShapeType.Complex)
                {
                    geometricShape = new ComplexShape { Shapes = new[] { cutout.Shape } };
                }

                ComplexShape translatedComplexShape = (ComplexShape)geometricShape.Clone();
                // Translating the clone by Location reverses the shift made in GetCutout. For
                // example, Location (100, 50) moves a corner at (0, 0) back to (100, 50).
                translatedComplexShape.Translate(cutout.Location.X, cutout.Location.Y);

                var segments = this.GetPolySegmentsFromShape(translatedComplexShape);
                this.SetRegionSegments(region, segments);

                board.AddPCBObject(region);
            }
            finally
            {
                if (allowUndo)
                {
                    ((PCB.IPCB_Primitive)board).EndModify();
                }
            }
        }

        /// <summary>
        /// Writes a snapshot onto the board in a fixed order: outline first, then holes, then
        /// cutouts, whose step ends by rebuilding the outline.
        /// </summary>
        public void ApplyBaseline(ICollaborationData data)
        {
            this.ApplyBoardOutline(data);
            this.AddBaselineHoles(data);
            this.AddBaselineCutouts(data);
        }

        /// <summary>
        /// Restores the OldPlacement of the components and pads named by the given changes. Any
        /// item that is not a placement change throws before the board is touched, so a mixed list
        /// changes nothing. Items whose designator is missing from the index, or that carry no
        /// OldPlacement, are skipped. Unlike ApplyChangesToBoard, no board-level BeginModify
        /// brackets the loop; each object is modified on its own.
        /// </summary>
        public void RollbackChanges(DataChangeItem[] changes)
        {
            if (changes.Any(x => x.ChangeType != DataChangeType.PlacementChanged)) // means Added or Removed
            {
                throw new Exception("Can rollback only placement changes.");
            }

            Dictionary<string, PCB.IPCB_Primitive> boardPrimitiveIndex = this.GetBoardPrimitivesIndex();

            foreach (DataChangeItem change in changes)
            {
                PCB.IPCB_Primitive changedBoardObject = this.GetBoardPrimitive(boardPrimitiveIndex, change.ObjectDesignator);

                BoardObjectPlacementData oldData = change.OldPlacement;
                if (oldData != null && changedBoardObject != null)
                {
                    BoardPoint location = oldData.Location;

                    changedBoardObject.BeginModify();
                    try
                    {
                        PCB.TObjectId objectId = changedBoardObject.GetState_ObjectID();

                        if (objectId == PCB.TObjectId.eComponentObject)
                        {
                            ((PCB.IPCB_Group)(changedBoardObject as PCB.IPCB_Component)).SetState_XLocation(location.X);
                            ((PCB.IPCB_Group)(changedBoardObject as PCB.IPCB_Component)).SetState_YLocation(location.Y);
                            (changedBoardObject as PCB.IPCB_Component).SetState_Rotation(oldData.Rotation);
                        }
                        else if (objectId == PCB.TObjectId.ePadObject)
                        {
                            (changedBoardObject as PCB.IPCB_Pad).SetState_XLocation(location.X);
                            (changedBoardObject as PCB.IPCB_Pad).SetState_YLocation(location.Y);
                            (changedBoardObject as PCB.IPCB_Pad).SetState_HoleRotation(oldData.Rotation);
                        }
                    }
                    finally
                    {
                        changedBoardObject.EndModify();
                    }

                    changedBoardObject.GraphicallyInvalidate();
                }
            }
        }
    }
}
