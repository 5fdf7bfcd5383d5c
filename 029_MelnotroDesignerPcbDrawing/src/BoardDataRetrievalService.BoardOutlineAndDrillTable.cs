/*
 * Collects a board's geometry, thickness, embedded-board placements, drill table and
 * bill-of-materials data into the document's board data, converting board coordinates to points
 * through measurementUnitsService. The outline comes from the board outline polygon and the
 * cutouts from cutout regions. For panels, or when the route tool path is in use, a rebuilt copy
 * of the outline supplies the outer contours and holes instead, and the plain outline and cutouts
 * are passed along as a second set. GetEmbeddedBoards records each accepted child board's
 * placement and sets IsPanel. GetDrillTableInformation recurses into every child, appends the
 * children's holes through CreateCopyToEmbedded, and then UpdateDrilTableLogic carries drill
 * symbols over from the previous data.
 */
using Melnotro.Designer.PcbDrawing.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Device;
using Melnotro.Designer.PcbDrawing.Device.OccProxyWrapper;
using Melnotro.Designer.PcbDrawing.Implementation.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Page.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Common;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Legacy;
using OccProxy;
using PCB;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using EDP;

namespace Melnotro.Designer.PcbDrawing;

public partial class BoardDataRetrievalService : IBoardDataRetrievalService
{
    /// <summary>
    /// The whole bounding rectangle of the outline is taken in board coordinates and converted to
    /// points in one step.
    /// </summary>
    private Rect GetBoardOutlineBounds(IPCB_Board board)
    {
        var outline = board.GetState_BoardOutline();
        var coordsRect = outline.BoundingRectangle();

        return measurementUnitsService.CoordsRectToPoints(coordsRect);
    }

    /// <summary>
    /// Only regions of the board-cutout kind that are also simple regions are kept, and each one
    /// becomes a single contour. Embedded boards are not visited here.
    /// </summary>
    private List<DrawingContour> GetCutouts(IPCB_Board board)
    {
        return board.GetPcbObjects<IPCB_Region, DrawingContour>(new TObjectSet { TObjectId.eRegionObject },
                region => region.GetState_Kind() == TRegionKind.eRegionKind_BoardCutout && region.IsSimpleRegion(),
                (region) => new DrawingContour
                {
                    Segments = GetPolySegments(region)
                });
    }

    /// <summary>
    /// Child-board cutouts are appended exactly as the child board returns them; this method
    /// applies no location, rotation or mirror of the embedded board.
    /// </summary>
    private List<DrawingContour> GetCutouts(IPCB_Board board, bool includingEmbeddedBoards)
    {
        var cutouts = GetCutouts(board);

        if (includingEmbeddedBoards)
        {
            // AcceptChildBoard drops viewports and entries without a child board, so
            // GetState_ChildBoard below returns a board.
            board.GetPcbObjects<IPCB_EmbeddedBoard>(new TObjectSet { TObjectId.eEmbeddedBoardObject },
                    embeddedBoard => AcceptChildBoard(embeddedBoard))
                .ForEach(embeddedBoard =>
                {
                    cutouts.AddRange(GetCutouts(embeddedBoard.GetState_ChildBoard()));
                });
        }

        return cutouts;
    }

    /// <summary>
    /// Every track and arc on the given layer is turned into a contour by the contour maker. Only
    /// the first outer contour of each result is kept, so each primitive adds exactly one cutout.
    /// </summary>
    private List<DrawingContour> GetRouteToolPathCutouts(IPCB_Board board, V7_Layer routeToolPathLayer)
    {
        var cutouts = new List<DrawingContour>();
        var cm = GlobalVars.PCBServer.PCBContourMaker();
        // The layer set holds only the route tool path layer, so primitives on any other layer are
        // not fetched.
        var lset = GlobalVars.PCBServer.LayerSet().CreateLayerSet();
        lset.Include(routeToolPathLayer);

        board.GetPcbObjects<IPCB_Primitive>(new TObjectSet { TObjectId.eTrackObject, TObjectId.eArcObject },
                lset)
            .ForEach(prim =>
            {
                var contour = cm.MakeContour(prim, 0, TV6_Layer.eV6_TopLayer);
                cutouts.Add(new DrawingContour
                {
                    Segments = GetPolySegments(contour, false)[0]
                });
            });

        return cutouts;
    }

