/*
 * Applies a list of design changes from mechatronic design data to an open PCB board document.
 * ApplyBoardChanges flattens the change groups and sends each change, by its type, to a method
 * that adds, removes, moves, reshapes or locks a board object, or that rebuilds the board outline
 * with its split regions and bending lines. Existing primitives are looked up in a caller-supplied
 * index, by unique ID or by designator. New primitives come from the PCB server's object factory,
 * and shapes are written either as region shapes or as flat polygon segment arrays. The
 * constructor throws unless an enterprise vault is enabled and has a GUID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using DXP;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    /// <summary>
    /// Holds the target board and the resolved services. Every change-applying method works on this
    /// board and reports failures through the error handling service.
    /// </summary>
    class PcbImporter
    {
        /// <summary>
        /// Looks up a primitive, trying uniqueID first and falling back to designator. The uniqueID
        /// is used only when it is non-empty and present in the index. If neither key matches, the
        /// result is null, because TryGetValue leaves the out value at its default.
        /// </summary>
        static IPCB_Primitive GetBoardPrimitive(Dictionary<string, IPCB_Primitive> index, string designator, string uniqueID = null)
        {

            IPCB_Primitive primitive;
            // The double negation reads "uniqueID is non-empty and found". A missing or unknown ID
            // drops through to the designator lookup.
            if (!(string.IsNullOrEmpty(uniqueID) || !index.TryGetValue(uniqueID, out primitive)))
            {
                return primitive;
            }
            if (index.TryGetValue(designator, out primitive))
                return primitive;

            return primitive;
        }


        /// <summary>
        /// Replaces the polygon's vertices with the given segments, keeping their array order, and
        /// then rebuilds the polygon. The count is set first so that each index written by
        /// SetState_Segments falls inside the new point count.
        /// </summary>
        static void SetPolygonFromSegments(IPCB_Polygon polygon, PolySegment[] segments)
        {
            polygon.SetState_PointCount(segments.Length);
            var index = 0;
            foreach (var segment in segments)
            {
                polygon.SetState_Segments(index, segment);
                index++;
            }
            polygon.Rebuild();
        }

        /// <summary>
        /// Flattens a shape into a polygon segment list. Polylines give one line segment per point,
        /// arcs give one arc segment, and circles give a full 0 to 360 arc. A shape that is not a
        /// ComplexShape is wrapped as a one-element ComplexShape, so both cases go through the same
        /// loop. Shape types not named in the switch add nothing.
        /// </summary>
        static PolySegment[] GetPolySegmentsFromShape(GeometricShape shape)
        {
            var spec = shape as ComplexShape ?? new ComplexShape { Shapes = new[] { shape } };            
            // Tracks the last vertex written. Arcs use it to decide which of their two endpoints
            // continues the outline.
            BoardPoint? prevousPoint = null;                        
            var segments = new List<PolySegment>();
            var size = spec.Shapes.Length;
            for (var shapeIndex = 0; shapeIndex < size; shapeIndex++)
            {
                var s = spec.Shapes[shapeIndex];
                GeometricShape nextShape = null;
                if (shapeIndex < size - 1) nextShape = spec.Shapes[shapeIndex + 1];
                switch (s.ShapeType)
                {
                    case GeometricShapeType.Polyline:
                        var polyline = (PolylineShape)s;
                        var length = polyline.Points.Length;
                        for (var index = 0; index < length; index++)
                        {
                            var point = polyline.Points[index];
                            // After the loop, prevousPoint holds the polyline's last point, which
                            // the next arc compares against.
                            prevousPoint = point;
                            segments.Add(new PolySegment()
                            {
                                Kind = TPolySegmentType.ePolySegmentLine,
                                Vx = point.X,
                                Vy = point.Y
                            });
                        }

                        break;
                    case GeometricShapeType.Arc:
                        var a = (ArcShape)s;
                        double x, y, startX, startY, angle;
                        // Converts the centre, radius and two angles into two endpoints. The first
                        // pair is (x, y) and the second is (startX, startY), and the included
                        // angle is not used afterwards. The endpoints are truncated to int when
                        // turned into BoardPoints.
                        MathUtilities.ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(
                            a.Center.X,
                            a.Center.Y,
                            a.Radius,
                            a.StartAngle,
                            a.EndAngle,
                            false,
                            out x,
                            out y,
                            out startX,
                            out startY,
                            out angle);

                        var arcPoint = new BoardPoint((int)x, (int)y);
                        // Chooses the arc vertex. If a previous vertex exists and (x, y) is not
                        // close to it (tolerance argument 20), the other endpoint becomes the
                        // vertex and (x, y) is remembered as the point the next shape should
                        // continue from. Otherwise (x, y) is the vertex and the other endpoint is
                        // remembered. With no previous vertex, the else branch applies.
                        if (prevousPoint.HasValue && !arcPoint.IsCloseTo(prevousPoint.Value, 20))
                        {
                            prevousPoint = arcPoint;
                            arcPoint = new BoardPoint((int)startX, (int)startY);
                        }
                        else
                        {
                            prevousPoint = new BoardPoint((int)startX, (int)startY);
                        }

                        var startAngle = a.StartAngle;
                        var endAngle = a.EndAngle;
                        // Clockwise arcs have their angles swapped, so the segment always stores
                        // its angles as a start-to-end pair in one direction. For example, Start
                        // 90 and End 0, clockwise, are stored as Angle1 = 0 and Angle2 = 90.
                        if (a.Clockwise)
                        {
                            var toSwap = startAngle;
                            startAngle = endAngle;
                            endAngle = toSwap;
                        }
                        segments.Add(new PolySegment()
                        {
                            Kind = TPolySegmentType.ePolySegmentArc,
                            Cx = a.Center.X,
                            Cy = a.Center.Y,
                            Vx = arcPoint.X,
                            Vy = arcPoint.Y,
                            Angle1 = startAngle,
                            Angle2 = endAngle,
                            Radius = a.Radius
                        });
                        break;
                    case GeometricShapeType.Circle:
                        var c = (CircleShape)s;

                        // A circle is a closed arc with no vertex. Radius is half of Diameter.
                        segments.Add(new PolySegment()
                        {
                            Kind = TPolySegmentType.ePolySegmentArc,
                            Cx = c.Center.X,
                            Cy = c.Center.Y,                            
                            Angle1 = 0d,
                            Angle2 = 360d,
                            Radius = c.Diameter / 2
                        });
                        // Clears the chain, so an arc that follows a circle takes its first
                        // computed endpoint without comparison.
                        prevousPoint = null;
                        break;
                }
            }

            return segments.ToArray();
        }

        /// <summary>
        /// Puts a library component on the top or bottom layer and sets its rotation before moving
        /// its reference point to the design location. For a free 3D body, only the Z rotation is
        /// used.
        /// </summary>
        static void SetComponentLocation(IPCB_Component pcbComponent, BoardComponent boardComponent)
        {
            var layer = boardComponent.Placement == BoardComponentPlacement.Bottom
                    ? TV6_Layer.eV6_BottomLayer
                    : TV6_Layer.eV6_TopLayer;

            IPCB_PrimitiveHelper.SetState_Layer(pcbComponent, layer);

            double rotation;
            if (boardComponent.IsFree3DBody)
            {
                //Free 3d body has only Z-rotation
                rotation = boardComponent.Free3DBody_RotationZ;
            }
            else
            {
                rotation = boardComponent.Rotation;
            }

            pcbComponent.SetState_Rotation(rotation);
            pcbComponent.MoveToXY(boardComponent.Location.X, boardComponent.Location.Y);
        }

        /// <summary>
        /// Resolves the geometry, error handling and server settings services from the composition
        /// service. It then checks the vault and throws InformationMessageException if the vault
        /// check fails, so an instance exists only when that check passed.
        /// </summary>
        public PcbImporter(IPCB_Board board, IComponentCompositionService compositionService)
        {
            this.compositionService = compositionService;
            this.boardGeometryService = compositionService.Resolve<IBoardGeometryService>();
            errorHandlingService = compositionService.Resolve<IErrorHandlingService>();
            serverSettingsService = compositionService.Resolve<IServerSettingsService>();

            this.board = board;
            if (!FindProjectVault())
                throw new InformationMessageException("You are not logged to linked Vault.");
        }

        /// <summary>
        /// The null initialisers are always overwritten by the constructor.
        /// </summary>
        private readonly IComponentCompositionService compositionService = null;
        private readonly IBoardGeometryService boardGeometryService = null;
        private readonly IErrorHandlingService errorHandlingService = null;
        private readonly IServerSettingsService serverSettingsService = null;

        /// <summary>
        /// The board every change is applied to. It is set once in the constructor.
        /// </summary>
        IPCB_Board board;
        /// <summary>
        /// True only when the DXP server manager's enterprise vault is enabled and reports a
        /// non-empty GUID.
        /// </summary>
        bool FindProjectVault()
        {
            var serverManager = EDP.Utils.GetDXPServerManager();
            var currentVault = serverManager.GetEnterpriseVault();
            return currentVault.GetEnabled() && !string.IsNullOrEmpty(currentVault.GetVaultGUID());
        }
        /// <summary>
        /// Rewrites the whole board outline from data.BoardOutline. When split lines exist, it also
        /// re-splits the board into regions, restores their names, layer stacks and 3D locks, and
        /// adds bending lines. If the board has no outline object, it does nothing. All work runs
        /// between BeginModify and EndModify on the outline, and EndModify runs even if a step
        /// throws.
        /// </summary>
        void ApplyBoardOutlineChange(IDesignData data)
        {
            var outline = data.BoardOutline;
            var boardOutline = board.GetState_BoardOutline();
            if (boardOutline == null)
                return;
            boardOutline.BeginModify();
            try
            {

                // Outlines that support IPCB_RegionShape2 take the shape directly. Other outlines
                // get the flattened segment list, which also rebuilds them.
                if (boardOutline is IPCB_RegionShape2)
                {
                    ShapeToPCBFactory.SetPCBRegionFromShape(boardOutline as IPCB_RegionShape2, outline);
                    boardOutline.Rebuild();
                }
                else
                {
                    var segments = GetPolySegmentsFromShape(outline);
                    SetPolygonFromSegments(boardOutline, segments);
                }
                boardOutline.SetState_XSizeYSize();

                //Boad region cut
                var boardEx2 = board as IPCB_BoardEx2;
                // Region splitting needs split lines and a board that also implements
                // IPCB_BoardEx2. Without them, the else branch only rebuilds the regions.
                if (data.BoardSplitLines != null && data.BoardSplitLines.Count > 0 && boardEx2 != null)
                {
                    //Need to be sure that Board has Internal Points for regions
                    EnsureBoardRegionInternalPoints(data);

                    //when we split current regions region names and layer stack lay are reset, so we need map them in advance
                    Dictionary<string, IPCB_LayerStack> regionLayerStacks = this.GetBoardRegionLayerStackMapping();

                    // The rebuild with true comes before the split lines are added, and the
                    // rebuild with false comes after. Layer stacks were captured by name before
                    // this point.
                    this.board.RebuildSplitBoardRegions(true);

                    foreach (var line in data.BoardSplitLines)
                    {
                        var start = new CoordPoint { X = line.StartPoint.X, Y = line.StartPoint.Y };
                        var end = new CoordPoint { X = line.EndPoint.X, Y = line.EndPoint.Y };
                        boardOutline.CreateSplitLine(start, end);
                    }

                    this.board.RebuildSplitBoardRegions(false);

                    //restore layer stack as it was before
                    if (data.BoardRegions != null && boardEx2 != null)
                    {
                        foreach (var region in data.BoardRegions.Values)
                        {
                            // Regions are matched by a point inside them, not by name, because
                            // names are reset by the rebuild. A region whose internal point hits
                            // no board region is skipped.
                            var pcbRegion = boardEx2.GetBoardRegionAtPoint(region.InternalPoint.X, region.InternalPoint.Y);
                            if (pcbRegion == null)
                            {
                                continue;
                            }

                            // Only regions whose name was in the pre-split mapping get a layer
                            // stack back. Name and 3D lock are set on every matched region.
                            if (regionLayerStacks.TryGetValue(region.Name, out var layerStack))
                            {
                                pcbRegion.SetState_LayerStack(layerStack);
                            }

                            pcbRegion.SetState_Name(region.Name);
                            pcbRegion.SetState_Locked3D(region.IsLocked3d);
                        }
                    }

                    //Create Bending lines for each region
                    if(data.BoardBendingLines != null)
                    {
                        foreach (var line in data.BoardBendingLines)
                        {
                            // The bending line's midpoint, using integer division, picks the
                            // region. For example, a line from (0, 0) to (1001, 400) is looked up
                            // at (500, 200). Lines whose midpoint lies in no region are skipped.
                            var middlePoint = new BoardPoint(((line.StartPoint.X + line.EndPoint.X) / 2), ((line.StartPoint.Y + line.EndPoint.Y) / 2), 0);
                            var pcbRegion = boardEx2.GetBoardRegionAtPoint(middlePoint.X, middlePoint.Y);
                            if (pcbRegion == null)
                            {
                                continue;
                            }

                            var start = new CoordPoint { X = line.StartPoint.X, Y = line.StartPoint.Y };
                            var end = new CoordPoint { X = line.EndPoint.X, Y = line.EndPoint.Y };
                            // The radius is rounded to the nearest integer. For example, 2.5
                            // becomes 2 under Math.Round's default banker's rounding.
                            pcbRegion.CreateBendingLine(start, end, line.FoldIndex, (int)Math.Round(line.Radius), line.Angle);
                        }
                    }
                }
                else
                {
                    this.board.RebuildSplitBoardRegions(true);
                }


                //always should be in the end
                this.board.EnableAllPrimitives(true);
            }
            finally
            {
                boardOutline.EndModify();
            }
        }

        /// <summary>
        /// Maps board region names to their current layer stacks. Only regions that are not simple
        /// are included. If two regions share a name, the one visited last wins.
        /// </summary>
        Dictionary<string, IPCB_LayerStack> GetBoardRegionLayerStackMapping()
        {
            var dataMap = new Dictionary<string, IPCB_LayerStack>();
            var iter = board.BoardIterator_Create();
            // Clears the filter to all objects and then restricts it to region objects. Each
            // result is still checked as an IPCB_BoardRegion before use.
            iter.SetState_FilterAll();
            iter.AddFilter_ObjectSet(new TObjectSet(TObjectId.eRegionObject));
            var obj = iter.FirstPCBObject();
            while (obj != null)
            {
                var regionsObj = obj as IPCB_BoardRegion;
                if (regionsObj != null && !regionsObj.IsSimpleRegion())
                    dataMap[regionsObj.GetState_Name()] = regionsObj.GetState_LayerStack();
                obj = iter.NextPCBObject();
            }

            return dataMap;
        }

        /// <summary>
        /// Fills in missing internal points in the design data itself, so later lookups by point
        /// can find each region. A point equal to (0, 0) counts as missing. The first split line
        /// that names the region on either side supplies the point, taking the left or right inner
        /// point to match the side the region is on. A region with no such line keeps (0, 0).
        /// </summary>
        private void EnsureBoardRegionInternalPoints(IDesignData designData)
        {
            foreach (var boardRegion in designData.BoardRegions.Values)
            {
                if (boardRegion.InternalPoint != new BoardPoint(0, 0))
                {
                    continue;
                }

                var splitLine = designData.BoardSplitLines
                    .Where(x => x.LeftRegionName == boardRegion.Name || x.RightRegionName == boardRegion.Name)
                    .FirstOrDefault();

                if (splitLine == null)
                {
                    continue;
                }

                AdBoardUtil.ComputeLeftRightRegionInnerPoint(splitLine, out var splitLeftInnerPoint, out var splitRightInnerPoint);
                boardRegion.InternalPoint =
                    splitLine.LeftRegionName == boardRegion.Name
                        ? splitLeftInnerPoint
                        : splitRightInnerPoint;
            }
        }

        /// <summary>
        /// Finds the primitive by the change's UniqueID and then by its designator, and removes it
        /// if either lookup succeeds. UniqueID is passed in the designator position, so it is
        /// matched directly against the index keys.
        /// </summary>
        void ApplyObjectRemovalChange(Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            IPCB_Primitive primitiveToRemove = null;
            if (!string.IsNullOrEmpty(change.UniqueID))
                primitiveToRemove = GetBoardPrimitive(boardPrimitivesIndex, change.UniqueID);

            if (primitiveToRemove == null)
                primitiveToRemove = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator);

            if (primitiveToRemove != null)
                this.RemoveBoardPrimitive(primitiveToRemove);
        }

        /// <summary>
        /// Updates every free 3D body of one component type. The type is found in the board data by
        /// change.ComponentId, and its components are matched to board primitives by designator
        /// only. A component is updated only when its primitive is a component body and the
        /// change's own component type lists the same designator. The new data then comes from that
        /// listed entry.
        /// </summary>
        void ApplyFreeBodyComponentTypeShapeChange(IDesignData boardData, DesignChangeItem change, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex)
        {
            var type = boardData.ComponentTypes.FirstOrDefault(t => t.Id == change.ComponentId);
            if (type == null)
                return;

            foreach (var component in type.Components)
            {
                var primitive = GetBoardPrimitive(boardPrimitivesIndex, component.Designator);
                // A designator that is not on the board is skipped, and the rest of the type's
                // components are still updated.
                if (primitive == null)
                    continue;

                var objectId = primitive.GetState_ObjectID();
                if (objectId != TObjectId.eComponentBodyObject)
                    continue;

                var pcbComponentBody = primitive as IPCB_ComponentBody;

                var changeTypeComponent = change.BoardComponentType.Components.FirstOrDefault(c => c.Designator == component.Designator);
                if (changeTypeComponent == null)
                    continue;

                UpdateComponentBody(changeTypeComponent, pcbComponentBody);
            }
        }

        /// <summary>
        /// Adds the object that the design data holds under the change's designator or unique ID.
        /// Holes and cutouts are added inside an undo bracket. Any other type is logged and not
        /// added.
        /// </summary>
        void ApplyObjectAdditionChange(IDesignData boardData, DesignChangeItem change)
        {
            var objToAdd = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);

            switch (objToAdd.ObjectType)
            {
                case BoardObjectType.Hole:
                    this.AddHole((BoardHole)objToAdd, allowUndo: true);
                    break;
                case BoardObjectType.Cutout:
                    AddCutout((BoardCutout)objToAdd, allowUndo: true);
                    break;
                case BoardObjectType.Component:
                    var boardComponent = objToAdd as BoardComponent;

                    // A component that fails the BoardComponent cast, or is a free 3D body, goes
                    // to AddFree3DBody. That method returns without adding anything for a null
                    // cast.
                    if (boardComponent?.IsFree3DBody ?? true)
                        AddFree3DBody(objToAdd, allowUndo: true);
                    else
                        AddBoardComponent(objToAdd);

                    break;
                default:
                    errorHandlingService.LogError($"Try add unsupported object type: {objToAdd.ObjectType}");
                    break;

            }
        }

        /// <summary>
        /// Builds the standalone body first and then adds it to the board. When allowUndo is true,
        /// only the add itself is bracketed by BeginModify/EndModify.
        /// </summary>
        void AddFree3DBody(BoardObject addedObject, bool allowUndo)
        {
            var boardComponent = addedObject as BoardComponent;
            if (boardComponent == null)
                return;

            var pcbComponentBody = CreateStandaloneComponentBody(boardComponent);

            if (allowUndo) this.board.BeginModify();
            try
            {
                this.board.AddPCBObject(pcbComponentBody);
            }
            finally
            {
                if (allowUndo) this.board.EndModify();
            }
        }

        /// <summary>
        /// Creates a free-standing component body from the type's 3D model. The model is downloaded
        /// first if no local file path is set. Standoff is the design standoff minus board
        /// thickness, for example 2000 - 1600 = 400 in board units. The identifier is the server
        /// model ID and the file hash joined by a space. The body is moved by the design location
        /// from where the factory put it and is then made immovable.
        /// </summary>
        IPCB_ComponentBody CreateStandaloneComponentBody(BoardComponent boardComponent)
        {
            if (string.IsNullOrEmpty(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath))
                ModelsImporter.DownloadStandaloneComponentModel(boardComponent.ComponentType, this.board);

            var componentBody = (IPCB_ComponentBody)PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eComponentBodyObject, TDimensionKind.eNoDimension, TObjectCreationMode.eCreate_Default);

            var model = componentBody.ModelFactory_FromFilename(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath, false);
            var standoffHeight = boardComponent.Free3DBody_StandoffHeight - board.GetBoardThickness();
            model.SetState(boardComponent.Free3DBody_RotationX, boardComponent.Free3DBody_RotationY, boardComponent.Free3DBody_RotationZ, standoffHeight);
            componentBody.SetModel(model);
            componentBody.SetBodyProjection(boardComponent.Placement == BoardComponentPlacement.Top ? TBoardSide.eBoardSide_Top : TBoardSide.eBoardSide_Bottom);

            var identifier = boardComponent.ComponentType.BodyShape.ModelData.ModelIdOnServer +
                             " " +
                             boardComponent.ComponentType.BodyShape.ModelData.ModelFileHash;
            componentBody.SetState_Identifier(identifier);

            componentBody.SetState_Name(boardComponent.Designator);
            componentBody.MoveByXY(boardComponent.Location.X, boardComponent.Location.Y);

            componentBody.GraphicallyInvalidate();
            componentBody.SetState_Moveable(false);

            return componentBody;
        }


        /// <summary>
        /// Replaces an existing body's model and metadata with the component's current data. The
        /// body is made movable only while it is changed and moved, and is locked again at the end.
        /// </summary>
        void UpdateComponentBody(BoardComponent boardComponent, IPCB_ComponentBody componentBody)
        {
            //Download model if it isn't exist
            ModelsImporter.DownloadStandaloneComponentModel(boardComponent.ComponentType, this.board, true);

            //Update model
            var model = componentBody.ModelFactory_FromFilename(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath, false);
            var standoffHeight = boardComponent.Free3DBody_StandoffHeight - board.GetBoardThickness();
            model.SetState(boardComponent.Free3DBody_RotationX, boardComponent.Free3DBody_RotationY, boardComponent.Free3DBody_RotationZ, standoffHeight);

            componentBody.SetState_Moveable(true);
            componentBody.SetModel(model);
            componentBody.SetBodyProjection(boardComponent.Placement == BoardComponentPlacement.Top ? TBoardSide.eBoardSide_Top : TBoardSide.eBoardSide_Bottom);
            var identifier = boardComponent.ComponentType.BodyShape.ModelData.ModelIdOnServer +
                             " " +
                             boardComponent.ComponentType.BodyShape.ModelData.ModelFileHash;
            componentBody.SetState_Identifier(identifier);
            componentBody.SetState_Name(boardComponent.Designator);

            // The move is relative. For example, a target of (5000, 3000) and a model origin of
            // (4000, 3500) move the body by (1000, -500), which puts the origin on the target.
            var originCoordinates = model.GetOrigin();
            componentBody.MoveByXY(boardComponent.Location.X - originCoordinates.X, boardComponent.Location.Y - originCoordinates.Y);
            componentBody.GraphicallyInvalidate();
            componentBody.SetState_Moveable(false);
        }

        /// <summary>
        /// Adds a library or recognised component, always inside a board BeginModify/EndModify
        /// bracket, and ignores objects that are not BoardComponents.
        /// </summary>
        void AddBoardComponent(BoardObject addedObject)
        {
            var boardComponent = addedObject as BoardComponent;
            if (boardComponent == null)
                return;
            var pcbPrimitive = CreateBoardComponent(boardComponent);

            board.BeginModify();
            try
            {
                board.AddPCBObject(pcbPrimitive);
            }
            finally
            {
                board.EndModify();
            }
        }

        /// <summary>
        /// A non-empty Pattern selects a library footprint. Without a pattern, a component whose
        /// type has a CCID becomes a body wrapped in a component, but only if component recognition
        /// is enabled in server settings. Otherwise the result is null.
        /// </summary>
        IPCB_Primitive CreateBoardComponent(BoardComponent boardComponent)
        {
            if (!string.IsNullOrEmpty(boardComponent.Pattern))
            {
                return CreateComponent(boardComponent);
            }
            else if (serverSettingsService.EnableComponentsRecognition && boardComponent.ComponentType.HasCCID)
            {
                return CreateBodyAsComponent(boardComponent);
            }

            return null;
        }

        /// <summary>
        /// Loads and places the footprint, copies the IDs from the design component, and makes it
        /// movable only when the design does not lock it.
        /// </summary>
        IPCB_Component CreateComponent(BoardComponent boardComponent)
        {
            var component = CreateAndLoadComponent(boardComponent, this.board);
            SetComponentIds(component, boardComponent);
            component.SetState_Moveable(!boardComponent.IsLocked);

            return component;
        }

        /// <summary>
        /// The board is set on the new component before the pattern is loaded from the library, and
        /// the location is applied last.
        /// </summary>
        public static IPCB_Component CreateAndLoadComponent(BoardComponent boardComponent, IPCB_Board board)
        {
            var component = (IPCB_Component)PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eComponentObject, TDimensionKind.eNoDimension, TObjectCreationMode.eCreate_Default);

            component.SetState_Board(board);
            component.SetState_Pattern(boardComponent.Pattern);
            component.LoadCompFromLibrary();
            SetComponentLocation(component, boardComponent);
            return component;
        }

        /// <summary>
        /// Wraps the type's 3D model in a new component so it can be placed like a library part.
        /// The X and Y rotations go to the model, while Z rotation is carried by the component's
        /// own rotation. Standoff comes from Location.Z. If no model can be loaded from the path,
        /// the body is added without one.
        /// </summary>
        IPCB_Component CreateBodyAsComponent(BoardComponent boardComponent)
        {
            if (string.IsNullOrEmpty(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath))
                ModelsImporter.DownloadStandaloneComponentModel(boardComponent.ComponentType, this.board);

            var componentBody = (IPCB_ComponentBody)PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eComponentBodyObject, TDimensionKind.eNoDimension, TObjectCreationMode.eCreate_Default);
            var model = componentBody.ModelFactory_FromFilename(boardComponent.ComponentType.BodyShape.ModelData.ModelFilePath, false);
            var component = (IPCB_Component)PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eComponentObject, TDimensionKind.eNoDimension, TObjectCreationMode.eCreate_Default);
            component.SetState_Board(board);

            var rotX = boardComponent.Free3DBody_RotationX;
            var rotY = boardComponent.Free3DBody_RotationY;
            int standoffHeight = boardComponent.Location.Z;
            if (model != null)
            {
                model.SetState(rotX, rotY, 0, standoffHeight);
                componentBody.SetModel(model);
            }

            component.AddPCBObject(componentBody);
            var layer = boardComponent.Placement == BoardComponentPlacement.Bottom
                      ? TV6_Layer.eV6_BottomLayer
                      : TV6_Layer.eV6_TopLayer;

            // Unlike SetComponentLocation, the layer is set on the component directly, not through
            // IPCB_PrimitiveHelper.
            component.SetState_Layer(layer);
            
            component.SetState_Rotation(boardComponent.Rotation);
            component.MoveToXY(boardComponent.Location.X, boardComponent.Location.Y);

            SetComponentIds(component, boardComponent);
                        
            component.SetState_Moveable(!boardComponent.IsLocked);

            return component;
        }

      

        void SetComponentIds(IPCB_Component pcbComponent, BoardComponent boardComponent)
        {
            AdBoardUtil.SetComponentIds(pcbComponent, boardComponent, serverSettingsService);
        }

        /// <summary>
        /// Returns Bottom when the component is on the bottom layer or flipped on its layer, and
        /// Top otherwise.
        /// </summary>
        private BoardComponentPlacement PcbComponentPlacement(IPCB_Component component)
        {
            var placement = BoardComponentPlacement.Top;
            var layer = component.GetState_Layer();
            if (layer == TV6_Layer.eV6_BottomLayer)
                return BoardComponentPlacement.Bottom;
            if (component.GetState_FlippedOnLayer())
                placement = BoardComponentPlacement.Bottom;
            return placement;
        }

        /// <summary>
        /// Moves an existing primitive to the location and rotation in the design data. If the
        /// design data has no such object, the change's NewObject is used instead. Components may
        /// also change layer, free 3D bodies get new model rotation and standoff, and pads get
        /// location and rotation. Exceptions inside are logged, EndModify always runs, and the
        /// primitive is redrawn unless an early return happened inside the bracket.
        /// </summary>
        void ApplyObjectPlacementChange(IDesignData boardData, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            var objInChangedData = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);
            if (objInChangedData == null)
                objInChangedData = change.NewObject as BoardObject;
            if (objInChangedData == null)
                return;
            var boardPrimitive = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator, change.UniqueID);
            if (boardPrimitive == null) return;

            var position = objInChangedData.Location;
            boardPrimitive.BeginModify();
            try
            {
                var objectId = boardPrimitive.GetState_ObjectID();
                if (objectId == TObjectId.eComponentObject)
                {
                    var pcbComponent = boardPrimitive as IPCB_Component;
                    var boardComponent = objInChangedData as BoardComponent;

                    // The layer changes only when the board side differs from the target. A
                    // component flipped on its layer gets the opposite layer of the target side,
                    // and an unflipped one gets the same side's layer.
                    if (PcbComponentPlacement(pcbComponent) != boardComponent.Placement)
                    {
                        var newLayer = pcbComponent.GetState_FlippedOnLayer()
                            ? boardComponent.Placement == BoardComponentPlacement.Top
                                ? TV6_Layer.eV6_BottomLayer
                                : TV6_Layer.eV6_TopLayer
                            : boardComponent.Placement == BoardComponentPlacement.Top
                                ? TV6_Layer.eV6_TopLayer
                                : TV6_Layer.eV6_BottomLayer;

                    IPCB_PrimitiveHelper.SetState_Layer(pcbComponent, newLayer);
                    }

                    pcbComponent.SetState_XLocation(position.X);
                    pcbComponent.SetState_YLocation(position.Y);
                    pcbComponent.SetState_Rotation(objInChangedData.Rotation);
                }
                else if (objectId == TObjectId.eComponentBodyObject)
                {
                    // Only free 3D bodies may move here. Any other body is logged, and the return
                    // still runs EndModify but skips the redraw below.
                    var boardComponent = (BoardComponent)objInChangedData;
                    if (!boardComponent.IsFree3DBody)
                    {
                        errorHandlingService.LogError("Try change placement of component body object");
                        return;
                    }

                    var pcbComponentBody = boardPrimitive as IPCB_ComponentBody;
                    var model = pcbComponentBody?.GetModel();
                    if (model == null)
                        return;

                    pcbComponentBody.SetState_Moveable(true);

                    var currentOrigin = model.GetOrigin();
                    // Like UpdateComponentBody, the move is the target location minus the current
                    // model origin, applied while the body is temporarily movable.
                    pcbComponentBody.MoveByXY(boardComponent.Location.X - currentOrigin.X, boardComponent.Location.Y - currentOrigin.Y);

                    var standoffHeight = boardComponent.Free3DBody_StandoffHeight - board.GetBoardThickness();
                    model.SetState(
                        boardComponent.Free3DBody_RotationX,
                        boardComponent.Free3DBody_RotationY,
                        boardComponent.Free3DBody_RotationZ,
                        standoffHeight);

                    pcbComponentBody.SetModel(model);

                    pcbComponentBody.GraphicallyInvalidate();
                    pcbComponentBody.SetState_Moveable(false);
                }
                else if (objectId == TObjectId.ePadObject)
                {
                    var pcbPad = boardPrimitive as IPCB_Pad;
                    pcbPad.SetState_XLocation(position.X);
                    pcbPad.SetState_YLocation(position.Y);

                    var holeType = pcbPad.GetState_HoleType();
                    // Non-round holes carry their own rotation, so the pad gets the target
                    // rotation minus the hole rotation. For example, 90 minus 30 gives a pad
                    // rotation of 60. Round holes leave the pad rotation unchanged.
                    if (holeType != TExtendedHoleType.eRoundHole)
                    {
                        pcbPad.SetState_Rotation(objInChangedData.Rotation - pcbPad.GetState_HoleRotation());
                    }
          
                }

            }
            catch (Exception ex)
            {
                errorHandlingService.LogError("Exception while change placement of board object", ex);
            }
            finally
            {
                boardPrimitive.EndModify();
            }

            boardPrimitive.GraphicallyInvalidate();
        }

        /// <summary>
        /// Reshapes a pad's hole, or redraws a polygon or region from the design shape. Other
        /// primitive kinds, and objects missing from the data or the index, are left unchanged.
        /// </summary>
        void ApplyObjectShapeChange(IDesignData boardData, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            var objInChangedData = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID);
            if (objInChangedData == null)
                return;

            var boardPrimitive = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator, change.UniqueID);
            if (boardPrimitive == null)
                return;

            var objectId = boardPrimitive.GetState_ObjectID();
            if (objectId == TObjectId.ePadObject)
            {
                boardPrimitive.BeginModify();
                try
                {
                    var pcbPrimitiveId = boardPrimitive.GetState_ObjectID();
                    switch (pcbPrimitiveId)
                    {
                        case TObjectId.ePadObject:
                            var pad = boardPrimitive as IPCB_Pad;
                            var hole = (BoardHole)objInChangedData;
                            TExtendedHoleType holeType;
                            switch (hole.HoleType)
                            {
                                // Round holes use Diameter as the hole size. Slot and square holes
                                // use Size.X as width and Size.Y as size.
                                case HoleType.Round:
                                    holeType = TExtendedHoleType.eRoundHole;
                                    pad.SetState_HoleSize(hole.Diameter);
                                    break;
                                case HoleType.Oblong:
                                    holeType = TExtendedHoleType.eSlotHole;
                                    pad.SetState_HoleWidth(hole.Size.X);
                                    pad.SetState_HoleSize(hole.Size.Y);
                                    break;
                                case HoleType.Square:
                                    holeType = TExtendedHoleType.eSquareHole;
                                    pad.SetState_HoleWidth(hole.Size.X);
                                    pad.SetState_HoleSize(hole.Size.Y);
                                    break;
                                default:
                                    errorHandlingService.LogError($"Try change shape of unsupported hole type: {hole.HoleType}");
                                    // An unsupported hole type logs and leaves the hole type and
                                    // plating unchanged. The finally block still ends the
                                    // modification.
                                    return;
                            }
                            pad.SetState_HoleType(holeType);
                            pad.SetState_Plated(hole.IsPlated);
                            break;
                    }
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
                    var shape = boardGeometryService.GetBoardObjectShape(objInChangedData, boardData);
                    if (!(shape is ComplexShape))
                    {
                        var complexShape = new ComplexShape
                        {
                            Shapes = new[] { shape }
                        };
                        shape = complexShape;
                    }
                    // The primitive is cast to IPCB_Region even when it is a polygon object, and
                    // then written through the shape-based or segment-based region interface.
                    var pcbComponent = (IPCB_Region)boardPrimitive;
                    if (pcbComponent is IPCB_RegionShape2)
                        ShapeToPCBFactory.SetPCBRegionFromShape(pcbComponent as IPCB_RegionShape2, (ComplexShape)shape);
                    else
                    {
                        var segments = GetPolySegmentsFromShape(shape);
                        AdBoardGeometryUtility.SetRegionSegments(pcbComponent as IPCB_RegionShape, segments);
                    }
                }
                finally
                {
                    boardPrimitive.EndModify();

                    // These run in finally, so the outline is rebuilt and the views redrawn even
                    // when setting the shape throws.
                    board.GetState_BoardOutline().Rebuild();
                    boardPrimitive.GraphicallyInvalidate();
                    board.ViewManager_GraphicallyInvalidatePrimitive(boardPrimitive);
                    board.ViewManager_GraphicallyInvalidatePrimitive(board);

                }
            }
        }

        /// <summary>
        /// Creates a pad for the hole. Its name is the designator passed through CutStart with
        /// "Free-", and the design UniqueID is copied only when one exists. When allowUndo is true,
        /// the whole step is bracketed on the board.
        /// </summary>
        void AddHole(BoardHole hole, bool allowUndo)
        {
            if (allowUndo) this.board.BeginModify();
            try
            {
                var pad = AdBoardUtil.CreatePcbPadForHole(hole);
                var cuttedDesignator = StringUtilities.CutStart(hole.Designator, "Free-");
                pad.SetState_Name(cuttedDesignator);
                if (!string.IsNullOrEmpty(hole.UniqueID))
                    pad.SetState_UniqueID(hole.UniqueID);

                this.board.AddPCBObject(pad);
            }
            finally
            {
                if (allowUndo) this.board.EndModify();
            }           
        }

        /// <summary>
        /// Adds a multilayer board-cutout region named after the cutout. The shape is written the
        /// same way as in ApplyObjectShapeChange. The board outline is rebuilt in finally, after
        /// EndModify, even if creation fails.
        /// </summary>
        private void AddCutout(BoardCutout cutout, bool allowUndo)
        {
            if (allowUndo) this.board.BeginModify();
            try
            {
                var region =
                    (IPCB_Region) PCB.GlobalVars.PCBServer.PCBObjectFactory(TObjectId.eRegionObject,
                        TDimensionKind.eNoDimension, TObjectCreationMode.eCreate_Default);
                region.SetState_Kind(TRegionKind.eRegionKind_BoardCutout);
                region.SetState_Layer(TV6_Layer.eV6_MultiLayer);
                region.SetState_Name(cutout.Designator);
                var shape = cutout.Shape;

                if (!(shape is ComplexShape))
                {
                    var complexShape = new ComplexShape
                    {
                        Shapes = new[] { cutout.Shape }
                    };
                    shape = complexShape;
                }

                if (region is IPCB_RegionShape2)
                    ShapeToPCBFactory.SetPCBRegionFromShape(region as IPCB_RegionShape2, (ComplexShape)shape);
                else
                {
                    var segments = GetPolySegmentsFromShape(shape);
                    AdBoardGeometryUtility.SetRegionSegments(region as IPCB_RegionShape, segments);
                }

                this.board.AddPCBObject(region);

                region.GraphicallyInvalidate();
                board.ViewManager_GraphicallyInvalidatePrimitive(region);
                board.ViewManager_GraphicallyInvalidatePrimitive(board);

            }
            finally
            {
                if (allowUndo) this.board.EndModify();

                board.GetState_BoardOutline().Rebuild();
            }
        }

        /// <summary>
        /// Removes the primitive inside its own modify bracket, and then follows up by its object
        /// kind. Removing a component also removes each pad its group iterator returns. Removing a
        /// region or pad rebuilds the board outline and redraws the board.
        /// </summary>
        void RemoveBoardPrimitive(IPCB_Primitive primitiveToRemove)
        {
            primitiveToRemove.BeginModify();
            try
            {
                board.RemovePCBObject(primitiveToRemove);
            }
            finally
            {
                primitiveToRemove.EndModify();
            }

            if (primitiveToRemove.GetState_ObjectID() == TObjectId.eComponentObject)
            {
                var pads = GetComponentPads((IPCB_Component)primitiveToRemove);
                foreach (var pad in pads)
                {
                    pad.BeginModify();
                    try
                    {
                        board.RemovePCBObject(pad);
                    }
                    finally
                    {
                        pad.EndModify();
                    }

                }
            }
            else if (primitiveToRemove.GetState_ObjectID() == TObjectId.eRegionObject
                     || primitiveToRemove.GetState_ObjectID() == TObjectId.ePadObject)
            {
                board.GetState_BoardOutline().Rebuild();
                board.ViewManager_GraphicallyInvalidatePrimitive(board);
            }
        }

        /// <summary>
        /// Collects the component's pads through a group iterator filtered to pad objects. The
        /// iterator is destroyed in finally even if iteration throws.
        /// </summary>
        IPCB_Pad[] GetComponentPads(IPCB_Component component)
        {
            var pads = new List<IPCB_Pad>();
            var iterator = component.GroupIterator_Create();

            try
            {
                var iteratorSet = new TObjectSet
                {
                    TObjectId.ePadObject
                };
                iterator.AddFilter_ObjectSet(iteratorSet);

                // The same pad set is added a second time, as a TransportSet built from its bit
                // mask.
                iterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(iteratorSet, iteratorSet.Count)));

                var pcbObject = (IPCB_Pad)iterator.FirstPCBObject();
                var counter = 0;
                while (pcbObject != null)
                {
                    pads.Add(pcbObject);
                    pcbObject = (IPCB_Pad)iterator.NextPCBObject();
                    counter++;
                }
            }
            finally
            {
                component.GroupIterator_Destroy(ref iterator);
            }

            return pads.ToArray();
        }

        /// <summary>
        /// Syncs only the movable flag with the design lock state. Both lookups use the designator
        /// alone, and primitives that are not components are ignored.
        /// </summary>
        void ApplyComponentLockedStateChange(IDesignData boardData, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex, DesignChangeItem change)
        {
            var updatedComponent = boardData.GetBoardObjectByDesignator(change.ObjectDesignator) as BoardComponent;
            if (updatedComponent == null)
                return;

            var boardPrimitive = GetBoardPrimitive(boardPrimitivesIndex, change.ObjectDesignator);
            if (boardPrimitive == null) return;

            var objectId = boardPrimitive.GetState_ObjectID();
            if (objectId != TObjectId.eComponentObject)
                return;

            var pcbComponent = boardPrimitive as IPCB_Component;
            pcbComponent.SetState_Moveable(!updatedComponent.IsLocked);
        }

        /// <summary>
        /// Applies all changes from every group in order. Each change has its own try/catch, so a
        /// failing change is logged with its type, object type and, when present, its component ID
        /// and designator, and the remaining changes still run. Each BoardOutline change rewrites
        /// the whole outline from boardDataLocal.
        /// </summary>
        public void ApplyBoardChanges(IList<DesignChangeItemsViewModel> changes, IDesignData boardDataLocal, Dictionary<string, IPCB_Primitive> boardPrimitivesIndex)
        {
            foreach (var change in changes.SelectMany(c => c.Changes))
            {
                try
                {
                    switch (change.ChangeType)
                    {
                        case DataChangeType.AddObject:
                            ApplyObjectAdditionChange(boardDataLocal, change);
                            break;
                        case DataChangeType.RemoveObject:
                            ApplyObjectRemovalChange(boardPrimitivesIndex, change);
                            break;
                        case DataChangeType.Placement:
                            ApplyObjectPlacementChange(boardDataLocal, boardPrimitivesIndex, change);
                            break;
                        case DataChangeType.Shape:
                            // Shape changes aimed at a component type update every free 3D body of
                            // that type. All other shape changes reshape a single object.
                            if (change.ObjectType == DataChangeObjectType.ComponentType)
                                ApplyFreeBodyComponentTypeShapeChange(boardDataLocal, change, boardPrimitivesIndex);
                            else
                                ApplyObjectShapeChange(boardDataLocal, boardPrimitivesIndex, change);
                            break;
                        case DataChangeType.BoardOutline:
                            this.ApplyBoardOutlineChange(boardDataLocal);
                            break;
                        case DataChangeType.ComponentLockedState:
                            ApplyComponentLockedStateChange(boardDataLocal, boardPrimitivesIndex, change);
                            break;
                        default:
                            errorHandlingService.LogError($"Unsupported change type: {change.ChangeType}");
                            break;
                    }
                }
                catch (Exception e)
                {
                    var error = new StringBuilder();
                    error.AppendLine("Exception while applying change");
                    error.AppendLine("change type: " + change.ChangeType);
                    error.AppendLine("object type: " + change.ObjectType);
                    if (!string.IsNullOrEmpty(change.ComponentId))
                        error.AppendLine("object Id: " + change.ComponentId);
                    if (!string.IsNullOrEmpty(change.ObjectDesignator))
                        error.AppendLine("object designator: " + change.ObjectDesignator);
                    errorHandlingService.LogError(error.ToString(), e);
                }
            }
        }
    }
}
