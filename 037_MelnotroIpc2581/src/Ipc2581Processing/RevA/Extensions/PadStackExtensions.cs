/*
 * Builds IPC-2581 pad stacks from board vias and pads. Each Parse fills a PadStackType with the
 * net name, an optional hole record at the source's location, and layer pads converted through the
 * dictionary standard. Both Parse methods add their layer pads through SafeGetLayerPads, which
 * creates and attaches the list on first use, so later calls share that list. The pad path also
 * drops shapes on the top or bottom layer when the pad is marked as a testpoint on that side. It
 * also skips shapes without geometry.
 */
using System;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardPad;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public static class PadStackExtensions
    {
        public static System.Collections.Generic.List<LayerPadType> SafeGetLayerPads(this PadStackType padStack)
        {
            System.Collections.Generic.List<LayerPadType> layerPads = padStack.LayerPads;
            // A null list is replaced and stored back on the pad stack, so callers can append
            // without a null check and the additions stay attached.
            if (layerPads == null)
            {
                layerPads = new System.Collections.Generic.List<LayerPadType>();
                padStack.LayerPads = layerPads;
            }
            return layerPads;
        }

        public static PadStackType Parse(Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives.BoardVia source, string viaName, IDictionaryStandard dictionaryStandard)
        {
            Melnotro.Ipc2581.PcbProcessing.Objects.BoardPoint location = source.Location;
            var padStackstack = new PadStackType
            {
                Net = source.Net.Name,
                LayerHole = new LayerHoleType
                {
                    x = (double)location.X,
                    y = (double)location.Y,
                    name = viaName,
                    diameter = Math.Abs((double)source.HoleDiameter),
                    minusTol = (double)source.NegativeTolerance,
                    plusTol = (double)source.PositiveTolerance,
                    platingStatus = platingStatusType.VIA,
                    Span = new SpanType
                    {
                        FromLayer = source.StartLayer.Name,
                        ToLayer = source.StopLayer.Name
                    }
                }
            };
            var padLayerPads = source.Pads.Select(e => e.Parse(dictionaryStandard));
            var thermalLayerPads = source.Thermals.Select(e => e.Parse(dictionaryStandard));
            var solderMaskLayerPads = source.SolderMasks.Select(e => e.Parse(dictionaryStandard));
            // Union is deferred and runs during AddRange. It keeps pads first, then thermals, then
            // solder masks, and drops any item the default equality comparer treats as already
            // seen.
            padStackstack.SafeGetLayerPads().AddRange(padLayerPads.Union(thermalLayerPads).Union(solderMaskLayerPads));
            return padStackstack;
        }

        /// <summary>
        /// These predicates are shared and match shapes on the top or bottom layer. They strip pad
        /// shapes on a side that is marked as a testpoint.
        /// </summary>
        static readonly Predicate<BoardPadShapeOnLayer> removeTopTestpointPredicate = x => x.Layer.Tv6Type == PCB.TV6_Layer.eV6_TopLayer;
        static readonly Predicate<BoardPadShapeOnLayer> removeBotTestpointPredicate = x => x.Layer.Tv6Type == PCB.TV6_Layer.eV6_BottomLayer;

        public static PadStackType Parse(BoardPad pad, IDictionaryStandard dictionaryStandard)
        {
            var padStack = new PadStackType
            {
                Net = pad.Net.Name,
            };
            // A hole is written only for through-hole pads with a round hole whose
            // width is nonzero in internal units; other pads get no LayerHole.
            if (!pad.IsSurfaceMount && pad.HoleType == BoardPadHoleType.Round && pad.HoleSize.X.MelnotroInternalValue != 0)
            {
                var l = pad.Location;
                padStack.LayerHole = new LayerHoleType
                {
                    x = (double)l.X,
                    y = (double)l.Y,
                    minusTol = (double)pad.NegativeTolerance,
                    plusTol = (double)pad.PositiveTolerance,
                    name = pad.Name + " Hole",
                    diameter = Math.Abs((double)pad.HoleSize.X),
                    platingStatus = pad.IsPlated ? platingStatusType.PLATED : platingStatusType.NONPLATED,
                    Span = new SpanType
                    {
                        FromLayer = pad.StartLayer.Name,
                        ToLayer = pad.StopLayer.Name
                    }

                };
            }
            // ToList gives a separate list, so the RemoveAll calls below leave pad.ShapesOnLayers
            // unchanged.
            var shapesOnLayers = pad.ShapesOnLayers.ToList();
            if (pad.TestpointTop)
            {
                shapesOnLayers.RemoveAll(removeTopTestpointPredicate);
            }
            if (pad.TestpointBottom)
            {
                shapesOnLayers.RemoveAll(removeBotTestpointPredicate);
            }
            // Shapes with no geometry produce no layer pad.
            var toAdd = shapesOnLayers.Where(x => x.Geometry != null).Select(shapeOnLayer => shapeOnLayer.Parse(dictionaryStandard));
            padStack.SafeGetLayerPads().AddRange(toAdd);
            return padStack;
        }
    }
}
