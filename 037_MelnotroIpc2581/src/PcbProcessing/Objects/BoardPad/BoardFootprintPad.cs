/*
 * Converts a PCB server pad (IPCB_Pad) into a board pad object with its hole data and a shape for
 * each board layer. TryParse creates the pad and passes it to FillPad, which copies the name,
 * location, rotation, mask expansions, hole and tenting/testpoint data. FillPad then walks the
 * board's signal, documentation, legend, plane and mask layers and calls GetPadShapeOnLayer for
 * each one, which uses GetPadOffset and, on internal planes, GetPowerPlaneConnectionShape.
 * Assigning ShapesOnLayers rebuilds the layer list of the current Placement, so Placement must be
 * replaced before ShapesOnLayers is set. BoardPad adds a net, a component, hole tolerances and
 * registration on drill guide layers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using PCB;

using Rectangle = Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Rectangle;
using Circle = Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Circle;
using Slot = Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Slot;


namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad
{

    /// <summary>
    /// A multilayer primitive whose placement holds one layer/shape pair for each entry in
    /// ShapesOnLayers.
    /// </summary>
    public class BoardFootprintPad : MultilayerBoardPrimitive<MultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IShape>>>
    {
        /// <summary>
        /// Null until ShapesOnLayers is assigned, so GetShapeOnLayer throws ArgumentNullException
        /// on a pad that was never filled.
        /// </summary>
        private BoardPadShapeOnLayer[] shapesOnLayers;

        public BoardFootprintPad() : this(null)
        {
        }

        //for BoardPad child class inherit
        protected BoardFootprintPad(Net parentNet)
            : base(parentNet)
        {
            // Starts with a placement that has null top and bottom layers, so the ShapesOnLayers
            // setter has a list to write into. FillPad later replaces it with one bound to the
            // board's top and bottom layers.
            Placement = new MultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IShape>>(null, null);
        }

        public IPCB_Pad PcbPad { get; set; }
        public BoardComponentFootprint Footprint { get; set; }
        public string Name { get; set; }
        public BoardPadShapeOnLayer[] ShapesOnLayers
        {
            get { return shapesOnLayers; }
            // Keeps Placement in step with the array: each entry becomes a SinglelayerPlacement of
            // its layer and geometry. A null value throws in the foreach after the field has
            // already been set.
            set
            {
                shapesOnLayers = value;

                var list = Placement.LayerPlacementsList;
                // Cleared first so that assigning the array again replaces the placements instead
                // of appending to them.
                list.Clear();
                foreach (BoardPadShapeOnLayer shape in shapesOnLayers)
                {
                    list.Add(new SinglelayerPlacement<IBoardLayer, IShape>(shape.Layer, shape.Geometry));
                }
            }
        }
        public BoardPoint Location { get; set; }
        public double Rotation { get; set; }
        public double HoleRotation { get; set; }
        public bool IsSolderMaskExpansionFromHoleEdge { get; set; }
        public bool IsSolderMaskExpansionFromHoleEdgeWithRule { get; set; }
        public bool IsSurfaceMount { get; set; }
        public BoardPoint HoleSize { get; set; }
        public BoardPadHoleType HoleType { get; set; }

        public IBoardPrimitive[] TopSilkscreen { get; set; }
        public IBoardPrimitive[] BottomSilkscreen { get; set; }

        public bool TentingTop { get; set; }
        public bool TentingBottom { get; set; }

        public bool TestpointTop { get; set; }
        public bool TestpointBottom { get; set; }

        public bool IsPlated { get; set; }
        public IShape HoleGeometry { get; set; }

        public InternalMeasure SolderMaskExpansion { get; set; }
        public InternalMeasure PasteMaskExpansion { get; set; }

        /// <summary>
        /// Chooses the geometry a pad gets on an internal plane layer. An unconnected pad or a
        /// no-connect style gives an antipad. A direct connect gives an empty circle. A relief
        /// connect gives a thermal sized from the hole. All shapes are centred on the origin.
        /// </summary>
        public static IShape GetPowerPlaneConnectionShape(IBoardLayer layer, BoardSize padSizeOnLayer,
            BoardPadHoleType holeType, BoardSize holeSize, V7_PadCache cache, bool isConnectedToPlane)
        {
            var style = cache.PlaneConnectionStyle;
            //if there is no style or no connection we create antipad
            BoardPoint loc = new BoardPoint();
            // For the antipad, the shape follows the hole type but is sized from the pad size on
            // this layer, not from the hole size.
            if (!isConnectedToPlane || style == TPlaneConnectionStyle.ePlaneNoConnect)
            {
                BoardPoint size = padSizeOnLayer.ToPoint();
                BoardPoint halfSize = size / new InternalMeasure(2);
                if (holeType == BoardPadHoleType.Square)
                {
                    return new Rectangle(loc - halfSize, loc + halfSize, new InternalMeasure(0));
                }
                if (holeType == BoardPadHoleType.Slot)
                {
                    return new Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Slot(loc, size.ToSize(), new InternalMeasure(0));
                }

                // Round antipad radius is the larger half size. For example, a 50 x 30 pad gives
                // halfSize 25 x 15, so the radius is 25.
                return new Circle(loc - halfSize, loc, new InternalMeasure(Math.Max(halfSize.X.MelnotroInternalValue,
                    halfSize.Y.MelnotroInternalValue)), new InternalMeasure(0));
            }
            // Direct connect yields a zero-radius circle at the origin, so the plane gets no
            // clearance around the pad.
            if (style == TPlaneConnectionStyle.ePlaneDirectConnect)
            {
                //direct connect case
                return new Circle(loc, loc, new InternalMeasure(0), new InternalMeasure(0));
            }
            if (style == TPlaneConnectionStyle.ePlaneReliefConnect)
            {
                // Uses the larger hole dimension plus twice the relief expansion. For example, a
                // 40 x 40 hole with an expansion of 10 gives 40 + 20 = 60.
                InternalMeasure antiPadSize =
                    new InternalMeasure(Math.Max(holeSize.Width.MelnotroInternalValue, holeSize.Height.MelnotroInternalValue)) +
                    new InternalMeasure(cache.PowerPlaneReliefExpansion * 2);
                // Square holes map to ThermalShape value 1; every other hole type maps to 0.
                int type = holeType == BoardPadHoleType.Square ? 1 : 0;
                InternalMeasure width = antiPadSize;
                // The outer size adds twice the air gap to the antipad size, so with the 60 above
                // and an air gap of 8 it becomes 76. The width is the antipad size, and the spokes
                // use the cache's entry count and conductor width at -45 degrees.
                return new Thermal((ThermalShape)type, antiPadSize + new InternalMeasure(2 * cache.ReliefAirGap), width, cache.ReliefEntries,
                    new InternalMeasure(cache.ReliefConductorWidth), -45d);
            }
            // Any other plane connection style is rejected with an exception rather than given a
            // default shape.
            throw new InvalidOperationException("Unxpected power plane connection style: " + style);
        }

        /// <summary>
        /// Returns false with a null pad only when FillPad fails, which happens only for a square
        /// or slot hole whose width and height are both zero.
        /// </summary>
        public static bool TryParse(IPCB_Pad pcbPad, BoardComponentFootprint footprint,
            Primitives.Board board, out BoardFootprintPad pad)
        {
            BoardFootprintPad retPad = new BoardFootprintPad();
            if (FillPad(retPad, pcbPad, footprint, board))
            {
                pad = retPad;
                return true;
            }
            pad = null;
            return false;
        }

        /// <summary>
        /// Throws InvalidOperationException when no entry matches. This can happen because layers
        /// where the pad has zero size, or non-positive mask or paste size, were dropped during
        /// parsing.
        /// </summary>
        public BoardPadShapeOnLayer GetShapeOnLayer(IBoardLayer layer)
        {
            return shapesOnLayers.First(x => x.Layer.Equals(layer));
        }

        /// <summary>
        /// Shared by both TryParse methods. It fills every field from the server pad and returns
        /// false only on an empty non-round hole. HoleType and HoleSize must be set before the
        /// per-layer shapes are built, because plane connection shapes read them.
        /// </summary>
        protected static bool FillPad(BoardFootprintPad pad, IPCB_Pad pcbPad, BoardComponentFootprint footprint,
            Primitives.Board board)
        {
            pad.Footprint = footprint;
            pad.PcbPad = pcbPad;

            pad.Name = pcbPad.GetState_Name();
            // Pads without a name fall back to their index as text.
            if (string.IsNullOrEmpty(pad.Name))
            {
                pad.Name = pcbPad.GetState_Index().ToString();
            }

            pad.IsSolderMaskExpansionFromHoleEdge = pcbPad.GetState_SolderMaskExpansionFromHoleEdge();
            pad.IsSolderMaskExpansionFromHoleEdgeWithRule = pcbPad.SolderMaskExpansionFromHoleEdgeWithRule();
            pad.IsSurfaceMount = pcbPad.IsSurfaceMount();

            pad.Location = new BoardPoint(new InternalMeasure(pcbPad.GetState_XLocation()),
                new InternalMeasure(pcbPad.GetState_YLocation()));
            pad.Rotation = pcbPad.GetState_Rotation();
            pad.IsPlated = pcbPad.GetState_Plated();

            V7_PadCache cache = pcbPad.GetState_Cache();
            // A manual cache state means the pad carries its own expansion value; otherwise the
            // value computed in the cache is used. Paste mask below follows the same rule.
            if (cache.SolderMaskExpansionValid == TCacheState.eCacheManual)
            {
                pad.SolderMaskExpansion = new InternalMeasure(pcbPad.GetState_SolderMaskExpansion());
            }
            else
            {
                pad.SolderMaskExpansion = new InternalMeasure(cache.SolderMaskExpansion);
            }

            if (cache.PasteMaskExpansionValid == TCacheState.eCacheManual)
            {
                pad.PasteMaskExpansion = new InternalMeasure(pcbPad.GetState_PasteMaskExpansion());
            }
            else
            {
                pad.PasteMaskExpansion = new InternalMeasure(cache.PasteMaskExpansion);
            }

            // Hole types other than square, round and slot leave HoleType and HoleSize at their
            // defaults.
            TExtendedHoleType type = pcbPad.GetState_HoleType();
            if (type == TExtendedHoleType.eSquareHole)
            {
                pad.HoleType = BoardPadHoleType.Square;
                // For square and slot holes X is the hole width and Y the hole size; round holes
                // use the hole size for both.
                pad.HoleSize = new BoardPoint(new InternalMeasure(pcbPad.GetState_HoleWidth()),
                    new InternalMeasure(pcbPad.GetState_HoleSize()));
            }
            else if (type == TExtendedHoleType.eRoundHole)
            {
                pad.HoleType = BoardPadHoleType.Round;
                var size = new InternalMeasure(pcbPad.GetState_HoleSize());
                pad.HoleSize = new BoardPoint(size, size);
            }
            else if (type == TExtendedHoleType.eSlotHole)
            {
                pad.HoleType = BoardPadHoleType.Slot;
                pad.HoleSize = new BoardPoint(new InternalMeasure(pcbPad.GetState_HoleWidth()),
                    new InternalMeasure(pcbPad.GetState_HoleSize()));
            }
            // Stored as an absolute angle: the hole's own rotation plus the pad rotation.
            pad.HoleRotation = pcbPad.GetState_HoleRotation() + pcbPad.GetState_Rotation();

            // Square and slot hole outlines come from a temporary top-layer pad that has the
            // hole's location, rotation and size and no hole. The first contour the server makes
            // for it becomes HoleGeometry. Round holes leave HoleGeometry unset.
            if (pad.HoleType == BoardPadHoleType.Square || pad.HoleType == BoardPadHoleType.Slot)
            {
                IPCB_Pad hole = (IPCB_Pad)PCB.IPCB_ServerInterfaceHelper.PCBObjectFactory(PCB.GlobalVars.PCBServer,
                    TObjectId.ePadObject, TDimensionKind.eOriginalDimension, TObjectCreationMode.eCreate_Default);

                hole.SetState_Layer(TV6_Layer.eV6_TopLayer);
                hole.SetState_XLocation(pad.Location.X.MelnotroInternalValue);
                hole.SetState_YLocation(pad.Location.Y.MelnotroInternalValue);
                hole.SetState_Rotation(pad.HoleRotation);
                hole.SetState_TopShape(pad.HoleType == BoardPadHoleType.Square
                    ? TShape.eRectangular
                    : TShape.eRounded);
                int width = pad.HoleSize.X.MelnotroInternalValue;
                int height = pad.HoleSize.Y.MelnotroInternalValue;
                // A single zero dimension is copied from the other, so a 0 x 30 hole is outlined
                // as 30 x 30; only when both are zero does parsing fail.
                if (width == 0)
                    width = height;
                if (height == 0)
                    height = width;
                if (width == 0 && height == 0)
                    return false;
                hole.SetState_TopXSize(width);
                hole.SetState_TopYSize(height);
                // Hole size and width are zeroed so the contour is only the outline of the hole
                // shape, without an opening inside it.
                hole.SetState_HoleSize(0);
                hole.SetState_HoleWidth(0);
                IPCB_ContourMaker contourMaker = PCB.IPCB_ServerInterfaceHelper.PCBContourMaker(PCB.GlobalVars.PCBServer);
                pad.HoleGeometry =
                    PolyShape.ParseFirstContour(PCB.IPCB_ContourMakerHelper.MakeContour_2(contourMaker, hole, 0, TV6_Layer.eV6_TopLayer));
            }

            pad.TentingTop = pcbPad.GetState_IsTenting_Top();
            pad.TentingBottom = pcbPad.GetState_IsTenting_Bottom();
            //some fabricators use assembly testpoint, some - testpoint
            pad.TestpointTop = pcbPad.GetState_IsAssyTestPoint_Top() || pcbPad.GetState_IsTestPoint_Top();
            pad.TestpointBottom = pcbPad.GetState_IsAssyTestPoint_Bottom() || pcbPad.GetState_IsTestPoint_Bottom();

            // Drill drawing is the only documentation layer excluded; drill guide and other layer
            // types get no pad shape here.
            IEnumerable<IBoardLayer> layers =
                board.Layers.Where(x =>
                    x.LayerType == BoardLayerType.Signal ||
                    (x.LayerType == BoardLayerType.Documentation && x.Tv6Type != TV6_Layer.eV6_DrillDrawing) ||
                    x.LayerType == BoardLayerType.Legend ||
                    x.LayerType == BoardLayerType.InternalPlane ||
                    x.LayerType == BoardLayerType.SolderMask ||
                    x.LayerType == BoardLayerType.PasteMask);
            var list = new List<BoardPadShapeOnLayer>();
            foreach (IBoardLayer layer in layers)
            {
                // Pads on the multi-layer do not get a paste mask shape.
                if (layer.LayerType == BoardLayerType.PasteMask && pcbPad.GetState_Layer() == TV6_Layer.eV6_MultiLayer)
                    continue;

                BoardPadShapeOnLayer padShapeOnLayer = GetPadShapeOnLayer(pad, layer);
                if (padShapeOnLayer != null)
                {
                    list.Add(padShapeOnLayer);
                }
            }
            // Replaced before ShapesOnLayers is set, so the setter fills this placement. First
            // throws if the board has no top or bottom layer.
            pad.Placement =
                new MultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IShape>>(
                    board.Layers.First(x => x.Tv6Type == TV6_Layer.eV6_TopLayer),
                    board.Layers.First(x => x.Tv6Type == TV6_Layer.eV6_BottomLayer));
            pad.ShapesOnLayers = list.ToArray();
            return true;
        }

        /// <summary>
        /// Returns null when the pad has no usable size on the layer. Otherwise it returns a shape
        /// in pad-local coordinates centred on the origin, with the per-layer offset kept
        /// separately in PadOffset.
        /// </summary>
        private static BoardPadShapeOnLayer GetPadShapeOnLayer(BoardFootprintPad pad, IBoardLayer layer)
        {
            IPCB_Pad pcbPad = pad.PcbPad;
            var boardPadShapeOnLayer = new BoardPadShapeOnLayer
            {
                Pad = pad,
                Layer = layer
            };
            GetPadOffset(pcbPad, layer, out int x1, out int y1);
            boardPadShapeOnLayer.PadOffset = new BoardPoint(new InternalMeasure(x1),
                new InternalMeasure(y1));
            boardPadShapeOnLayer.PadSize = new BoardPoint(
                new InternalMeasure(pcbPad.GetState_XSizeOnLayer(layer.V7Layer)),
                new InternalMeasure(pcbPad.GetState_YSizeOnLayer(layer.V7Layer)));
            {
                BoardPoint padSizeOnLayer = boardPadShapeOnLayer.PadSize;
                // Zero width and height means the pad is absent on this layer.
                if (padSizeOnLayer.X.MelnotroInternalValue == 0 && padSizeOnLayer.Y.MelnotroInternalValue == 0)
                {
                    return null;
                }
                TV6_Layer layer2 = layer.Tv6Type;
                TShape shape = pcbPad.GetState_ShapeOnLayer(layer.V7Layer);

                // On internal planes only Geometry is set; Shape keeps its default value.
                if (layer.LayerType == BoardLayerType.InternalPlane)
                {
                    boardPadShapeOnLayer.Geometry = GetPowerPlaneConnectionShape(layer, padSizeOnLayer.ToSize(), pad.HoleType,
                        pad.HoleSize.ToSize(), pcbPad.GetState_Cache(),
                        pcbPad.GetState_IsConnectedToPlane(layer.Tv6Type));
                }
                else
                {
                    BoardPoint loc = new BoardPoint();
                    BoardPoint halfSize = padSizeOnLayer / new InternalMeasure(2);
                    // Mask and paste layers need both half sizes positive, so a 20 x 0 mask size
                    // is dropped. On other layers a single zero dimension passes this point.
                    if (layer2 == TV6_Layer.eV6_TopSolder || layer2 == TV6_Layer.eV6_BottomSolder ||
                        layer2 == TV6_Layer.eV6_TopPaste || layer2 == TV6_Layer.eV6_BottomPaste)
                    {
                        //size can be determined in other way for mask
                        if (halfSize.X.MelnotroInternalValue <= 0 || halfSize.Y.MelnotroInternalValue <= 0)
                        {
                            return null;
                        }
                    }
                    switch (shape)
                    {
                        case TShape.eRounded:

                            // Equal sides give a circle of radius halfSize.X. Unequal sides give a
                            // slot of the full size, e.g. 60 x 30.
                            if (padSizeOnLayer.X == padSizeOnLayer.Y)
                            {
                                boardPadShapeOnLayer.Shape = BoardPadShape.Round;
                                boardPadShapeOnLayer.Geometry = new Circle(loc - halfSize, loc, halfSize.X,
                                    new InternalMeasure(0));
                            }
                            else
                            {
                                boardPadShapeOnLayer.Shape = BoardPadShape.Slot;
                                boardPadShapeOnLayer.Geometry = new Slot(loc, padSizeOnLayer.ToSize(),
                                    new InternalMeasure(0));
                            }
                            break;
                        case TShape.eRectangular:
                            boardPadShapeOnLayer.Shape = BoardPadShape.Rectangular;
                            boardPadShapeOnLayer.Geometry =
                                new Rectangle(loc - halfSize, loc + halfSize, new InternalMeasure(0));
                            break;
                        default:
                            boardPadShapeOnLayer.Shape = BoardPadShape.Other;
                            // Other shapes are traced from a copy of the pad moved to the origin
                            // with zero rotation, so the contour is unrotated and local. The
                            // copy's per-layer offsets are left as they are, and PadOffset is then
                            // cleared, so the contour is used with no further offset added.
                            IPCB_Pad replicate = (IPCB_Pad)pcbPad.Replicate();
                            replicate.SetState_Rotation(0);
                            replicate.SetState_XLocation(0);
                            replicate.SetState_YLocation(0);
                            var contourMaker = PCB.IPCB_ServerInterfaceHelper.PCBContourMaker(PCB.GlobalVars.PCBServer);
                            boardPadShapeOnLayer.Geometry =
                                PolyShape.ParseFirstContour(PCB.IPCB_ContourMakerHelper.MakeContour_2(contourMaker, replicate, 0,
                                    layer2));
                            boardPadShapeOnLayer.PadOffset = new BoardPoint();
                            break;
                    }
                }
                return boardPadShapeOnLayer;
            }
        }

        /// <summary>
        /// Internal plane layers with no side get a zero offset; every other layer reads the pad's
        /// X and Y offset for that layer.
        /// </summary>
        private static void GetPadOffset(IPCB_Pad pcbPad, IBoardLayer layer, out int offsetX, out int offsetY)
        {
            offsetX = 0;
            offsetY = 0;
            if (layer.LayerType != BoardLayerType.InternalPlane || layer.LayerSide != BoardLayerSide.None)
            {
                offsetX = pcbPad.GetState_XPadOffsetOnLayer(layer.Tv6Type);
                offsetY = pcbPad.GetState_YPadOffsetOnLayer(layer.Tv6Type);
            }
        }
    }


    /// <summary>
    /// A pad bound to a net and optionally to a component, parsed through the same FillPad as a
    /// footprint pad.
    /// </summary>
    public class BoardPad : BoardFootprintPad
    {

        public BoardPad(Net net) : base(net)
        {
        }

        public BoardComponent.BoardComponent Component { get; set; }
        public InternalMeasure PositiveTolerance { get; private set; }
        public InternalMeasure NegativeTolerance { get; private set; }

        public static bool TryParse(IPCB_Pad pcbPad, BoardComponent.BoardComponent component,
            Primitives.Board board, out BoardPad pad)
        {
            // The net is read from the server pad before filling, because the base constructor
            // takes it.
            var retPad = new BoardPad(Net.Parse(pcbPad)) {Component = component};
            BoardComponentFootprint footprint = null;
            // A pad without a component has no footprint.
            if (component != null)
                footprint = component.Footprint;
            if (FillPad(retPad, pcbPad, footprint, board))
            {
                pad = retPad;
                // Each tolerance is set only when the board does not treat the value as empty;
                // otherwise it stays at its default.
                if (!board.RawBoard.IsEmptyHoleToleranceValue(pcbPad.GetState_HolePositiveTolerance()))
                {
                    pad.PositiveTolerance = new InternalMeasure(pcbPad.GetState_HolePositiveTolerance());
                }
                if (!board.RawBoard.IsEmptyHoleToleranceValue(pcbPad.GetState_HoleNegativeTolerance()))
                {
                    pad.NegativeTolerance = new InternalMeasure(pcbPad.GetState_HoleNegativeTolerance());
                }
                // Only through-hole pads with both hole dimensions positive are added to drill
                // guide layers. They go only to layers whose drill pair runs from the top layer to
                // the bottom layer. The cast assumes every DrillGuide layer is a
                // BoardDrillGuideLayer.
                if (!pad.IsSurfaceMount)
                {
                    if (pad.HoleSize.X.MelnotroInternalValue > 0 && pad.HoleSize.Y.MelnotroInternalValue > 0)
                    {
                        foreach (IBoardLayer layer in board.Layers.Where(x => x.LayerType == BoardLayerType.DrillGuide))
                        {
                            var drillGuideLayer = (BoardDrillGuideLayer)layer;
                            IPCB_DrillLayerPair pair = drillGuideLayer.LayerPair;
                            if (pair.GetState_StartLayer().V6_LayerID() == TV6_Layer.eV6_TopLayer &&
                                pair.GetState_StopLayer().V6_LayerID() == TV6_Layer.eV6_BottomLayer)
                            {
                                drillGuideLayer.Pads.Add(pad);
                            }
                        }
                    }
                }
                return true;
            }
            pad = null;
            return false;
        }
    }
    
    /// <summary>
    /// The result for one layer: the classified shape, the size and offset read from the server
    /// pad, the owning pad and its local geometry.
    /// </summary>
    public class BoardPadShapeOnLayer
    {
        public BoardPadShape Shape { get; set; }
        public BoardPoint PadSize { get; set; }
        public BoardPoint PadOffset { get; set; }
        public IBoardLayer Layer { get; set; }
        public BoardFootprintPad Pad { get; set; }
        public IShape Geometry { get; set; }
    }

}