    private List<DrawingContour> GetRouteToolPathCutouts(IPCB_Board board, V7_Layer routeToolPathLayer,
        bool includingEmbeddedBoards)
    {
        // The board's own route-path cutouts come first, and the cutouts of accepted child boards
        // follow in iteration order.
        var cutouts = GetRouteToolPathCutouts(board, routeToolPathLayer);

        if (includingEmbeddedBoards)
        {
            board.GetPcbObjects<IPCB_EmbeddedBoard>(new TObjectSet { TObjectId.eEmbeddedBoardObject },
                    embeddedBoard => AcceptChildBoard(embeddedBoard))
                .ForEach(embeddedBoard =>
                {
                    cutouts.AddRange(
                        GetRouteToolPathCutouts(embeddedBoard.GetState_ChildBoard(), routeToolPathLayer));
                });
        }

        return cutouts;
    }

    /// <summary>
    /// Works on a replica of the board outline, so the rebuild never touches the board's own
    /// outline. Outer contours are appended to outline and hole contours to cutouts, and the caller
    /// owns both lists.
    /// </summary>
    private void BuildRtpBoardGeometry(RetrieveDataContext context, bool reallyUseRTP, List<DrawingContour> outline,
        List<DrawingContour> cutouts)
    {
        var newBoardOutline = context.Board.GetState_BoardOutline().Replicate() as IPCB_BoardOutline;
        newBoardOutline.SetState_ArcApproximation(100);
        // The rebuild takes the panel flag and the route-tool-path flag, and the regions read
        // below come from its result.
        newBoardOutline.RebuildRegion(true, context.BoardData.IsPanel, reallyUseRTP);

        // The iterator walks only region objects of the replica, on all layers. Each region can
        // add several outer contours and several holes.
        IPCB_GroupIterator boardIterator = newBoardOutline.GroupIterator_Create();
        try
        {
            boardIterator.AddFilter_ObjectSet(new TObjectSet { TObjectId.eRegionObject });
            boardIterator.AddFilter_AllLayers();

            IPCB_Region region = boardIterator.FirstPCBObject() as IPCB_Region;

            while (region != null)
            {
                IPCB_GeometricPolygon geometric = region.GetGeometricPolygon();
                foreach (var segments in GetPolySegments(geometric, false))
                {
                    outline.Add(new DrawingContour
                    {
                        Segments = segments
                    });
                }

                foreach (var segments in GetPolySegments(geometric, true))
                {
                    cutouts.Add(new DrawingContour
                    {
                        Segments = segments
                    });
                }

                region = boardIterator.NextPCBObject() as IPCB_Region;
            }
        }
        finally
        {
            // The finally block runs even when a conversion throws. It destroys the iterator first
            // and then the replicated outline it belongs to.
            newBoardOutline.GroupIterator_Destroy(ref boardIterator);

            IPCB_Primitive obj = newBoardOutline;
            GlobalVars.PCBServer.DestroyPCBObject(ref obj);
        }
    }

    private void GetBoardGeometry(RetrieveDataContext context)
    {
        var layer = new V7_Layer(context.Board.GetState_RouteToolPathLayer());
        // The route tool path counts only when the UseRTP setting is on and the board's route tool
        // path layer has a non-zero ID.
        var reallyUseRTP = UseRTP && layer.ID != 0;

        List<DrawingContour> calculatedOutline = null;
        List<DrawingContour> calculatedCutouts = null;

        // For panels and boards with RTP use the actual calculated board geometry (instead of the
        // board outline) as the board geometry. This also means redefining the board cutouts.
        if (context.BoardData.IsPanel || reallyUseRTP)
        {
            calculatedOutline = new List<DrawingContour>();
            calculatedCutouts = new List<DrawingContour>();
            BuildRtpBoardGeometry(context, reallyUseRTP, calculatedOutline, calculatedCutouts);
        }

        var outline = GetBoardOutline(context.Board);
        var cutouts = GetCutouts(context.Board);

        // Falls back to the plain outline and cutouts when nothing was calculated or the rebuild
        // produced no outer contour. Otherwise the calculated contours become primary and the
        // plain ones go in the last two arguments.
        if (calculatedOutline == null || calculatedOutline.Count == 0)
        {
            context.BoardData.BoardGeometry = CreateBoardGeometryData(context, outline, cutouts, null, null);
        }
        else
        {
            context.BoardData.BoardGeometry =
                CreateBoardGeometryData(context, calculatedOutline, calculatedCutouts, outline, cutouts);
        }
    }

