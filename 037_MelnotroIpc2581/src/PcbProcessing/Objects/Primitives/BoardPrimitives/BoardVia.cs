/*
 * Builds a via model from an editor via. Parse reads the location, hole size, net, mode and start
 * and stop layers, and resolves those layers against the board's layer list. It then walks every
 * board layer and attaches at most one shape per layer: a circle for signal and solder mask
 * layers, and a circle or thermal for internal plane layers, only where the via has a positive
 * size. Pads, Thermals and SolderMasks later filter that multilayer placement by layer type. Parse
 * also registers the via on each drill guide whose layer pair matches the via's start and stop
 * layers.
 */
using PCB;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    /// <summary>
    /// Via object.
    /// </summary>
    public class BoardVia : MultilayerBoardPrimitive<IMultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IPadShape>>>
    {        
        #region public BoardVia

        private readonly InternalMeasure holeDiameter;

        private readonly BoardPoint location;

        private readonly PCB.TPadMode viaMode;

        /// <summary>
        /// Gets the hole diameter.
        /// </summary>
        public InternalMeasure HoleDiameter 
        { 
            get { return holeDiameter; }
        }

        /// <summary>
        /// Gets the positive tolerance of hole (inferred from the
        /// vias in file).
        /// </summary>
        public InternalMeasure PositiveTolerance { get; private set; }

        /// <summary>
        /// Gets the negative tolerance of hole (inferred from the
        /// vias in file).
        /// </summary>
        public InternalMeasure NegativeTolerance { get; private set; }

        /// <summary>
        /// Returns the via display mode.
        /// </summary>
        public PCB.TPadMode ViaMode
        {
            get { return this.viaMode; }
        }


        /// <summary>
        /// Gets the list of BoardVia pads of the BoardVia. 
        /// </summary>
        public IEnumerable<BoardViaPad> Pads
        {
            get 
            { 
                // Only entries whose concrete type is a SinglelayerPlacement on a BoardSignalLayer
                // pass, which are the ones CreatePlacement builds. A new BoardViaPad sharing the
                // via's Net is created on each enumeration, so enumerating twice yields distinct
                // wrapper objects.
                return this.Placement.LayerPlacementsList
                           .OfType<SinglelayerPlacement<BoardSignalLayer, IPadShape>>()
                           .Select(e => new BoardViaPad(Net, e));
            }
        }

        /// <summary>
        /// Gets the list of BoardVia thermals appropriate for the BoardVia. 
        /// </summary>
        public IEnumerable<BoardViaThermal> Thermals
        {
            get
            {
                // Same filtering as Pads, but keyed on internal plane layers, so only entries
                // built by CreatePlacement2 appear here.
                return this.Placement.LayerPlacementsList
                           .OfType<SinglelayerPlacement<BoardInternalPlaneLayer, IPadShape>>()
                           .Select(e => new BoardViaThermal(Net, e));
            }
        }

        /// <summary>
        /// Gets the list of BoardVia solder masks of the BoardVia. 
        /// </summary>
        public IEnumerable<BoardViaSolderMask> SolderMasks
        {
            get
            {
                // Solder mask entries are wrapped without the via's net, unlike pads and thermals.
                return this.Placement.LayerPlacementsList
                           .OfType<SinglelayerPlacement<BoardSolderMaskLayer, IPadShape>>()
                           .Select(e => new BoardViaSolderMask(e));
            }
        }

        public BoardPoint Location 
        {
            get { return this.location; }
        }

        public BoardVia(Net parentNet, IBoardLayer startLayer, IBoardLayer stopLayer,
            InternalMeasure holeSize, BoardPoint location, PCB.TPadMode viaMode) :
            base(parentNet)
        {
            this.holeDiameter = holeSize;
            this.location = location;
            this.viaMode = viaMode;
            // The placement starts with only the layer span. Per-layer shapes are added afterwards
            // by Parse through AddLayerShape, so a via built directly through this constructor has
            // no pads, thermals or solder masks.
            this.Placement = new MultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IPadShape>>(
                startLayer, stopLayer);
        }

        #endregion


        #region public static BoardVia Parse(..)

        /// <summary>
        /// Via description parse.
        /// </summary>
        /// <param name="ipcbVia">Via in Melnotro PCB editor.</param>
        public static BoardVia Parse(PCB.IPCB_Via ipcbVia, Board board)
        {
            // location
            var location = new BoardPoint(new InternalMeasure(ipcbVia.GetState_XLocation()),
                                          new InternalMeasure(ipcbVia.GetState_YLocation()));

            // size
            var holeDiameter = new InternalMeasure(ipcbVia.GetState_HoleSize());

            // net
            var net = Net.Parse(ipcbVia);

            // fanout mode
            var viaMode = ipcbVia.GetState_Mode();
            
            // layer pair
            var startLayer = ipcbVia.GetState_StartLayer().V6_LayerID();
            // Both IDs are TV6 layer values, compared below against each board layer's Tv6Type.
            var stopLayer = ipcbVia.GetState_StopLayer().V6_LayerID();

            // board layer objects are links to layers defined in BoardLayerStackup
            // class. Variables startLayer and stopLayer may reference the same
            // layer pair object if via spans through two layers only.
            IBoardLayer boardStartLayer = null;
            // If no board layer matches an ID, the reference stays null and is passed to the
            // constructor as null.
            IBoardLayer boardStopLayer = null;

            // Look for the board layers proper to the via layer pair.
            foreach (var layer in board.Layers)
            {
                // Both checks run on the same layer, so one layer can fill both references when
                // the start and stop IDs are equal. The loop exits as soon as both are found.
                if (layer.Tv6Type == startLayer) boardStartLayer = layer;
                if (layer.Tv6Type == stopLayer)  boardStopLayer = layer;
                if ((boardStartLayer != null) && (boardStopLayer != null)) break;
            }

            // via objects
            var via = new BoardVia(net, boardStartLayer, boardStopLayer,
                                   holeDiameter, location, viaMode);

            // The tolerance getter is called twice: once for the emptiness check against the raw
            // board and once for the stored value. When the value is empty, the property keeps its
            // default.
            if (!SDK_3_0_Ext.IsEmptyHoleToleranceValue(
                                board.RawBoard,
                                SDK_3_0_Ext.GetState_HolePositiveTolerance(ipcbVia)))
            {
                via.PositiveTolerance = new InternalMeasure(
                    SDK_3_0_Ext.GetState_HolePositiveTolerance(ipcbVia));
            }

            if (!SDK_3_0_Ext.IsEmptyHoleToleranceValue(
                                board.RawBoard,
                                SDK_3_0_Ext.GetState_HoleNegativeTolerance(ipcbVia)))
            {
                via.NegativeTolerance = new InternalMeasure(
                    SDK_3_0_Ext.GetState_HoleNegativeTolerance(ipcbVia));
            }

            // The cast to the concrete class is needed because AddLayerShape is called on it. The
            // constructor always assigns this type, so the cast holds for vias made here.
            var placement = (MultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IPadShape>>)via.Placement;

            foreach (var layer in board.Layers)
            {
                BoardSignalLayer signalLayer;
                // Reset for each layer so that a shape from the previous iteration is never added
                // again.
                ISinglelayerPlacement<IBoardLayer, IPadShape> viaLayer = null;

                if ((signalLayer = layer as BoardSignalLayer) != null)
                {
                    viaLayer = CreatePlacement(
                        signalLayer,
                        ipcbVia,
                        location);
                }
                // The type checks cascade: a later builder runs only if the earlier one produced
                // nothing. A layer that is not a signal layer, or a signal layer where the via has
                // no copper, falls through to the next check.
                if (viaLayer == null)
                {
                    BoardInternalPlaneLayer internalPlaneLayer;
                    if ((internalPlaneLayer = layer as BoardInternalPlaneLayer)
                        != null)
                    {
                        viaLayer = CreatePlacement2(
                            internalPlaneLayer,
                            ipcbVia,
                            location);
                        
                    }
                }
                if (viaLayer == null)
                {
                    BoardSolderMaskLayer soldermaskLayer;
                    if ((soldermaskLayer = layer as BoardSolderMaskLayer)
                        != null)
                    {
                        viaLayer = CreatePlacement3(
                            soldermaskLayer,
                            ipcbVia,
                            location);
                    }
                }

                // Null means the layer is none of the three handled types, or the via has no
                // positive size on it, or, for a plane, the connection style produced no shape.
                if (viaLayer != null)
                {
                    placement.AddLayerShape(viaLayer);
                }

                // Drill guide matching runs for every layer, independently of the shape building
                // above. The via is added only when both its start and stop IDs equal the guide's
                // layer pair IDs.
                if (layer.Tv6Type == PCB.TV6_Layer.eV6_DrillGuide)
                {
                    // The cast assumes every layer reporting the drill guide type is a
                    // BoardDrillGuideLayer. Any other type would throw InvalidCastException here.
                    var drillGuide = (BoardDrillGuideLayer)layer;
                    var layerPair = drillGuide.LayerPair;
                    if ((startLayer == layerPair.GetState_StartLayer().
                                        V6_LayerID()) &&
                        (stopLayer == layerPair.GetState_StopLayer().
                                       V6_LayerID()))
                    {
                        drillGuide.Vias.Add(via);
                    }
                }
            }

            // This reassigns the same object the local variable was cast from, which now holds all
            // the added layer shapes.
            via.Placement = placement;

            return via;
        }

        /// <summary>
        /// Creates via placement on IElectricalLayer if exists layer,
        /// returns null otherwise.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="ipcbVia"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public static ISinglelayerPlacement<IElectricalLayer, IPadShape> 
            CreatePlacement(BoardSignalLayer layer, PCB.IPCB_Via ipcbVia, 
                BoardPoint location)
        {
            // A null layer or a non-positive size returns null, which tells Parse to try the next
            // layer type. The editor size is a diameter; integer division halves it into the
            // radius, so 25 becomes 12.
            if (layer == null) return null;
            // copperdiameter:
            int copperDiameter = ipcbVia.GetState_SizeOnLayer(layer.V7Layer);
            if (copperDiameter <= 0) return null;

            var viaLocation = new BoardPoint(location.X, location.Y);
            return new SinglelayerPlacement<BoardSignalLayer, IPadShape>(layer,
              new Circle(viaLocation, location,
                new InternalMeasure(copperDiameter / 2), new InternalMeasure(0)));
        }

        /// <summary>
        /// Creates via placement on BoardInternalPlaneLayer if exists layer,
        /// returns null otherwise.
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="ipcbVia"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public static ISinglelayerPlacement<IElectricalLayer, IPadShape>
            CreatePlacement2(BoardInternalPlaneLayer layer, PCB.IPCB_Via ipcbVia,
                BoardPoint location)
        {
            if (layer == null) return null;
            // The shape depends on two things: the per-layer connection flag and the cached plane
            // connection style.
            var isConnectedToPlane = ipcbVia.GetState_IsConnectedToPlane(
                                                    layer.Tv6Type);
            var cache = ipcbVia.GetState_Cache();
            var planeConnectionStyle = cache.PlaneConnectionStyle;

            var diameter = new InternalMeasure(
              ipcbVia.GetState_SizeOnLayer(layer.V7Layer));
            if (diameter.MelnotroInternalValue <= 0) return null;
            // The inner size is the pad diameter minus the relief air gap on both sides. For
            // example, a diameter of 100 with an air gap of 10 gives 80.
            var holeSize = diameter - new InternalMeasure(
                                          2 * cache.ReliefAirGap);           
            
            // build pad shape:
            IPadShape shape = null;
            // A via that is not connected to this plane, or that has the no-connect style, gets a
            // plain circle of half the diameter.
            if (!isConnectedToPlane ||
                           (planeConnectionStyle ==
                             PCB.TPlaneConnectionStyle.ePlaneNoConnect))
            {
                // Not connected to plane
                var size = diameter / 2.0;
                shape = new Circle(location, location, size,
                  new InternalMeasure(0));
            }
            else if (planeConnectionStyle ==
                                   PCB.TPlaneConnectionStyle.ePlaneReliefConnect)
            {
                // With relief connect
                var thermalShape = new Thermal(
                    ThermalShape.Round, diameter, holeSize,
                    cache.ReliefEntries, new InternalMeasure(
                    cache.ReliefConductorWidth), -45);

                shape = thermalShape;
            }
            // For a connected via whose style is neither no-connect nor relief connect, shape
            // stays null. The method then returns null and no entry is added for that plane layer.
            SinglelayerPlacement<BoardInternalPlaneLayer, IPadShape> result = null;
            if (shape != null)
            {
                result = new SinglelayerPlacement<BoardInternalPlaneLayer, IPadShape>(
                    layer, shape);
            }

            return result;
        }

        private static ISinglelayerPlacement<IBoardLayer, IPadShape>
              CreatePlacement3(BoardSolderMaskLayer layer, PCB.IPCB_Via ipcbVia, 
                BoardPoint location)
        {
            // Builds a solder mask circle from the via's size on the mask layer, halved with
            // integer division as in CreatePlacement. A null layer or a non-positive size yields
            // null.
            if (layer == null) return null;
            // soldersize:
            int copperDiameter = ipcbVia.GetState_SizeOnLayer(layer.V7Layer);
            if (copperDiameter <= 0) return null;

            // center and radius:
            var radius = new InternalMeasure(copperDiameter / 2);
            var viaLocation = new BoardPoint(location.X, location.Y);
            var expansion = ipcbVia.GetState_SolderMaskExpansion();
            var cache = ipcbVia.GetState_Cache();
            var expander = cache.SolderMaskExpansion;

            // cover via object with solder mask
            return new SinglelayerPlacement<BoardSolderMaskLayer, IPadShape>(
                layer, new Circle(viaLocation, location, radius,
                    new InternalMeasure(0)));
        }
        #endregion

        #region public class BoardViaPad : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardSignalLayer, IPadShape>>
        
        /// <summary>
        /// Via half-pad class.
        /// </summary>
        public class BoardViaPad : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardSignalLayer, IPadShape>>
        {
            /// <summary>
            /// Wraps one signal-layer entry of the via placement, carrying the via's net.
            /// </summary>
            public BoardViaPad(Net parentNet, SinglelayerPlacement<BoardSignalLayer, IPadShape> placement)
                :base (parentNet, placement)
            {
            }
        }

        #endregion

        #region public class BoardViaThermal : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardInternalPlaneLayer, IPadShape>>
        
        /// <summary>
        /// Via thermal class.
        /// </summary>
        public class BoardViaThermal : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardInternalPlaneLayer, IPadShape>>
        {
            /// <summary>
            /// Wraps one internal-plane entry, either a circle or a thermal, carrying the via's
            /// net.
            /// </summary>
            public BoardViaThermal(Net parentNet, SinglelayerPlacement<BoardInternalPlaneLayer, IPadShape> placement)
                :base (parentNet, placement)
            {
            }
        }

        #endregion

        #region public class BoardViaSolderMask : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardSolderMaskLayer, IPadShape>>
        
        /// <summary>
        /// Via solder mask class.
        /// </summary>
        public class BoardViaSolderMask : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardSolderMaskLayer, IPadShape>>
        {
            /// <summary>
            /// Passes a null parent net to the base, so solder mask wrappers carry no net.
            /// </summary>
            public BoardViaSolderMask(SinglelayerPlacement<BoardSolderMaskLayer, IPadShape> placement)
                : base(null, placement)
            {
            }
        }

        #endregion
    }
}
