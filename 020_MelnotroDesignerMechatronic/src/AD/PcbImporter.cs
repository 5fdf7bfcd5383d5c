/*
 * Applies a list of design changes to a live PCB board: each change is dispatched by type to add
 * holes or cutouts, remove primitives, move components, 3D bodies or pads, reshape pads and
 * regions, or replace the board outline. Objects are matched by designator in two places: the
 * local design data, which holds the target values, and a designator-to-primitive index of the
 * board. Each edit sits inside BeginModify/EndModify pairs in try/finally, so the modification is
 * closed even when a step throws. Shapes go straight into regions that expose IPCB_RegionShape2;
 * otherwise they are flattened into PolySegment arrays. An exception in any change is wrapped with
 * that change's details and stops the remaining changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PCB;
using DXP;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.AD
{
    internal class PcbImporter
    {
        /// <summary>
        /// The board every change is written to; it is also used to rebuild the outline and refresh
        /// views after edits.
        /// </summary>
        private IPCB_Board _board;
        /// <summary>
        /// Used only to compute the target shape of poly and region primitives during a shape
        /// change.
        /// </summary>
        private IBoardGeometryService _boardGeometryService;

        public PcbImporter(IPCB_Board board, IBoardGeometryService boardGeometryService)
        {
            _board = board;
            _boardGeometryService = boardGeometryService;
        }

        /// <summary>
        /// Changes are applied in list order, and the first failing change ends the loop, so
        /// changes before it stay applied. The index is not updated here when objects are added or
        /// removed.
        /// </summary>
        public void ApplyBoardChanges(DesignChanges changes, IDesignData boardDataLocal, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex)
        {
            foreach (var change in changes.Items)
            {
                try
                {
                    switch (change.ChangeType)
                    {
                        case DataChangeType.Addition: ApplyObjectAdditionChange(boardDataLocal, change); break;
                        case DataChangeType.Removal: ApplyObjectRemovalChange(boardPrimitivesIndex, change); break;
                        case DataChangeType.Placement: ApplyObjectPlacementChange(boardDataLocal, boardPrimitivesIndex, change); break;
                        case DataChangeType.Shape: ApplyObjectShapeChange(boardDataLocal, boardPrimitivesIndex, change); break;
                        // An outline change carries no object reference; the whole outline is read
                        // from boardDataLocal.
                        case DataChangeType.BoardOutline: ApplyBoardOutlineChange(boardDataLocal); break;
                        // An unknown change type throws so that it is reported by the catch below
                        // together with the change details.
                        default: throw new Exception();
                    }
                }
                catch (Exception exc)
                {
                    // The message always lists the change type and object type, and adds Id and
                    // designator only when they are non-empty. The caught exception is kept as the
                    // inner exception.
                    var sb = new StringBuilder();
                    sb.AppendLine("Exception while applying change");
                    sb.AppendLine("change type: " + change.ChangeType);
                    sb.AppendLine("object type: " + change.ObjectType);
                    if (!String.IsNullOrEmpty(change.ObjectId)) { sb.AppendLine("object Id: " + change.ObjectId); }
                    if (!String.IsNullOrEmpty(change.ObjectDesignator)) { sb.AppendLine("object designator: " + change.ObjectDesignator); }
                    throw new InformationMessageException(sb.ToString(), exc);
                }
            }
        }

        /// <summary>
        /// The existing outline primitive is modified in place rather than replaced.
        /// </summary>
        private void ApplyBoardOutlineChange(IDesignData data)
        {
            var shape = data.BoardOutline;

            var boardOutline = _board.GetState_BoardOutline();
            boardOutline.BeginModify();

            try
            {

                // Outlines that support the region-shape interface take the shape directly. Others
                // get the shape flattened into segments and written point by point.
                if (boardOutline is IPCB_RegionShape2)
                {
                    ShapeToPCBFactory.SetPCBRegionFromShape(boardOutline as IPCB_RegionShape2, shape);
                    boardOutline.Rebuild();
                }
                else
                {
                    var segments = GetPolySegmentsFromShape(shape);
                    SetPolygonFromSegments(boardOutline, segments);
                }
                // After the geometry is written, sizes are recomputed, split regions are rebuilt
                // and primitives are re-enabled, all before EndModify.
                boardOutline.SetState_XSizeYSize();
                _board.RebuildSplitBoardRegions(true);
                _board.EnableAllPrimitives(true);
            }
            finally
            {
                boardOutline.EndModify();
            }
        }

        /// <summary>
        /// A designator missing from the index makes the removal a no-op rather than an error.
        /// </summary>
        private void ApplyObjectRemovalChange(Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            var primitiveToRemove = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator);
            if (primitiveToRemove == null) { return; }
            RemoveBoardPrimitive(primitiveToRemove);
        }

        /// <summary>
        /// Only holes and cutouts can be added; any other object type throws and is reported by
        /// ApplyBoardChanges. Each addition opens its own board-level modify pair.
        /// </summary>
        private void ApplyObjectAdditionChange(IDesignData boardData, DesignChangeItem change)
        {
            var boardObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator);
            switch (boardObject.ObjectType)
            {
                case BoardObjectType.Hole: AddHole((BoardHole)boardObject, true); break;
                case BoardObjectType.Cutout: AddCutout((BoardCutout)boardObject, true); break;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Both the design object and the indexed primitive must exist, otherwise the change is
        /// skipped. Primitive types other than component, component body and pad are not moved, but
        /// are still invalidated.
        /// </summary>
        private void ApplyObjectPlacementChange(IDesignData boardData, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            var boardObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator);
            if (boardObject == null) { return; }
            var boardPrimitive = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator);
            if (boardPrimitive == null) { return; }
            var p = boardObject.Location;

            boardPrimitive.BeginModify();
            try
            {
                var objectId = boardPrimitive.GetState_ObjectID();
                if (objectId == TObjectId.eComponentObject)
                {
                    var comp = boardPrimitive as IPCB_Component;
                    comp.SetState_XLocation(p.X);
                    comp.SetState_YLocation(p.Y);
                    comp.SetState_Rotation(boardObject.Rotation);
                }
                else if(objectId == TObjectId.eComponentBodyObject)
                {
                    // A component body is moved only when the design object is a free 3D body; any
                    // other body throws.
                    var component3d = (BoardComponent)boardObject;
                    if(!component3d.IsFree3DBody){ throw new Exception(); }
                    var body = boardPrimitive as IPCB_ComponentBody;
                    var model = body.GetModel();
                    // The model origin takes only X and Y. The rotations and standoff height on
                    // the next call come from the free-body fields.
                    var location = new CoordPoint();
                    location.X = p.X;
                    location.Y = p.Y;
                    model.SetOrigin(location);
                    model.SetState(component3d.Free3DBody_RotationX, component3d.Free3DBody_RotationY, component3d.Free3DBody_RotationZ, component3d.Free3DBody_StandoffHeight);
                }
                else if (objectId == TObjectId.ePadObject)
                {
                    var pad = boardPrimitive as IPCB_Pad;
                    pad.SetState_XLocation(p.X);
                    pad.SetState_YLocation(p.Y);
                    // Rotation is written only for non-round holes and is the object rotation
                    // minus the hole rotation. For example, an object rotation of 90 with a hole
                    // rotation of 30 sets the pad to 60.
                    if (pad.GetState_HoleType() != TExtendedHoleType.eRoundHole)
                    {
                        pad.SetState_Rotation(boardObject.Rotation - pad.GetState_HoleRotation());
                    }
                }
            }
            finally
            {
                boardPrimitive.EndModify();
            }
            // The redraw is requested after the modification pair is closed.
            boardPrimitive.GraphicallyInvalidate();
        }

        /// <summary>
        /// Shape changes affect pads, where the hole geometry changes, and poly or region
        /// primitives; other primitive types are left unchanged.
        /// </summary>
        private void ApplyObjectShapeChange(IDesignData boardData, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            var boardObject = boardData.GetBoardObjectByDesignator(change.ObjectDesignator);
            if (boardObject == null) { return; }
            var boardPrimitive = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator);
            if (boardPrimitive == null) { return; }

            var objectId = boardPrimitive.GetState_ObjectID();
            if (objectId == TObjectId.ePadObject)
            {
                boardPrimitive.BeginModify();
                try
                {
                    var pad = boardPrimitive as IPCB_Pad;
                    // The design object must be a BoardHole here; any other type throws on the
                    // cast and is reported by the caller.
                    var boardHole = (BoardHole)boardObject;

                    TExtendedHoleType holeType;
                    switch(boardHole.HoleType)
                    {
                        // Square and slot holes write Size.X as the hole width and Size.Y as the
                        // hole size, while round holes use only the diameter. The hole type and
                        // plating are set after the dimensions.
                        case HoleType.RoundHole: holeType = TExtendedHoleType.eRoundHole; pad.SetState_HoleSize(boardHole.Diameter); break;
                        case HoleType.SquareHole: holeType = TExtendedHoleType.eSquareHole; pad.SetState_HoleWidth(boardHole.Size.X); pad.SetState_HoleSize(boardHole.Size.Y); break;
                        case HoleType.SlotHole: holeType = TExtendedHoleType.eSlotHole; pad.SetState_HoleWidth(boardHole.Size.X); pad.SetState_HoleSize(boardHole.Size.Y); break;
                        default: throw new Exception();
                    }

                    pad.SetState_HoleType(holeType);
                    pad.SetState_Plated(boardHole.IsPlated);
                }
                finally
                {
                    boardPrimitive.EndModify();
                }
            }
            else if (objectId == TObjectId.ePolyObject || objectId == TObjectId.eRegionObject)
            {
                boardPrimitive.BeginModify();
                try
                {
                    // A single shape is wrapped in a one-element ComplexShape because the
                    // region-shape path below casts to ComplexShape.
                    var shape = _boardGeometryService.GetBoardObjectShape(boardObject, boardData);
                    if (shape.ShapeType != GeometricShapeType.ComplexShape)
                    {
                        var complexShape = new ComplexShape();
                        complexShape.Shapes = new[] {shape};
                        shape = complexShape;
                    }
                    var region = (IPCB_Region)boardPrimitive;
                    if (region is IPCB_RegionShape2)
                    {
                        ShapeToPCBFactory.SetPCBRegionFromShape(region as IPCB_RegionShape2, (ComplexShape)shape);
                    }
                    else
                    {
                        var segments = GetPolySegmentsFromShape(shape);
                        AdBoardGeometryUtility.SetRegionSegments(region as IPCB_RegionShape, segments);
                    }
                    
                }
                finally
                {
                    // The outline rebuild and the invalidation of the primitive and the whole
                    // board run even when the shape update threw.
                    boardPrimitive.EndModify();
                    _board.GetState_BoardOutline().Rebuild();
                    boardPrimitive.GraphicallyInvalidate();
                    _board.ViewManager_GraphicallyInvalidatePrimitive(boardPrimitive);
                    _board.ViewManager_GraphicallyInvalidatePrimitive(_board);
                }
            }
        }

        /// <summary>
        /// When allowUndo is true, the addition is wrapped in a board-level BeginModify/EndModify
        /// pair; the only caller here passes true.
        /// </summary>
        private void AddHole(BoardHole hole, bool allowUndo)
        {
            if (allowUndo)
            {
                _board.BeginModify();
            }
            try
            {
                var pad = AdBoardUtil.CreatePcbPadForHole(hole);
                // The pad name is the designator passed through CutStart with "Free-", while
                // cutouts keep their full designator.
                var name = StringUtilities.CutStart(hole.Designator, "Free-");
                pad.SetState_Name(name);
                _board.AddPCBObject(pad);
            }
            finally
            {
                if (allowUndo)
                {
                    _board.EndModify();
                }
            }
        }

        private void AddCutout(BoardCutout cutout, bool allowUndo)
        {
            if (allowUndo)
            {
                _board.BeginModify();
            }
            try
            {
                // The cutout is created as a new multilayer region of board-cutout kind.
                var region = (IPCB_Region)PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eRegionObject, TDimensionKind.eOriginalDimension, TObjectCreationMode.eCreate_Default);
                region.SetState_Kind(TRegionKind.eRegionKind_BoardCutout);
                region.SetState_Layer(TV6_Layer.eMultiLayer);
                region.SetState_Name(cutout.Designator);

                var shape = cutout.Shape;
                // Same wrapping as for shape changes: a lone shape becomes a one-element
                // ComplexShape before the region-shape cast.
                if (shape.ShapeType != GeometricShapeType.ComplexShape)
                {
                    var complexShape = new ComplexShape();
                    complexShape.Shapes = new[] { cutout.Shape };
                    shape = complexShape;
                }
                if (region is IPCB_RegionShape2)
                {
                    ShapeToPCBFactory.SetPCBRegionFromShape(region as IPCB_RegionShape2, (ComplexShape)shape);
                }
                else
                {
                    var segments = GetPolySegmentsFromShape(shape);
                    AdBoardGeometryUtility.SetRegionSegments(region as IPCB_RegionShape, segments);
                }

                // The region is fully configured before it is added; split regions are then
                // rebuilt and the region and board are redrawn.
                _board.AddPCBObject(region);
                _board.RebuildSplitBoardRegions(true);
                region.GraphicallyInvalidate();
                _board.ViewManager_GraphicallyInvalidatePrimitive(region);
                _board.ViewManager_GraphicallyInvalidatePrimitive(_board);
            }
            finally
            {
                if (allowUndo)
                {
                    _board.EndModify();
                }
                // The outline rebuild runs after EndModify and also when adding the cutout failed.
                _board.GetState_BoardOutline().Rebuild();
            }
        }

        /// <summary>
        /// The primitive itself is removed first. For components, their pads are then collected and
        /// removed one by one, each in its own modify pair.
        /// </summary>
        private void RemoveBoardPrimitive(IPCB_Primitive primitiveToRemove)
        {
            primitiveToRemove.BeginModify();
            try
            {
                _board.RemovePCBObject(primitiveToRemove);
            }
            finally
            {
                primitiveToRemove.EndModify();
            }

            // The object type is read after removal, from the removed primitive.
            if(primitiveToRemove.GetState_ObjectID() == TObjectId.eComponentObject)
            {
                var pads = GetComponentPads((IPCB_Component)primitiveToRemove);
                foreach (var pad in pads)
                {
                    pad.BeginModify();
                    try
                    {
                        _board.RemovePCBObject(pad);
                    }
                    finally
                    {
                        pad.EndModify();
                    }
                }
            }

            else if(primitiveToRemove.GetState_ObjectID() == TObjectId.eRegionObject || primitiveToRemove.GetState_ObjectID() == TObjectId.ePadObject)
            {
                _board.GetState_BoardOutline().Rebuild();

                _board.ViewManager_GraphicallyInvalidatePrimitive(_board);
            }
        }

        /// <summary>
        /// Collects the component's pads through its group iterator, filtered to pad objects. The
        /// iterator is destroyed in finally even if iteration throws.
        /// </summary>
        private IPCB_Pad[] GetComponentPads(IPCB_Component component)
        {
            var result = new List<IPCB_Pad>();
            var groupIterator = component.GroupIterator_Create();
            try
            {
                var filter = new TObjectSet();
                filter.Add(TObjectId.ePadObject);
                groupIterator.AddFilter_ObjectSet(filter);
                // A second filter with the same pad-only set is added, this time as a TransportSet
                // mask built from the set.
                groupIterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(filter, filter.Count)));
                IPCB_Pad pad = (IPCB_Pad)groupIterator.FirstPCBObject();

                // Iteration ends when the iterator returns null, so a component without pads
                // yields an empty array.
                while (pad != null)
                {
                    result.Add(pad);
                    pad = (IPCB_Pad)groupIterator.NextPCBObject();
                }

            }
            finally
            {
                component.GroupIterator_Destroy(ref groupIterator);
            }
            return result.ToArray();
        }

        /// <summary>
        /// TryGetValue leaves primitive null on a miss, so an unknown designator returns null,
        /// which callers treat as "skip". A null designator makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        private static IPCB_Primitive GetBoardPrimitive(Dictionary<string, IPCB_Primitive> index, string designator)
        {
            IPCB_Primitive primitive;
            if(index.TryGetValue(designator, out primitive)) {return primitive;}
            return primitive;
        }

        /// <summary>
        /// The point count is set first, then segments are written at indexes 0 to n-1, then the
        /// polygon is rebuilt. The caller supplies the surrounding modify pair.
        /// </summary>
        private static void SetPolygonFromSegments(IPCB_Polygon polygon, PolySegment[] segments)
        {
            polygon.SetState_PointCount(segments.Length);
            var segmentIndex = 0;
            foreach (var segment in segments)
            {
                polygon.SetState_Segments(segmentIndex, segment);
                segmentIndex++;
            }
            polygon.Rebuild();
        }

        /// <summary>
        /// Flattens a shape into polygon segments. Each polyline point becomes a line-segment
        /// vertex, each arc one arc segment, and each circle a full 0-to-360 arc. previousVertex
        /// tracks the last emitted end point and decides which end of an arc becomes its vertex.
        /// </summary>
        private static PolySegment[] GetPolySegmentsFromShape(GeometricShape shape)
        {
            ComplexShape complexShape;
            if (shape.ShapeType != GeometricShapeType.ComplexShape)
            {
                complexShape = new ComplexShape();
                complexShape.Shapes = new[] { shape };
            }
            else
            {
                complexShape = (ComplexShape)shape;
            }

            var result = new List<PolySegment>();
            var shapesCount = complexShape.Shapes.Length;
            BoardPoint? previousVertex = null;
            for (var i = 0; i < shapesCount; i++)
            {
                var currentShape = complexShape.Shapes[i];
                var shapeType = currentShape.ShapeType;
                if (shapeType == GeometricShapeType.PolyLine)
                {
                    var polyline = (PolylineShape)currentShape;
                    var verticesCount = polyline.Points.Length;
                    for (var j = 0; j < verticesCount; j++)
                    {
                        var vertex = polyline.Points[j];
                        previousVertex = vertex;

                        result.Add(new PolySegment()
                        {
                            Kind = TPolySegmentType.eSegmentLine,
                            Vx = vertex.X,
                            Vy = vertex.Y
                        });
                    }
                }
                else if (shapeType == GeometricShapeType.Arc)
                {
                    var arc = (ArcShape)currentShape;

                    double startX, startY, endX, endY, includedAngle;
                    MathUtilities.ArcFrom_CenterRadiusTwoAngles_To_StartEndIncludedAngle(arc.Center.X, arc.Center.Y, 
                        arc.Radius, arc.StartAngle, arc.EndAngle, false, out startX, out startY, out endX, out endY, out includedAngle);

                    // The (int) casts truncate the fractional part of the computed coordinates.
                    var startPoint = new BoardPoint((int)startX, (int)startY);

                    // If the arc's start is more than 20 units from the previous vertex, its end
                    // is used as the vertex instead. Example: previous (0,0), start (1000,0), end
                    // (5,5) gives vertex (5,5), and previousVertex becomes (1000,0). Otherwise,
                    // including the first arc, the start is kept and previousVertex becomes the
                    // end.
                    if (previousVertex != null && !startPoint.IsCloseTo(previousVertex.Value, 20))
                    {
                        previousVertex = startPoint;
                        startPoint = new BoardPoint((int)endX, (int)endY);
                    }
                    else
                    {
                        previousVertex = new BoardPoint((int) endX, (int) endY);
                    }



                    var startVertex = startPoint;

                    var startAngle = arc.StartAngle;
                    var endAngle = arc.EndAngle;

                    // Clockwise arcs have their angles swapped. For example, a clockwise arc from
                    // 90 to 0 is written with Angle1 0 and Angle2 90.
                    if (arc.Clockwise)
                    {
                        var oldStartAngle = startAngle;
                        startAngle = endAngle;
                        endAngle = oldStartAngle;
                    }
                    result.Add(new PolySegment()
                    {
                        Kind = TPolySegmentType.eSegmentArc,
                        Cx = arc.Center.X,
                        Cy = arc.Center.Y,
                        Vx = startVertex.X,
                        Vy = startVertex.Y,
                        Angle1 = startAngle,
                        Angle2 = endAngle,
                        Radius = arc.Radius
                    });

                }
                else if (shapeType == GeometricShapeType.Circle)
                {
                    var circle = (CircleShape)currentShape;

                    // A circle segment sets no vertex coordinates, only the center, the full angle
                    // range and half the diameter as radius.
                    result.Add(new PolySegment()
                    {
                        Kind = TPolySegmentType.eSegmentArc,
                        Cx = circle.Center.X,
                        Cy = circle.Center.Y,
                        Angle1 = 0,
                        Angle2 = 360,
                        Radius = circle.Diameter / 2
                    });
                    
                    // previousVertex is cleared after a circle, so a following arc keeps its own
                    // computed start.
                    previousVertex = null;
                }
            }

            return result.ToArray();
        }
    }
}
