/*
 * Gathers board data for PCB drawing views: assembly data (outline bounds, thickness, holes,
 * component types), project variants, section contours for cut views, and drill records for pads
 * and vias. RetrieveBoardAssemblyInformation drives the assembly path. It requires board geometry
 * first, then recurses into embedded boards, merges their holes when the board is a panel, and
 * adds component data only for a top-level board, caching the result on the context's board data.
 * Hole data flows from board primitives through the geometry maker into compacted primitive
 * arrays, and from there into DrawingBoardHole or LayerStackBoardHole records. Helper services
 * arrive through MEF imports and convert board coordinates into points.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using EDP;
using PCB;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts.Panel;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Harness;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using RDS.CAD.Utility;
using RDS.CAD.Utility.Contracts;
using RDS.CAD.Utility.Contracts.Collections;
using RDS.CAD.Utility.Contracts.DataRetrieval;
using RDS.CAD.Utility.Contracts.Geometries;
using System.IO;
using Microsoft.Win32;
using V7_Layer = PCB.V7_Layer;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// A service for retrieving data for a drawing document related to PCB board.
    /// </summary>
    [Export(typeof(IBoardDataRetrievalService))]
    public partial class BoardDataRetrievalService : IBoardDataRetrievalService
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the service; the static constructor
        /// sets it to true before first use, and it changes only when some caller assigns it.
        /// </summary>
        public static bool UseRTP { get; set; }
        
        /// <summary>
        /// Sets default values for static members.
        /// </summary>
        static BoardDataRetrievalService()
        {
            UseRTP = true;
        }

        /// <summary>
        /// Projection target size for components without a STEP model.
        /// </summary>
        private const double DefaultComponentSize = 50;

        /// <summary>
        /// Variable holding if freestile mask variants are enabled/disabled.
        /// </summary>
        private bool? pcbPasteMaskVariants = null;

        private const string OptionNameComponentModifiedToOutputs = "PCB.Component.ModifiedToOutputs";

        /// <summary>
        /// Nullable, so an unset state (null) can be told apart from an explicit false.
        /// </summary>
        private bool? isComponentModifiedToOutputs;

        /// <summary>
        /// MEF fills these private import fields when the container composes this exported service;
        /// before composition they are null, so an instance built directly with new cannot use
        /// them.
        /// </summary>
        [Import]
        private IUiService uiService;

        [Import]
        private IDocumentParameterService documentParameterService;

        [Import]
        private RenderPrimitiveGeometryService renderPrimitiveGeometryService;

        [Import]
        private IPrimitiveDefaultsService defaultsService;

        [Import]
        private IHarnessDataRetrievalService harnessDataRetrievalService;

        [Import]
        private IMbaDataRetrievalService mbaDataRetrievalService;

        [Import]
        private IBoardDiscoveryService discoveryService;

        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        [Import]
        private IGeometryService geometryService;

        [Import]
        private IPreferencesService preferencesService;

        private const string Waitingbackgroundtasks = "Waiting for background tasks";

        /// <summary>
        /// Gets the folder for storing exported models.
        /// </summary>
        /// <param name="board">Board to get the folder for</param>
        private string GetBoardModelFolder(IPCB_Board board)
        {
            // Example: a board file named Main.PcbDoc yields the folder "<temp path>\Main
            // Draftman"; boards whose files share a name without extension share one folder.
            var stackName = Path.GetFileNameWithoutExtension(board.GetState_FileName());
            var tempPath = Path.GetTempPath();
            var modelPath = Path.Combine(tempPath, stackName + " Draftman");
            if (!Directory.Exists(modelPath))
            {
                // The folder is created on demand, so callers can write into the returned path
                // right away.
                Directory.CreateDirectory(modelPath);
            }

            return modelPath;
        }

        /// <summary>
        /// Retrieves information about the assembly view of the board.
        /// </summary>
        /// <param name="context">Data retrieval context.</param>
        /// <returns>True if data retrieval succeeded, false otherwise.</returns>
        private bool RetrieveBoardAssemblyInformation(RetrieveDataContext context)
        {
            // Geometry must come first because the assembly data below reads
            // BoardGeometry.BoardOutlineBounds; if geometry fails, nothing is cached and false is
            // returned.
            if (!RetrieveBoardGeometryInformation(context))
            {
                return false;
            }

            // Assembly acts as a cache: once it is set on the board data, later calls skip all
            // work and only report success.
            if (null == context.BoardData.Assembly)
            {
                uiService.ReportProgress(context.ProgressData, "Retrieving board components...", 0, 0);

                // Embedded boards are checked and handled before this board's own data is built.
                CheckEmbeddedBoards(context);

                RetreiveEmbeddedInformation(context, (embeddedBoard, embeddedData) =>
                {
                    // Each embedded board gets a child context and recurses through this same
                    // method, so its Assembly is filled before the panel step below reads
                    // embedded.Assembly.Holes.
                    var embeddedContext = new RetrieveDataContext(context, embeddedBoard, embeddedData);
                    RetrieveBoardAssemblyInformation(embeddedContext);
                });

                // BoardBoundsTop starts as the plain outline bounds; for a board that is not
                // embedded it is replaced further down by bounds that take component types into
                // account.
                var data = new BoardAssemblyInformation
                {
                    BoardOutlineBounds = context.BoardData.BoardGeometry.BoardOutlineBounds,
                    BoardBoundsTop = context.BoardData.BoardGeometry.BoardOutlineBounds,
                    BoardThickness = GetBoardThickness(context),
                    Holes = GetBoardHoles(context.Board, context.GeometryMaker)
                };

                // The route tool path layer value from the board is wrapped in V7_Layer only to
                // read its ID for the assembly data.
                var routeToolPathLayer = new V7_Layer(context.Board.GetState_RouteToolPathLayer());
                data.RouteToolPathLayerId = routeToolPathLayer.ID;

                if (context.BoardData.IsPanel)
                {
                    // For a panel, each embedded board's holes are copied into panel placement
                    // through CreateCopyToEmbedded and appended after the panel's own holes, so
                    // the panel's hole list covers every placed board.
                    context.EmbeddedBoards.ForEachEmbedded(embedded => { data.Holes = data.Holes.Concat(embedded.Embedded.CreateCopyToEmbedded(embedded.Assembly.Holes)); });
                }

                // Only a board that is not itself embedded gets component data; embedded boards
                // keep just outline, thickness and holes, and their components are not gathered in
                // this branch.
                if (null == context.BoardData.Embedded)
                {
                    // try to ensure all projections are known at this point.
                    // this fixes cases where component model was not found for given variation
                    EnsureProjectionTasksCreated(context.BoardData); 

                    // Example: an outline 100 wide and 60 high gives a max dimension of 100, so
                    // the component size limit passed to GetComponentTypes is 200.
                    var boardMaxDimension = Math.Max(context.BoardData.BoardGeometry.BoardOutlineBounds.Width, context.BoardData.BoardGeometry.BoardOutlineBounds.Height);
                    // Packages are prepared before GetComponentTypes runs, and projection tasks
                    // are ensured before both.
                    PrepareComponentPackages(context);
                    data.ComponentTypes = GetComponentTypes(context, boardMaxDimension * 2); // component max displayable dimension (both width and height) is the board dimension multiplied by two.
                    // The top bounds are recomputed from the board together with the component
                    // types built just above, so this must follow GetComponentTypes.
                    data.BoardBoundsTop = GetBoardBounds(context.Board, data.ComponentTypes);
                }

                // Storing the data here is what makes the cache check above succeed on later
                // calls.
                context.BoardData.Assembly = data;
            }

            // The data object assigned above is never null, so this is true whenever the branch
            // ran or an earlier call had already cached data.
            return null != context.BoardData.Assembly;
        }

        /// <summary>
        /// Gets collection of all project variations for given project.
        /// </summary>
        /// <param name="project">project to get collection of all variations for.</param>
        /// <returns>Collection of all variation for given project.</returns>

        private IEnumerable<Variant> GetProjectVariants(IProject project)
        {
            // One Variant is produced per project variant, in the order the helper returns them.
            List<Variant> result = new List<Variant>();
            foreach (var projectVariant in BoardRetrievalHelper.GetProjectsVariants(project))
            {
                var projVariant = new Variant {Name = projectVariant.DM_Description()};
                // The flag is the negation of the project variant's overwrite setting: true when
                // the footprint must not be overwritten.
                projVariant.DoNotOverwritePCBFootprint = !projectVariant.DM_OverwritePCBFootprint();

                var variationParameters = new List<ComponentVariation>();
                projVariant.ComponentVariations = variationParameters;

                // Component variations are deduplicated by UniqueId, with the first occurrence
                // kept and later ones dropped.
                HashSet<string> uniqueIds = new HashSet<string>(); // used to ensure no duplicate designator classes are present. 
                foreach (var componentVariation in BoardRetrievalHelper.GetComponentVariations(projectVariant))
                {

                    // Leading backslashes are trimmed before comparison, so "\A1" and "A1" both
                    // become "A1" and count as one component; a null or empty id is skipped
                    // entirely.
                    var uniqueId = componentVariation.DM_UniqueId()?.TrimStart('\\');
                    if (!string.IsNullOrEmpty(uniqueId) && !uniqueIds.Contains(uniqueId))
                    {
                        // Footprint holds the varied value of the first parameter variation named
                        // "Footprint", or null when the component has no such parameter.
                        var variationParameter = new ComponentVariation 
                        {
                            UniqueId = uniqueId,
                            Designator = componentVariation.DM_PhysicalDesignator(),
                            VariationKind = IComponentVariationHelper.DM_VariationKind(componentVariation),
                            Footprint = BoardRetrievalHelper.GetParameterVariations(componentVariation).FirstOrDefault(x => x.DM_ParameterName() == "Footprint")?.DM_VariedValue()
                        };
                        uniqueIds.Add(uniqueId);
                        variationParameters.Add(variationParameter);
                    }
                }

                // A variant is added even when none of its component variations survived, leaving
                // an empty ComponentVariations list.
                result.Add(projVariant);
            }

            return result;
        }

        /// <summary>
        /// Gets the ray representing the cutting line on the current board.
        /// </summary>
        /// <param name="cuttingLineOffset">Offset of the cutting line</param>
        /// <param name="positioningMode">Positioning mode of the cutting line</param>
        private Ray GetCuttingLineRay(double cuttingLineOffset, BoardSectionPositioningMode positioningMode)
        {
            // Horizontal mode gives a line at x = offset running along +Y; Vertical mode gives a
            // line at y = offset running along +X. Example: offset 25 in Horizontal mode yields
            // origin (25, 0) and direction (0, 1). Any other mode throws a plain Exception.
            Point rayOrigin;
            Vector rayDirection;
            
            if(positioningMode == BoardSectionPositioningMode.Horizontal)
            {
                rayOrigin = new Point(cuttingLineOffset, 0);
                rayDirection = new Vector(0, 1);
            }
            else if(positioningMode == BoardSectionPositioningMode.Vertical)
            {
                rayOrigin = new Point(0, cuttingLineOffset);
                rayDirection = new Vector(1, 0);
            }
            else
            {
                throw new Exception();
            }
            
            return new Ray(rayOrigin, rayDirection);
        }

        /// <summary>
        /// Collects the geometry primitives of the given layer from the geometry items.
        /// </summary>
        /// <param name="geometryItems">Geometry items to collect the primitives from.</param>
        /// <param name="layer">Layer to get the geometry for.</param>
        /// <param name="layerType">Type of the layer geometry.</param>
        /// <param name="cutouts">Indicates whether cutouts are extracted.</param>
        private BoardPrimitiveGeometryItem[] GetLayerGeometryItems(IPCB_GeometryItems geometryItems, V7_LayerBase layer, TGeometryLayerType layerType, bool cutouts = false)
        {
            // The buffer is sized for the worst case of one primitive per geometry item and
            // compacted at the end.
            int itemCount = geometryItems.Count();
            var collectedItems = new BoardPrimitiveGeometryItem[itemCount];
            int collectedCount = 0;
            for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
            {
                // Items with no data for this layer and geometry type are skipped.
                var layerData = geometryItems.Item(itemIndex).GetLayerData(layer, layerType);
                if (null == layerData)
                {
                    continue;
                }

                // The cutouts flag is passed straight to the extractor; a null result is skipped
                // as well.
                var primitive = ExtractLayerGeometryPrimitive(layerData, cutouts);
                if (null != primitive)
                {
                    collectedItems[collectedCount++] = primitive;
                }
            }

            // Only the filled prefix is copied, keeping input order. Example: 5 items of which 2
            // have no layer data give a 3-element result.
            var resultItems = new BoardPrimitiveGeometryItem[collectedCount];
            Array.Copy(collectedItems, resultItems, resultItems.Length);
            return resultItems;
        }

        /// <summary>
        /// Gets the polygon of the board cut cotour.
        /// </summary>
        /// <param name="context">current data retrieval context</param>
        /// <param name="cuttingLineOffset">Offset of the cutting line</param>
        /// <param name="positioningMode">Positioning mode of the cutting line</param>
        /// <param name="flipViewDirection">Indicates whether the view direction was flipped.</param>
        private Rect GetBoardSectionCutContour(RetrieveDataContext context, double cuttingLineOffset, BoardSectionPositioningMode positioningMode, bool flipViewDirection)
        {
            // Only the first board outline's segments are approximated and tested; any further
            // outlines are ignored here.
            var boardOutlines = GetBoardOutline(context.Board);
            var outlinePoints = this.geometryService.GetContourPolylineApproximationForIntersectionTest(boardOutlines.First().Segments).ToList();
            var cuttingLineRay = this.GetCuttingLineRay(cuttingLineOffset, positioningMode);

            // The extremes start at opposite sentinels so the first intersection sets them; if the
            // line misses the outline, the sentinels remain and flow into the rectangle below.
            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;

            // Appending the first point closes the polyline, so the loop also tests the segment
            // from the last vertex back to the first.
            outlinePoints.Add(outlinePoints[0]);
            var currentOutlinePoint = outlinePoints[0];
            for(int i = 1; i < outlinePoints.Count; i++)
            {
                var nextOutlinePoint = outlinePoints[i];
                // A null distance means the ray does not hit this segment; a hit point is the
                // origin plus the direction scaled by the returned distance. Example: Horizontal
                // mode at offset 25 hit at distance 40 gives the point (25, 40).
                var distanceNullable = MathService.GetRayToLineSegmentIntersection(cuttingLineRay, currentOutlinePoint, nextOutlinePoint);
                if (distanceNullable.HasValue)
                {
                    // we have intersection
                    var intersection = cuttingLineRay.Origin + cuttingLineRay.Direction * distanceNullable.Value;
                    minX = Math.Min(minX, intersection.X);
                    minY = Math.Min(minY, intersection.Y);
                    maxX = Math.Max(maxX, intersection.X);
                    maxY = Math.Max(maxY, intersection.Y);

                }

                currentOutlinePoint = nextOutlinePoint;
            }

            var boardOutline = GetBoardOutlineBounds(context.Board);
            var boardThickness = GetBoardThickness(context);

            Rect result;
            // Horizontal mode keeps Y extents, since its cutting line runs along Y, and Vertical
            // mode keeps X extents. The rectangle spans from 0 down to minus the board thickness.
            // Example: intersections at y 10 and 90 with thickness 1.6 give a rect from x 10 to 90
            // and y -1.6 to 0.
            if (positioningMode == BoardSectionPositioningMode.Horizontal)
            {
                result = new Rect(new Point(minY, 0), new Point(maxY, -boardThickness));                
            }
            else if (positioningMode == BoardSectionPositioningMode.Vertical)
            {
                result = new Rect(new Point(minX, 0), new Point(maxX, -boardThickness));
            }
            else
            {
                // Reached only for a positioning mode other than Horizontal or Vertical, as in
                // GetCuttingLineRay.
                throw new Exception();
            }

            return result;
        }

        /// <summary>
        /// Gets the polygon of the board cotour of one half of the board for the given cut.
        /// </summary>
        /// <param name="context">current data retrieval context</param>
        /// <param name="cuttingLineOffset">Offset of the cutting line</param>
        /// <param name="positioningMode">Positioning mode of the cutting line</param>
        /// <param name="flipViewDirection">Indicates whether the view direction was flipped.</param>
        private Rect GetBoardSectionContour(RetrieveDataContext context, double cuttingLineOffset, BoardSectionPositioningMode positioningMode, bool flipViewDirection)
        {
            Vector rayDirection;
            
            switch (positioningMode)
            {
                case BoardSectionPositioningMode.Horizontal:
                    rayDirection = new Vector(1, 0);
                    break;
                case BoardSectionPositioningMode.Vertical:
                    rayDirection = new Vector(0, 1);
                    break;
                default:
                    throw new Exception();
            }
            
            if (flipViewDirection)
                rayDirection = -rayDirection;

            var boardOutlines = GetBoardOutline(context.Board);
            var outlinePoints = geometryService.GetContourPolylineApproximationForIntersectionTest(boardOutlines.First().Segments).ToList();
            var cuttingLineRay = GetCuttingLineRay(cuttingLineOffset, positioningMode);

            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;

            // Which side counts depends on both inputs: Horizontal unflipped keeps points where
            // the side test is true, Horizontal flipped keeps false, Vertical unflipped keeps
            // false, Vertical flipped keeps true.
            var needToBeOnLeft = !flipViewDirection;
            if (positioningMode == BoardSectionPositioningMode.Vertical)
                needToBeOnLeft = !needToBeOnLeft;

            // The outline is not closed here because only vertices are tested, not segments.
            for (int i = 0; i < outlinePoints.Count; i++)
            {
                var point = outlinePoints[i];
                
                // The second point, a million units along the ray direction, defines the cutting
                // line for the side test. Only outline vertices on the chosen side extend the
                // bounds; the points where the outline crosses the line are not added.
                if(MathService.IsPointOnLeftSideOfLine(cuttingLineRay.Origin, cuttingLineRay.Origin + cuttingLineRay.Direction * 1000000, point) == needToBeOnLeft)
                {
                    minX = Math.Min(minX, point.X);
                    minY = Math.Min(minY, point.Y);
                    maxX = Math.Max(maxX, point.X);
                    maxY = Math.Max(maxY, point.Y);
                }                
            }

            var boardOutline = GetBoardOutlineBounds(context.Board);
            var boardThickness = GetBoardThickness(context);

            Rect result;
            // The extents map to the rectangle the same way as in GetBoardSectionCutContour: Y
            // extents for Horizontal, X extents for Vertical, with a height from 0 down to minus
            // the board thickness.
            if (positioningMode == BoardSectionPositioningMode.Horizontal)
            {
                result = new Rect(new Point(minY, 0), new Point(maxY, -boardThickness));                
            }
            else if (positioningMode == BoardSectionPositioningMode.Vertical)
            {
                result = new Rect(new Point(minX, 0), new Point(maxX, -boardThickness));
            }
            else
            {
                throw new Exception();
            }

            return result;
        }

        /// <summary>
        /// Builds a counter hole geometry for a counter hole pad whose hole has no geometry yet.
        /// </summary>
        /// <param name="pad">Pad to check.</param>
        /// <param name="hole">Hole information of the pad.</param>
        private void CheckCounterholeGeometry(IPCB_Pad3 pad, DrawingBoardHole hole)
        {
            // get alternative hole geometry
            if (pad.IsCounterHole() && !hole.Geometry.Any())
            {
                // This fallback runs only for counter hole pads whose hole geometry came back
                // empty and that have at least one diameter entry.
                IPCB_CounterHoleDiameterOnDepthList counterHoles = pad.GetCounterHoleDiameters();
                int counterHoleCount = counterHoles.GetCount();
                if (counterHoleCount > 0)
                {
                    var counterHoleGeometry = new BoardGeometryCounterHole();

                    // The primitive carries only the counter hole, with empty arc, uni and polygon
                    // arrays.
                    BoardPrimitiveGeometryItem primitive = new BoardPrimitiveGeometryItem()
                    {
                        Arcs = Array.Empty<BoardGeometryArc>(),
                        Unis = Array.Empty<BoardGeometryUni>(),
                        Polygons = Array.Empty<BoardGeometryPolygon>(),
                        CounterHoles = new[] { counterHoleGeometry }
                    };

                    // The top radius is half the first entry's diameter, converted to points.
                    counterHoleGeometry.RadiusTop = this.measurementUnitsService.CoordsToPoints(counterHoles.Get(0).Diameter) / 2.0;

                    // Despite the names, both variables hold radii: minDiameter tracks the
                    // smallest radius over all entries, and tempDiameter ends as the last entry's
                    // radius.
                    double minDiameter = counterHoleGeometry.RadiusTop;
                    double tempDiameter = minDiameter;

                    for (int counterHoleIndex = 1; counterHoleIndex < counterHoleCount; counterHoleIndex++)
                    {
                        tempDiameter = this.measurementUnitsService.CoordsToPoints(counterHoles.Get(counterHoleIndex).Diameter) / 2.0;
                        if (tempDiameter < minDiameter)
                        {
                            minDiameter = tempDiameter;
                        }
                    }

                    // Example: diameters 2.0, 1.0 and 1.5 give radii 1.0, 0.5 and 0.75, so top
                    // 1.0, inner 0.5 and bottom 0.75; with a single entry all three radii are
                    // equal.
                    counterHoleGeometry.RadiusInner = minDiameter;
                    counterHoleGeometry.RadiusBottom = tempDiameter;

                    // The center is the pad location converted to points.
                    counterHoleGeometry.Center = this.measurementUnitsService.CoordsToPoints(
                        new CoordPoint()
                        {
                            X = pad.GetState_XLocation(),
                            Y = pad.GetState_YLocation()
                        });

                    // The single-primitive array replaces the empty geometry on the passed hole
                    // object.
                    hole.Geometry = new[] { primitive };
                }
            }
        }
        
        private DrawingBoardHole[] GetBoardHoles(IPCB_Board board, IPCB_GeometryMaker geometryMaker)
        {
            // Each hole primitive from the board becomes at most one DrawingBoardHole; the results
            // are collected and then shrunk to the count actually added.
            var holesPrimitives = GetBoardHolesPrimitivesArray(board);
            var holesArrayContext = holesPrimitives.NewArray<DrawingBoardHole>();
            for (var index = 0; index < holesPrimitives.Length; index++)
            {
                var holePrimitive = holesPrimitives[index];
                var objectId = holePrimitive.GetState_ObjectID();

                // Vias hidden inside the board are skipped and produce no hole entry.
                if (objectId == TObjectId.eViaObject && IsViaHiddenInsideBoard(holePrimitive))
                {
                    continue;
                }

                var holeGeometry = geometryMaker.BuildGeometry(holePrimitive);
                // Only the extended hole fill geometry on noLayer is taken, without cutouts,
                // through GetLayerGeometryItems.
                BoardPrimitiveGeometryItem[] holeFillGeometry = GetLayerGeometryItems(holeGeometry, this.noLayer, TGeometryLayerType.eLayerGeometryExtendedHoleFill, cutouts: false);
                DrawingBoardHole holeInfo;
                IPCB_Primitive parent;
                // Only pads and vias are handled; any other object id throws.
                switch (objectId)
                {
                    case TObjectId.ePadObject:
                        holeInfo = GetPadHole(board, (IPCB_Pad)holePrimitive, holeFillGeometry, out parent);
                        // Pad holes also get the counter hole fallback when their hole fill
                        // geometry is empty.
                        CheckCounterholeGeometry((IPCB_Pad3)holePrimitive, holeInfo);
                        break;
                    case TObjectId.eViaObject:
                        holeInfo = GetViaHole(board, (IPCB_Via)holePrimitive, holeFillGeometry, out parent);
                        break;
                    default:
                        throw new Exception();
                }
                holesArrayContext.Add(holeInfo); 
            }

            return holesArrayContext.ShrinkToArray();
        }

        /// <summary>
        /// Gets the board information for a via.
        /// </summary>
        private DrawingBoardHole GetViaHole(IPCB_Board board, IPCB_Via via, IEnumerable<BoardPrimitiveGeometryItem> holeGeometry, out IPCB_Primitive parent)
        {
            // The via center is converted from board coordinates into points.
            var position = measurementUnitsService.CoordsToPoints(new CoordPoint { X = via.GetState_XLocation(), Y = via.GetState_YLocation() });
            var designator = string.Empty;
            // The low layer is reported as the top and the high layer as the bottom; both layer
            // values are cast to LayerType in the returned record.
            TV6_Layer topLayer = via.GetState_LowLayer().DEBUGV6LAYER;
            TV6_Layer bottomLayer = via.GetState_HighLayer().DEBUGV6LAYER;
            string topLayerName = BoardRetrievalHelper.GetLayerName(board, via.GetState_LowLayer());
            string bottomLayerName = BoardRetrievalHelper.GetLayerName(board, via.GetState_HighLayer());
            // Both tolerances stay 0 unless the board reports the stored value as non-empty.
            double plusTolerance = default;
            double minusTolerance = default;

            int holePositiveTolerance = via.GetState_HolePositiveTolerance();
            if (false == board.IsEmptyHoleToleranceValue(holePositiveTolerance))
            {
                plusTolerance = measurementUnitsService.CoordsToPoints(holePositiveTolerance);
            }

            int holeNegativeTolerance = via.GetState_HoleNegativeTolerance();
            if (false == board.IsEmptyHoleToleranceValue(holeNegativeTolerance))
            {
                minusTolerance = measurementUnitsService.CoordsToPoints(holeNegativeTolerance);
            }

            // Template stays null when no board template is linked to the via.
            string template = null;
            IPCB_PadViaTemplate boardTemplate = PCB.IPCB_BoardHelper.FindLinkedBoardTemplate(via.GetState_Board(), via);
            if (boardTemplate != null)
            {
                template = boardTemplate.GetState_TemplateName();
            }

            var description = via.GetState_DescriptorString();

            // The backdrill source primitive is returned through the out parameter for callers
            // that link holes to parents.
            parent = BoardRetrievalHelper.GetSourceBackdrillPrimitive(via);

            // Vias always get a fixed shape: a round, plated hole with no pad shapes, rotation 0,
            // length 0 and an empty designator.
            return new DrawingBoardHole
            {
                Geometry = holeGeometry,
                HoleType = DrawingBoardHoleType.Via,
                Designator = designator,
                Rotation = 0,
                CenterPoint = position,
                PlusTolerance = plusTolerance,
                MinusTolerance = minusTolerance,
                HoleSize = measurementUnitsService.CoordsToPoints(via.GetState_HoleSize()),
                StateHoleType = TExtendedHoleType.eRoundHole,
                Lenght = 0,
                Plated = true,
                TopShape = TShape.eNoShape,
                BottomShape = TShape.eNoShape,
                TopLayer = (LayerType)topLayer,
                BottomLayer = (LayerType)bottomLayer,
                TopLayerName = topLayerName,
                BottomLayerName = bottomLayerName,
                Template = template,
                Description = description
            };
        }

        /// <summary>
        /// Gets the board information for a pad.
        /// </summary>
        private DrawingBoardHole GetPadHole(IPCB_Board board, IPCB_Pad pad, BoardPrimitiveGeometryItem[] holeGeometry, out IPCB_Primitive parent)
        {
            double rotation = 0;
            double width = 0;
            var type = DrawingBoardHoleType.Pad;
            // The pad center is converted into points, and the pad name serves as the designator.
            var position = measurementUnitsService.CoordsToPoints(new CoordPoint { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() });
            var designator = pad.GetState_Name();
            var holeSize = measurementUnitsService.CoordsToPoints(pad.GetState_HoleSize());
            var holeType = pad.GetState_HoleType();
            var plated = pad.GetState_Plated();
            //hole rotation and width are only present if hole type is not TExtendedHoleType.eRoundHole
            if (holeType != TExtendedHoleType.eRoundHole)
            {
                rotation = pad.GetState_HoleRotation();
                width = measurementUnitsService.CoordsToPoints(pad.GetState_HoleWidth());
            }
            var topShape = pad.GetState_TopShape();
            var bottomShape = pad.GetState_BotShape();
            var topLayer = pad.GetState_Layer();
            var bottomLayer = topLayer;
            // A multilayer pad is reported as spanning the top and bottom layers; any other pad
            // uses its own layer for both ends.
            if (topLayer == TV6_Layer.eV6_MultiLayer)
            {
                topLayer = TV6_Layer.eV6_TopLayer;
                bottomLayer = TV6_Layer.eV6_BottomLayer;
            }
            double plusTolerance = default;
            double minusTolerance = default;

            // As for vias, each tolerance is converted only when the board does not report the
            // stored value as empty, and otherwise stays 0.
            int holePositiveTolerance = pad.GetState_HolePositiveTolerance();
            if (false == board.IsEmptyHoleToleranceValue(holePositiveTolerance))
            {
                plusTolerance = measurementUnitsService.CoordsToPoints(holePositiveTolerance);
            }

            int holeNegativeTolerance = pad.GetState_HoleNegativeTolerance();
            if (false == board.IsEmptyHoleToleranceValue(holeNegativeTolerance))
            {
                minusTolerance = measurementUnitsService.CoordsToPoints(holeNegativeTolerance);
            }

            // Template stays null when no board template is linked to the pad.
            string template = null;
            IPCB_PadViaTemplate boardTemplate = PCB.IPCB_BoardHelper.FindLinkedBoardTemplate(pad.GetState_Board(), pad);
            if (boardTemplate != null)
            {
                template = boardTemplate.GetState_TemplateName();
            }

            var description = pad.GetState_DescriptorString();

            parent = BoardRetrievalHelper.GetSourceBackdrillPrimitive(pad);

            // Lenght carries the hole width, which stays 0 for round holes; the layer names are
            // looked up from the mapped top and bottom layers.
            return new DrawingBoardHole
            {
                Geometry = holeGeometry,
                HoleType = type,
                Designator = designator,
                Rotation = rotation,
                CenterPoint = position,
                PlusTolerance = plusTolerance,
                MinusTolerance = minusTolerance,
                HoleSize = holeSize,
                StateHoleType = holeType,
                Lenght = width,
                Plated = plated,
                TopShape = topShape,
                BottomShape = bottomShape,
                TopLayer = (LayerType)topLayer,
                BottomLayer = (LayerType)bottomLayer,
                TopLayerName = BoardRetrievalHelper.GetLayerName(board, topLayer),
                BottomLayerName = BoardRetrievalHelper.GetLayerName(board, bottomLayer),
                Template = template,
                Description = description
            };
        }

        /// <summary>
        /// Provides the LayerStackBoardVia objects for all pads and vias on the board.
        /// </summary>
        /// <param name="board">Board to get the data for.</param>
        /// <param name="geometryMaker">geometry maker for the board.</param>
        private IEnumerable<LayerStackBoardHole> GetAllLayerStackPadsAndVias(IPCB_Board board, IPCB_GeometryMaker geometryMaker)
        {
            List<LayerStackBoardHole> layerStackBoardHoles = new List<LayerStackBoardHole>();

            // A board that is not an IPCB_BoardEx yields an empty list, since the via manager and
            // drill symbol lookup need that interface.
            var boardEx = board as IPCB_BoardEx;
            if (boardEx == null)
            {
                return layerStackBoardHoles;
            }

            // Maps each created hole's primitive to its record and its backdrill source, so the
            // second pass can link backdrills to parents.
            Dictionary<IPCB_Primitive, Tuple<LayerStackBoardHole, IPCB_Primitive>> createdHoles = new Dictionary<IPCB_Primitive, Tuple<LayerStackBoardHole, IPCB_Primitive>>();
            var viaManager = boardEx.GetState_ViaManager();

            var drillRelevantHolePrimitives = this.GetBoardHolePrimitives(board);

            foreach (var hole in drillRelevantHolePrimitives)
            {
                // Only primitives with a drill symbol index of 0 or more produce a record.
                if (boardEx.Drillmanager_GetDrillSymbolIndex(hole) >= 0)
                {
                    var objectId = hole.GetState_ObjectID();
                    var holeGeometry = geometryMaker.BuildGeometry(hole);
                    int primitivesCount = holeGeometry.Count();
                    // The hole fill geometry is gathered and compacted here the same way
                    // GetLayerGeometryItems does it, without cutouts.
                    BoardPrimitiveGeometryItem[] primitivesArray = new BoardPrimitiveGeometryItem[primitivesCount];
                    int geometryItem = 0;
                    for (int index = 0; index < primitivesCount; index++)
                    {
                        var geometryItemData = holeGeometry.Item(index).GetLayerData(this.noLayer, TGeometryLayerType.eLayerGeometryExtendedHoleFill);
                        if (null != geometryItemData)
                        {
                            var primitive = ExtractLayerGeometryPrimitive(geometryItemData, false);
                            if (null != primitive)
                            {
                                primitivesArray[geometryItem] = primitive;
                                geometryItem++;
                            }
                        }
                    }

                    BoardPrimitiveGeometryItem[] finalGeometryArray = new BoardPrimitiveGeometryItem[geometryItem];
                    Array.Copy(primitivesArray, finalGeometryArray, finalGeometryArray.Length);

                    LayerStackBoardHole result;
                    IPCB_Primitive parent;
                    // Only pads and vias are handled; any other object id throws.
                    switch (objectId)
                    {
                        case TObjectId.ePadObject:
                            result = GetLayerStackPadHole(board, (IPCB_Pad)hole, finalGeometryArray, out parent);
                            break;
                        case TObjectId.eViaObject:
                            result = GetLayerStackViaHole(viaManager, board, (IPCB_Via)hole, finalGeometryArray, out parent);
                            break;
                        default:
                            throw new Exception();
                    }

                    layerStackBoardHoles.Add(result);
                    // Dictionary.Add throws on a duplicate key, so each primitive must appear only
                    // once in the enumeration.
                    createdHoles.Add(hole, new Tuple<LayerStackBoardHole, IPCB_Primitive>(result, parent));
                }
            }

            // Linking runs only after every record exists, so a parent that comes later in the
            // enumeration than its backdrill is still found.
            foreach (var holeMapping in createdHoles)
            {
                var layerHole = holeMapping.Value.Item1;
                if (layerHole.IsBackdrill)
                {
                    Tuple<LayerStackBoardHole, IPCB_Primitive> parentHoleTuple;
                    // If the backdrill's source primitive produced no record, for example because
                    // it has no drill symbol, the hole is no longer marked as a backdrill instead
                    // of being linked.
                    if (!createdHoles.TryGetValue(holeMapping.Value.Item2, out parentHoleTuple))
                    {
                        layerHole.IsBackdrill = false;
                    }
                    else
                    {
                        layerHole.Parent = parentHoleTuple.Item1;
                    }
                }
            }

            return layerStackBoardHoles;
        }      
    }
}