    /// <summary>
    /// Returns a list with a single contour built from the outline polygon.
    /// </summary>
    private List<DrawingContour> GetBoardOutline(IPCB_Board board)
    {
        List<DrawingContour> contours = new List<DrawingContour>();

        var segments = GetPolySegments(board.GetState_BoardOutline());
        contours.Add(new DrawingContour
        {
            Segments = segments.ToArray()
        });

        return contours;
    }

    /// <summary>
    /// The region's shape segments (lines and arcs) in points.
    /// </summary>
    private DrawingPolySegment[] GetPolySegments(IPCB_Region region)
    {
        // Segments are read by index up to the shape's segment count, so their order matches the
        // region's own order.
        var shape = (IPCB_RegionShape)region;
        var segments = new DrawingPolySegment[shape.GetState_ShapeSegmentCount()];
        for (int i = 0; i < segments.Length; i++)
        {
            segments[i] = ToDrawingPolySegment(shape.GetState_ShapeSegment(i));
        }

        return segments;
    }

    /// <summary>
    /// The polygon's segments (the board outline), one per polygon point, in points.
    /// </summary>
    private DrawingPolySegment[] GetPolySegments(IPCB_Polygon polygon)
    {
        // The polygon holds one segment per point, so the point count sizes the array.
        var segments = new DrawingPolySegment[polygon.GetState_PointCount()];
        for (int i = 0; i < segments.Length; i++)
        {
            segments[i] = ToDrawingPolySegment(polygon.GetState_Segments(i));
        }

        return segments;
    }

    /// <summary>
    /// The outer contours of a geometric polygon, or its hole contours when <paramref name="holes"/>
    /// is set; a contour is a point list, so each one is a run of line segments in points.
    /// </summary>
    private DrawingPolySegment[][] GetPolySegments(IPCB_GeometricPolygon polygon, bool holes)
    {
        var contours = new List<DrawingPolySegment[]>();
        for (int i = 0; i < polygon.GetState_Count(); i++)
        {
            // Contours whose hole flag differs from the requested one are skipped. Calling with
            // false gives the outer boundaries and calling with true gives the holes.
            if (polygon.GetState_IsHole(i) != holes)
            {
                continue;
            }

            IPCB_Contour contour = polygon.GetState_Contour(i);
            var segments = new DrawingPolySegment[contour.GetState_Count()];
            for (int j = 0; j < segments.Length; j++)
            {
                // Each contour point becomes a point-only segment, so arcs in a geometric polygon
                // arrive already split into straight pieces.
                segments[j] = new DrawingPolySegment(measurementUnitsService.CoordsToPoints(new CoordPoint() { X = contour.GetState_PointX(j), Y = contour.GetState_PointY(j) }));
            }

            contours.Add(segments);
        }

        return contours.ToArray();
    }

    /// <summary>
    /// The vertex is always converted to points. Only arc segments also carry a converted center
    /// and radius, and their two angles are copied without conversion.
    /// </summary>
    private DrawingPolySegment ToDrawingPolySegment(PolySegment segment)
    {
        var point = measurementUnitsService.CoordsToPoints(new CoordPoint() { X = segment.Vx, Y = segment.Vy });
        if (segment.Kind != TPolySegmentType.ePolySegmentArc)
        {
            return new DrawingPolySegment(point);
        }

        return new DrawingPolySegment()
        {
            Kind = PolySegmentKind.Arc,
            Point = point,
            Center = measurementUnitsService.CoordsToPoints(new CoordPoint() { X = segment.Cx, Y = segment.Cy }),
            Radius = measurementUnitsService.CoordsToPoints(segment.Radius),
            Angle1 = segment.Angle1,
            Angle2 = segment.Angle2
        };
    }

