/*
 * Reads one PCB board from the host API and, during construction, loads it into lists of layers,
 * parsed drawing primitives, components with shared footprints, and pads. The load order matters.
 * Layers are compiled first, because primitive collection matches each object's layer against
 * Layers and the drill-drawing pass iterates the drill layers created there. Components are loaded
 * before pads, so each pad can find its owning component in a dictionary filled during component
 * loading. Every board iterator is created and destroyed inside try/finally, and one
 * special-string flag is passed by ref across all primitive passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using DXP;
using PCB;
using EDP;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent;
using System.IO;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.Utilities;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;
using Melnotro.Ipc2581.PcbProcessing.Processing.Services;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives
{
    using BoardComponent = Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent.BoardComponent;
    using BoardPad = Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad.BoardPad;
    /// <summary>
    /// represents one board design (one PcbDoc file)
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    public class Board
    {
        #region Properties

        /// <summary>
        /// Parsed again from the raw outline on every read; the result is not cached.
        /// </summary>
        public Region BoardOutlineRegion
        {
            get { return Region.Parse(RawBoard.GetState_BoardOutline()); }
        }

        #endregion

        #region Dependency Properties

        public List<IBoardLayer> Layers { get; private set; }
        public List<BoardComponent> Components { get; private set; }
        public List<BoardPad> Pads { get; private set; }
        public List<BoardComponentFootprint> Footprints { get; private set; }
        /// <summary>
        /// Public and settable; nothing in this class reads or writes it.
        /// </summary>
        public int LastUnassignedComponentDesignatorIndex { get; set; }
        /// <summary>
        /// Created empty in CollectBoardPrimitives and given one entry for each embedded board
        /// object met during the main iteration.
        /// </summary>
        public List<BoardRepeat> BoardRepeaters { get; private set; }

        #endregion


        /// <summary>
        /// One flat list holding the results of all collection passes. Null parser results are
        /// filtered out before adding, and GetBoardPrimitives filters this list by type.
        /// </summary>
        private List<IBoardPrimitive> boardPrimitives;
        /// <summary>
        /// Maps raw components to their wrappers so LoadPads can attach pads. It holds only the
        /// components that were not hidden.
        /// </summary>
        private Dictionary<IPCB_Component, BoardComponent> componentsByPcbComponents;

        #region Constructors

        /// <summary>
        /// RawBoard must be assigned before Initialize, because every loading step reads it. A
        /// Board is fully loaded once the constructor returns.
        /// </summary>
        public Board(IPCB_Board pcbBoardData)
        {
            RawBoard = pcbBoardData;
            Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a lazy OfType view over the internal list. Enumerating it later reflects the
        /// list at that time.
        /// </summary>
        public IEnumerable<T> GetBoardPrimitives<T>() where T : IBoardPrimitive
        {
            return boardPrimitives.OfType<T>();
        }

        public uint GetLayerColor(IBoardLayer layer)
        {
            return RawBoard.GetState_ViewConfigColor2D(layer.V7Layer);
        }

        /// <summary>
        /// Unpacks the color with red in the lowest byte, green in the next and blue in the third,
        /// ignoring the top byte. For example, 0x00336699 gives r=0x99, g=0x66, b=0x33.
        /// </summary>
        public void GetLayerColor(IBoardLayer layer, out byte r, out byte g, out byte b)
        {
            uint color = GetLayerColor(layer);
            b = (byte)((color >> 16) & 0xFF);
            g = (byte)((color >> 8) & 0xFF);
            r = (byte)((color) & 0xFF);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This order must be kept. Primitive collection uses Layers, and pad loading uses the
        /// component dictionary built by LoadComponentsAndFootprints.
        /// </summary>
        private void Initialize()
        {
            CompileBoardLayers();
            CompileAndStructureBoardPrimitives();
            LoadComponentsAndFootprints();
            LoadPads();
        }

        /// <summary>
        /// Captures the current object before calling Next, so the last object is still handled
        /// when Next returns false. Multi-layer, drill drawing and drill guide layer objects are
        /// skipped here; drill layers are instead created per layer pair in CreateDrillLayers.
        /// </summary>
        private void FetchBoardLayersFromIterator(IPCB_LayerObjectIterator iterator)
        {
            if (iterator.First())
            {
                IPCB_LayerObject RawLayerObject;

                // The loop body runs once more after Next returns false and then stops. An
                // iterator whose First fails adds nothing.
                for (bool more = true; more; )
                {
                    RawLayerObject = iterator.LayerObject();
                    more = iterator.Next();

                    var senseLayer = RawLayerObject.V6_LayerID();
                    uint rawLayerId = RawLayerObject.V7_LayerID().ID;

                    if (senseLayer == TV6_Layer.eV6_MultiLayer) continue;
                    if (senseLayer == TV6_Layer.eV6_DrillDrawing) continue;
                    if (senseLayer == TV6_Layer.eV6_DrillGuide) continue;

                    //prevent double assignment
                    if (Layers.Any(x => x.V7Layer.ID == rawLayerId))
                        continue;

                    Layers.Add(BoardLayer.Parse(RawLayerObject));
                }
            }
        }

        private void CompileBoardLayers()
        {
            Layers = new List<IBoardLayer>();
            // The master stack is read first, so its layers come first in Layers. The second
            // iterator then adds only layers whose V7 ID is not already present.
            FetchBoardLayersFromIterator(RawBoard.GetState_MasterStack().Iterator());
            FetchBoardLayersFromIterator(RawBoard.LayerIterator());
            CreateDrillLayers();
        }

        /// <summary>
        /// Adds one drill drawing layer and one drill guide layer for each drill layer pair,
        /// placing all drawing layers before all guide layers. With two pairs the appended order is
        /// drawing 0, drawing 1, guide 0, guide 1; with zero pairs nothing is added.
        /// </summary>
        private void CreateDrillLayers()
        {
            int drillLayerPairCount = RawBoard.GetState_DrillLayerPairsCount();

            List<IBoardLayer> drillDrawingLayers = new List<IBoardLayer>();
            List<IBoardLayer> drillGuideLayers = new List<IBoardLayer>();

            for (int i = 0; i < drillLayerPairCount; i++)
            {
                IPCB_DrillLayerPair pair = RawBoard.GetState_LayerPair(i);
                drillDrawingLayers.Add(new BoardDrillDrawingLayer(i, pair));
                drillGuideLayers.Add(new BoardDrillGuideLayer(i, pair, this));
            }

            Layers.AddRange(drillDrawingLayers);
            Layers.AddRange(drillGuideLayers);
        }

        private void CompileAndStructureBoardPrimitives()
        {
            ProgressReportingService.OnProgressChanged(ProgressPhase.LoadingPrimitives);
            CollectBoardPrimitives();
        }

        private void OptimizeRoutesOnRoutedLayers()
        {
            // Both the Where and the OfType filter on IRoutedLayer, so each routed layer has
            // OptimizeRoutes called once.
            IEnumerable<IBoardLayer> routedLayers = Layers.Where(e => e is IRoutedLayer);
            foreach (IRoutedLayer layer in routedLayers.OfType<IRoutedLayer>())
            {
                layer.OptimizeRoutes();
            }
        }

        /// <summary>
        /// Hidden text adds nothing. While the flag is true, text whose underlying string starts
        /// with "." or contains "'." is checked. If that string equals the displayed text, a
        /// replica is given the converted string and parsed in its place. If it differs, the flag
        /// is cleared through ref, and every later text in the same load skips this check.
        /// </summary>
        private void ProcessTextPrimitive(IPCB_Text text, List<IBoardPrimitive> primitives, IBoardLayer layerOverride, ref bool convertSpecialStrings)
        {
            if (!text.IsHidden())
            {
                if (convertSpecialStrings)
                {
                    string undelyingString = text.GetState_UnderlyingString();
                    if (undelyingString != null)
                        if (undelyingString.StartsWith(".") || undelyingString.Contains("'."))
                        {
                            if (undelyingString == text.GetState_Text())
                            {
                                IPCB_Text original = text;
                                // Only the replica gets the new text, and the parsers below read
                                // the replica instead of the board's own object.
                                text = (IPCB_Text)text.Replicate();
                                text.SetState_Text(original.GetState_ConvertedString());
                                text.GraphicallyInvalidate();
                            }
                            else convertSpecialStrings = false;
                        }
                }

                var textKind = text.GetState_TextKind();

                // Stroke-font text is parsed as routes and any other text kind as polygons. Both
                // receive layerOverride, which is null in the main pass and set only in the drill
                // drawing pass.
                if (textKind == TTextKind.eText_StrokeFont)
                {
                    primitives.AddRange(BoardRoute.Parse(text, this, true, layerOverride));
                }
                else
                {
                    primitives.AddRange(BoardPolygon.Parse(text, this, true, layerOverride));
                }
            }
        }

        /// <summary>
        /// Dispatches on the object ID to the matching parser and appends the non-null results to
        /// boardPrimitives. Components and pads add nothing here because they are loaded by their
        /// own passes. Embedded boards are recorded as BoardRepeat entries rather than primitives.
        /// Only arcs, tracks and text receive layerOverride.
        /// </summary>
        private void ProcessBoardPrimitive(IPCB_Primitive boardObject, IBoardLayer layerOverride,
                                           ref bool convertSpecialStrings)
        {
            List<IBoardPrimitive> primitives = new List<IBoardPrimitive>();
            switch (boardObject.GetState_ObjectID())
            {
                case TObjectId.eArcObject:
                    primitives.AddRange(BoardRoute.Parse((IPCB_Arc)boardObject, this, true, layerOverride));
                    break;
                case TObjectId.eComponentObject:
                    break;
                case TObjectId.eViaObject:
                    primitives.Add(BoardVia.Parse((IPCB_Via)boardObject, this));
                    break;
                case TObjectId.eTrackObject:
                    primitives.AddRange(BoardRoute.Parse((IPCB_Track)boardObject, this, true, layerOverride));
                    break;
                case TObjectId.eTextObject:
                    var text = (IPCB_Text)boardObject;
                    ProcessTextPrimitive(text, primitives, layerOverride, ref convertSpecialStrings);
                    break;
                case TObjectId.eFillObject:
                    primitives.AddRange(BoardFill.Parse((IPCB_Fill)boardObject, this, true));
                    break;
                case TObjectId.ePadObject:
                    break;
                case TObjectId.ePolyObject:
                    primitives.AddRange(BoardPolygon.Parse((IPCB_Polygon)boardObject, this, true));
                    break;
                case TObjectId.eRegionObject:
                    var region = ((IPCB_Region)boardObject);
                    var regionKind = region.GetState_Kind();
                    // Takes only simple regions that are not part of a polygon, and only those of
                    // copper or named-region kind; all other regions add nothing.
                    if (region.IsSimpleRegion() && !region.GetState_InPolygon())
                    {
                        if (regionKind == TRegionKind.eRegionKind_Copper || regionKind == TRegionKind.eRegionKind_NamedRegion)
                        {
                            primitives.AddRange(BoardPolygon.Parse(region, this, true));
                        }
                    }
                    break;
                case TObjectId.eEmbeddedBoardObject:
                    IPCB_EmbeddedBoard embeddedBoard = (IPCB_EmbeddedBoard)boardObject;
                    BoardRepeat boardRepeat = new BoardRepeat(this, embeddedBoard);
                    BoardRepeaters.Add(boardRepeat);
                    break;
                default:
                    break;
            }

            // Entries that a parser returned as null are dropped here.
            boardPrimitives.AddRange(primitives.Where(e => e != null));
        }

        /// <summary>
        /// Resets both boardPrimitives and BoardRepeaters. The special-string flag starts true here
        /// and is passed on to the drill drawing pass.
        /// </summary>
        private void CollectBoardPrimitives()
        {
            boardPrimitives = new List<IBoardPrimitive>();
            BoardRepeaters = new List<BoardRepeat>();

            bool convertSpecialStrings = true;

            var boardIterator = RawBoard.BoardIterator_Create();

            try
            {
                boardIterator.SetState_FilterAll();
                var boardObject = boardIterator.FirstPCBObject();

                while (boardObject != null)
                {
                    // Objects on a layer listed as drill drawing are skipped, because they are
                    // collected per layer pair later. Objects whose layer is absent from Layers
                    // are still processed. For example, a via on the multi layer finds no entry,
                    // since that layer was excluded, and is parsed. If the board has no drill
                    // pairs, drill-drawing objects also find no layer and are parsed in this pass.
                    var layer = Layers.FirstOrDefault(e => e.Tv6Type == boardObject.GetState_Layer());

                    if (layer == null || layer.Tv6Type != TV6_Layer.eV6_DrillDrawing)
                    {
                        ProcessBoardPrimitive(boardObject, null, ref convertSpecialStrings);
                    }

                    boardObject = boardIterator.NextPCBObject();

                }
            }
            finally
            {
                // Runs even if a parser throws, so the iterator is destroyed on every path.
                RawBoard.BoardIterator_Destroy(ref boardIterator);
            }

            CollectDrillDrawingPrimitives(ref convertSpecialStrings);
            CollectCoverlaysRegions();
        }

        /// <summary>
        /// For each drill layer pair, hole symbols are shown for that pair alone. Every object on
        /// the drill drawing layer is then parsed with that pair's layer as the override, so each
        /// pass's symbols are attributed to its pair. Symbols are hidden before showing and again
        /// in finally. The size passed is 50 mils converted to internal units and divided by three.
        /// </summary>
        private void CollectDrillDrawingPrimitives(ref bool convertSpecialStrings)
        {
            IEnumerable<BoardDrillDrawingLayer> drillDrawingLayers = Layers.Where(e => e.Tv6Type == TV6_Layer.eV6_DrillDrawing).Cast<BoardDrillDrawingLayer>();

            foreach (BoardDrillDrawingLayer boardLayer in drillDrawingLayers)
            {
                RawBoard.HideHoleSymbols();
                RawBoard.ShowHoleSymbols(-1, EDP.Utils.MilsToCoord(50.0) / 3, boardLayer.LayerPairIndex);

                try
                {
                    IPCB_BoardIterator iterator = RawBoard.BoardIterator_Create();
                    iterator.SetState_FilterAll();

                    try
                    {
                        IPCB_Primitive boardObject = iterator.FirstPCBObject();

                        while (boardObject != null)
                        {
                            if (boardObject.GetState_Layer() == TV6_Layer.eV6_DrillDrawing)
                            {
                                ProcessBoardPrimitive(boardObject, boardLayer, ref convertSpecialStrings);
                            }
                            boardObject = iterator.NextPCBObject();
                        }
                    }
                    finally
                    {
                        RawBoard.BoardIterator_Destroy(ref iterator);
                    }
                }
                finally
                {
                    RawBoard.HideHoleSymbols();
                }
            }
        }

        /// <summary>
        /// For each coverlay outline layer, iterates only region objects on that layer and turns
        /// copper-kind regions into polylines tagged with that layer. The cast below relies on the
        /// region-only filter.
        /// </summary>
        private void CollectCoverlaysRegions()
        {
            IEnumerable<CoverlayOutlineLayer> coverlayOutlineLayers = Layers.OfType<CoverlayOutlineLayer>();

            foreach (CoverlayOutlineLayer layer in coverlayOutlineLayers)
            {
                IPCB_BoardIterator iter = RawBoard.BoardIterator_Create();
                iter.AddFilter_ObjectSet(new TObjectSet(new[] { TObjectId.eRegionObject }));
                IPCB_LayerSet layerSet = PCB.GlobalVars.PCBServer.LayerSet().Factory(layer.V7Layer);
                iter.AddFilter_IPCB_LayerSet(layerSet);
                try
                {
                    IPCB_Primitive primitive = iter.FirstPCBObject();
                    while (primitive != null)
                    {
                        IPCB_Region targetRegion = (IPCB_Region)primitive;
                        if (targetRegion.GetState_Kind() == TRegionKind.eRegionKind_Copper)
                        {
                            List<BoardPolyline> routes = BoardPolyline.Parse(targetRegion, this, true, layer);
                            boardPrimitives.AddRange(routes);
                        }
                        primitive = iter.NextPCBObject();
                    }
                }
                finally
                {
                    RawBoard.BoardIterator_Destroy(ref iter);
                }
            }
        }

        /// <summary>
        /// Components sharing a pattern name share one footprint, parsed from the first such
        /// component met; three components with pattern P yield one footprint whose Components
        /// holds all three. A component with a null pattern gets its own footprint. That footprint
        /// never enters rawFootprints, so it is absent from Footprints and its Components array is
        /// not set. Hidden components are skipped entirely.
        /// </summary>
        private void LoadComponentsAndFootprints()
        {
            ProgressReportingService.OnProgressChanged(ProgressPhase.LoadingComponents);

            Components = new List<BoardComponent>();
            componentsByPcbComponents = new Dictionary<IPCB_Component, BoardComponent>();

            var rawFootprints = new Dictionary<string, BoardComponentFootprint>();
            var rawFootprintComponents = new Dictionary<BoardComponentFootprint, List<BoardComponent>>();

            IPCB_BoardIterator iterator = RawBoard.BoardIterator_Create();

            try
            {
                var set = new TObjectSet() { TObjectId.eComponentObject };
                iterator.AddFilter_ObjectSet(set);
                iterator.AddFilter_AllLayers();
                iterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(set, set.Count)));

                var boardObject = iterator.FirstPCBObject();

                while (boardObject != null)
                {
                    // The object ID is checked again before the cast, independent of the iterator
                    // filters.
                    if (boardObject.GetState_ObjectID() == TObjectId.eComponentObject)
                    {
                        var component = (IPCB_Component)boardObject;
                        if (!component.IsHidden())
                        {

                            var footprintName = component.GetState_Pattern();
                            BoardComponentFootprint boardFootprint = null;
                            if (footprintName == null || !rawFootprints.TryGetValue(footprintName, out boardFootprint))
                            {
                                boardFootprint = BoardComponentFootprint.Parse(component, this);
                                if (footprintName != null)
                                    rawFootprints.Add(footprintName, boardFootprint);
                                rawFootprintComponents.Add(boardFootprint, new List<BoardComponent>());
                            }

                            var boardComponent = BoardComponent.Parse(component, boardFootprint, this);
                            rawFootprintComponents[boardFootprint].Add(boardComponent);
                            Components.Add(boardComponent);
                            // Dictionary.Add throws if the same raw component is met twice.
                            componentsByPcbComponents.Add(component, boardComponent);
                        }
                    }

                    boardObject = iterator.NextPCBObject();
                }

                // Runs after every component is collected, so renaming sees the full list. It is
                // inside try, so the iterator is still destroyed if it throws.
                CorrectComponentDesignators(Components);
            }
            finally
            {
                RawBoard.BoardIterator_Destroy(ref iterator);
            }

            // Only footprints with a pattern name reach this list. Each one receives the array of
            // components that share it.
            Footprints = rawFootprints.Values.ToList();
            foreach (BoardComponentFootprint boardFootprint in Footprints)
            {
                boardFootprint.Components = rawFootprintComponents[boardFootprint].ToArray();
            }
        }

        /// <summary>
        /// Prefixes each designator with the board name and an underscore. Helper.GetUniqueName
        /// then resolves each proposal against the names already assigned in this call. For
        /// example, on board Main, two components designated R1 both propose Main_R1, and the
        /// second is altered by GetUniqueName.
        /// </summary>
        private void CorrectComponentDesignators(IEnumerable<BoardComponent> components)
        {
            List<string> correctedDesignators = new List<string>();
            foreach (BoardComponent boardComponent in components)
            {
                string proposedDesignator = string.Format("{0}_{1}", Name, boardComponent.Designator);
                string correctedDesignator = Helper.GetUniqueName(proposedDesignator, correctedDesignators, 1);
                correctedDesignators.Add(correctedDesignator);
                boardComponent.Designator = correctedDesignator;
            }
        }

        /// <summary>
        /// Pads for which TryParse returns false are dropped without a record.
        /// </summary>
        private void LoadPads()
        {
            ProgressReportingService.OnProgressChanged(ProgressPhase.LoadingPads);

            Pads = new List<BoardPad>();

            IPCB_BoardIterator iterator = RawBoard.BoardIterator_Create();

            try
            {
                var set = new TObjectSet() { TObjectId.ePadObject };
                iterator.AddFilter_ObjectSet(set);
                iterator.AddFilter_AllLayers();
                iterator.AddFilter_ObjectSet(new TransportSet(SetHelper<TObjectId>.GetSetMask(set, set.Count)));

                var boardObject = iterator.FirstPCBObject();

                while (boardObject != null)
                {
                    if (boardObject.GetState_ObjectID() == TObjectId.ePadObject)
                    {
                        var pad = (IPCB_Pad)boardObject;

                        var rawComponent = pad.GetState_Component();
                        BoardComponent component = null;
                        if (rawComponent != null)
                        {
                            // This lookup depends on LoadComponentsAndFootprints having run first.
                            // Free pads have no component and are parsed with null, as are the
                            // pads of a hidden component, which has no entry.
                            componentsByPcbComponents.TryGetValue(rawComponent, out component);
                        }

                        BoardPad boardPad;
                        var res = BoardPad.TryParse(pad, component, this, out boardPad);
                        if (res)
                            Pads.Add(boardPad);
                    }


                    boardObject = iterator.NextPCBObject();
                }

            }
            finally
            {
                RawBoard.BoardIterator_Destroy(ref iterator);
            }
        }

        #endregion

        /// <summary>
        /// The file name without its directory or extension, so Main.PcbDoc gives Main.
        /// CorrectComponentDesignators uses it as the prefix.
        /// </summary>
        public string Name { get { return Path.GetFileNameWithoutExtension(RawBoard.GetState_FileName()); } }
        public IPCB_Board RawBoard { get; private set; }

        /// <summary>
        /// Built fresh on each read from the raw X and Y origin, each wrapped as an
        /// InternalMeasure.
        /// </summary>
        public BoardPoint Origin
        {
            get
            {
                return new BoardPoint(new InternalMeasure(RawBoard.GetState_XOrigin()),
                                      new InternalMeasure(RawBoard.GetState_YOrigin()));
            }
        }

        /// <summary>
        /// Returns the raw outline object on each read; it is the same source that
        /// BoardOutlineRegion parses.
        /// </summary>
        public IPCB_BoardOutline BoardOutline { get { return RawBoard.GetState_BoardOutline(); } }
    }
}