    /// <summary>
    /// The board's thickness in points: the copper of its electrical layers and the dielectric
    /// heights of its layer stack, without the solder and paste masks.
    /// </summary>
    private double GetBoardThickness(RetrieveDataContext context)
    {
        IPCB_LayerObjectIterator iterator = context.Board.LayerIterator();
        // The height is summed in board coordinates and converted once at the end. An empty layer
        // iterator gives a thickness of zero.
        int height = 0;
        if (iterator.First())
        {
            do
            {
                IPCB_LayerObject layerObject = iterator.LayerObject();
                var layer = new V7_Layer(iterator.Layer());
                if (layer.IsElectricalLayer())
                {
                    height += ((IPCB_ElectricalLayer)layerObject).GetState_CopperThickness();
                }
                else if (layerObject is IPCB_DielectricLayer dielectric && !layer.IsTopSolder() && !layer.IsBottomSolder() && !layer.IsPasteMaskLayer())
                {
                    height += dielectric.GetState_DielectricHeight();
                }
            } while (iterator.Next());
        }

        return measurementUnitsService.CoordsToPoints(height);
    }

    /// <summary>
    /// Matches by exact string equality between the embedded board's document path and the full
    /// path of each PCB document in the project.
    /// </summary>
    private bool BoardInProject(IProject project, IPCB_EmbeddedBoard board)
        => project.GetPcbDocuments(false).Any(x => x.DM_FullPath() == board.GetState_DocumentPath());
    
    /// <summary>
    /// An object that does not cast to a viewport is treated as not being one. It is then accepted
    /// only when it has a child board.
    /// </summary>
    private bool AcceptChildBoard(IPCB_EmbeddedBoard childBoard)
        => !((childBoard as IPCB_Viewport)?.GetState_IsViewport() ?? false) &&
           childBoard.GetState_ChildBoard() != null;

    private List<EmbeddedBoardInformation> GetEmbeddedBoards(IProject project, IPCB_Board board,
        IDocumentBoardData boardData)
    {
        // A null board gives an empty list and leaves boardData untouched, so IsPanel and
        // EmbeddedInformation keep their earlier values.
        if (board == null)
        {
            return new List<EmbeddedBoardInformation>();
        }

        // Counts accepted embedded boards only, in iteration order. The lambda captures it and
        // raises it after each entry, so the indexes run 0, 1, 2 and so on.
        var index = 0;

        var embeddedInformation = board.GetPcbObjects<IPCB_EmbeddedBoard, EmbeddedBoardInformation>(
                new TObjectSet { TObjectId.eEmbeddedBoardObject },
                embeddedBoard => AcceptChildBoard(embeddedBoard),
                embeddedBoard =>
                {
                    var embeddedBoardInfo = new EmbeddedBoardInformation
                    {
                        ColCount = embeddedBoard.GetState_ColCount(),
                        ColSpacing = measurementUnitsService.CoordsToPoints(embeddedBoard.GetState_ColSpacing()),
                        Mirror = embeddedBoard.GetState_Mirror(),
                        RowCount = embeddedBoard.GetState_RowCount(),
                        RowSpacing = measurementUnitsService.CoordsToPoints(embeddedBoard.GetState_RowSpacing()),
                        ChildBoard = embeddedBoard.Internal_GetState_ChildBoard() as IPCB_Board,
                        DocumentPath = embeddedBoard.GetState_DocumentPath(),
                        Rotation = embeddedBoard.GetState_Rotation(),
                        ChildBoardData = new DocumentBoardData(),
                        Index = index,
                        InCurrentProject = BoardInProject(project, embeddedBoard)
                    };

                    // Links the child's data back to its placement. GetDrillTableInformation
                    // reaches the placement through Embedded when it copies child holes.
                    embeddedBoardInfo.ChildBoardData.Embedded = embeddedBoardInfo;

                    double xLocation = embeddedBoard.GetState_XLocation();
                    double yLocation = embeddedBoard.GetState_YLocation();

                    // In bottom-left origin mode the location is shifted by the offset from the
                    // child's origin to the lower-left corner of its outline, mirrored in X and
                    // rotated. For example, left 1000, lower edge 500, origin (200, 100), mirrored
                    // and not rotated gives (-800, 400), which is added to the location.
                    if (embeddedBoard.GetState_OriginMode() == TEmbeddedBoardOriginMode.eOriginMode_BottomLeft)
                    {
                        var size = embeddedBoardInfo.ChildBoard.GetState_BoardOutline();

                        CoordRect rect;
                        if (size != null)
                        {
                            size.SetState_XSizeYSize();
                            rect = size.BoundingRectangle();
                        }
                        else
                        {
                            // A child board without an outline falls back to the bounding
                            // rectangle of the whole child board.
                            rect = embeddedBoardInfo.ChildBoard.BoundingRectangle();
                        }

                        var xOrigin = embeddedBoardInfo.ChildBoard.GetState_XOrigin();
                        var yOrigin = embeddedBoardInfo.ChildBoard.GetState_YOrigin();

                        var temp = embeddedBoardInfo.Mirror ? -1 : 1;

                        // Math.Min picks the lower-left corner whatever the orientation of the
                        // rectangle's edges. The mirror flips only the X offset.
                        var outlinePosition = new Point(
                            (Math.Min(rect.Left, rect.Right) - xOrigin) * temp,
                            (Math.Min(rect.Top, rect.Bottom) - yOrigin));

                        if (embeddedBoardInfo.Rotation != 0)
                        {
                            // RotateTransform turns the offset by the given angle in degrees
                            // around (0, 0), so the offset follows the child board's rotation.
                            outlinePosition = new RotateTransform(embeddedBoardInfo.Rotation)
                                .Transform(outlinePosition);
                        }

                        xLocation += outlinePosition.X;
                        yLocation += outlinePosition.Y;
                    }

                    // The offset is added in board coordinates, and only then is the location
                    // converted to points.
                    embeddedBoardInfo.Location = measurementUnitsService.CoordsToPoints(new Point(xLocation, yLocation));
                    index++;

                    return embeddedBoardInfo;
                });

        // The board counts as a panel exactly when at least one embedded board passed
        // AcceptChildBoard.
        boardData.IsPanel = embeddedInformation.Count > 0;

        boardData.EmbeddedInformation = embeddedInformation.Select(x => new SavedEmbeddedInformation(x)).ToArray();
        return embeddedInformation;
    }

    private void RetreiveEmbeddedInformation(RetrieveDataContext context,
        Action<IPCB_Board, IDocumentBoardData> action)
    {
        foreach (var embeddedInformation in context.EmbeddedBoards)
        {
            action(embeddedInformation.ChildBoard, embeddedInformation.ChildBoardData);
        }
    }

    /// <summary>
    /// Pairs each hole group's position with a key built from the group's first hole and the
    /// logic's grouping. Returns null when either the information or the logic is missing.
    /// </summary>
    private Tuple<int, HoleGroupingKey>[] GetDrillLogicPositionGroups(DrillTableInformation info, DrillTableLogic logic)
    {
        if (info == null || logic == null)
        {
            return null;
        }

        var grouping = logic.Grouping.ToArray();
        return logic.GetGroupedHoles(info.Holes, false).Select((holes, i) =>
            new Tuple<int, HoleGroupingKey>(i, new HoleGroupingKey(holes.First(), grouping))).ToArray();
    }

    private void UpdateDrilTableLogic(RetrieveDataContext context)
    {
        // Assigned symbols are cleared and the defaults are applied before the sync check, so a
        // synced table keeps no carried-over symbols.
        context.BoardData.DrillTableLogic.ResetAssignedSymbols();

        context.BoardData.DrillTableLogic.DefaultSymbolTableSize = defaultsService.GetDefaultDrillSymbolTableSize();
        context.BoardData.DrillTableLogic.DefaultSymbolViewSize = defaultsService.GetDefaultDrillSymbolViewSize();

        if (context.BoardData.DrillTableLogic.SyncSymbolsWithPcb)
        {
            return;
        }

        var oldPositions = GetDrillLogicPositionGroups(context.OldData?.DrillTable, context.OldData?.DrillTableLogic);
        var newPositions =
            GetDrillLogicPositionGroups(context.BoardData.DrillTable, context.BoardData.DrillTableLogic);

        // Nothing is carried over unless both the old and the new data yield position groups.
        if (oldPositions != null && newPositions != null)
        {
            var comparer = System.Collections.Generic.EqualityComparer<HoleGroupingKey>.Default;

            for (var i = 0; i < newPositions.Length; i++)
            {
                // The hash acts as a quick filter before the full equality check. For example, if
                // old group 2 and new group 0 share a key, new position 0 takes group 2's old
                // symbol, provided its code is not already in use.
                var hashCode = newPositions[i].Item2.GetHashCode();
                var equalGroup = oldPositions.FirstOrDefault(x =>
                    x.Item2.GetHashCode() == hashCode && comparer.Equals(x.Item2, newPositions[i].Item2));

                if (equalGroup != null)
                {
                    var oldSymbol = context.OldData.DrillTableLogic.GetAssignedSymbol(equalGroup.Item1);
                    if (oldSymbol != null && !context.BoardData.DrillTableLogic.IsBusyCode(oldSymbol.SymbolCode))
                    {
                        var newSymbol = new DrillSymbolData(i, oldSymbol.SymbolCode, oldSymbol.TableSymbolSize,
                            oldSymbol.ViewSymbolSize);
                        context.BoardData.DrillTableLogic.SetAssignedSymbol(newSymbol);
                    }
                }
            }

            // This second pass fills positions that are still free by index, up to the shorter of
            // the two lists. With 3 old groups and 5 new ones, only positions 0 to 2 are tried.
            for (var i = 0; i < Math.Min(oldPositions.Length, newPositions.Length); i++)
            {
                if (!context.BoardData.DrillTableLogic.IsAssignedPosition(i))
                {
                    var oldSymbol = context.OldData.DrillTableLogic.GetAssignedSymbol(oldPositions[i].Item1);
                    if (oldSymbol != null && !context.BoardData.DrillTableLogic.IsBusyCode(oldSymbol.SymbolCode))
                    {
                        var newSymbol = new DrillSymbolData(i, oldSymbol.SymbolCode, oldSymbol.TableSymbolSize,
                            oldSymbol.ViewSymbolSize);
                        context.BoardData.DrillTableLogic.SetAssignedSymbol(newSymbol);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The drill table is built only when the data has none, and counter holes are added only when
    /// they are missing. The result is true whenever a drill table exists afterwards.
    /// </summary>
    private bool GetDrillTableInformation(RetrieveDataContext context)
    {
        if (context.BoardData.DrillTable == null)
        {
            uiService.ReportProgress(context.ProgressData, "Retrieving drill table information...", 0, 0);

            var holes = GetAllLayerStackPadsAndVias(context.Board, context.GeometryMaker).ToArray();
            // Runs before the embedded boards are iterated. Each child then gets its own context
            // and drill table through the recursive call.
            CheckEmbeddedBoards(context);
            RetreiveEmbeddedInformation(context,
                (embeddedBoard, embeddedBoardData) =>
                {
                    GetDrillTableInformation(new RetrieveDataContext(context, embeddedBoard, embeddedBoardData));
                });

            // The holes of each child are copied through its placement and appended after the
            // board's own holes.
            context.EmbeddedBoards.ForEachEmbedded(embeddedData => { holes = holes.Concat(embeddedData.Embedded.CreateCopyToEmbedded(embeddedData.DrillTable.Holes.ToArray())); });
            
            context.BoardData.DrillTable = new DrillTableInformation(holes);
            // Runs only after the new drill table is in place, because the symbol carry-over
            // groups the new table's holes.
            UpdateDrilTableLogic(context);
        }

        if (context.BoardData.DrillTable.CounterHoles == null)
        {
            AddCounterHoles(context);
            // Only panels merge their children's counter holes, copying each one through the
            // child's placement.
            if (context.BoardData.IsPanel)
            {
                var drillTable = context.BoardData.DrillTable;
                context.EmbeddedBoards.ForEachEmbedded(embedded =>
                {
                    drillTable.CounterHoles = drillTable.CounterHoles.Concat(embedded.Embedded.CreateCopyToEmbedded(embedded.DrillTable.CounterHoles.ToArray())
                    );
                });
            }
        }

        return context.BoardData.DrillTable != null;
    }

    /// <summary>
    /// The bill of materials is created once, with the project's variants, and existing data is
    /// left as it is.
    /// </summary>
    private void EnsureBillOfMaterials(RetrieveDataContext context)
    {
        var boardData = context.BoardData;
        if (boardData.BillOfMaterials == null)
        {
            boardData.BillOfMaterials = new BillOfMaterialsInformation();
            boardData.BillOfMaterials.Variants = GetProjectVariants(context.Project).ToList();
        }
    }
}
