/*
 * Turns a via or a pad into a pad stack made of a net name, an optional drilled hole spanning its
 * start and stop layers, and one layer pad per shape on a layer. SafeGetLayerPads creates the
 * layer pad list on first use and stores it on the stack, so the parse methods can append to it
 * without null checks. The conversion of each layer's shape is handed to LayerPadExtensions.Parse
 * with the shared arguments.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.BoardPad;
    using PcbProcessing.Objects.Primitives.BoardPrimitives;
    using PcbProcessing.Objects.BoardLayers;
    using PCB;

    public static class PadStackExtensions
    {
        /// <summary>
        /// Returns the stack's own list, so items added to the result appear on the stack, and
        /// later calls return that same list.
        /// </summary>
        public static List<LayerPadType> SafeGetLayerPads(this PadStackType padStack)
        {
            List<LayerPadType> layerPads = padStack.LayerPads;
            if(layerPads == null)
            {
                layerPads = new List<LayerPadType>();
                padStack.LayerPads = layerPads;
            }

            return layerPads;
        }

        public static PadStackType Parse(ParseArguments args, BoardVia source, string viaName)
        {
            BoardPoint location = source.Location;
            // A via always gets a hole marked with the via plating status, whatever its diameter;
            // the absolute value keeps a negative hole diameter positive.
            var parsed = new PadStackType
            {
                Net = source.Net.Name,
                LayerHole = new LayerHoleType
                {
                    X = location.X,
                    Y = location.Y,
                    Name = viaName,
                    Diameter = Math.Abs((double)source.HoleDiameter),
                    MinusTol = source.NegativeTolerance,
                    PlusTol = source.PositiveTolerance,
                    PlatingStatus = PlatingStatusType.Via,
                    Span = new SpanType
                    {
                        FromLayer = source.StartLayer.Name,
                        ToLayer = source.StopLayer.Name
                    }
                }
            };

            var padLayers = source.Pads
                .Select(e => LayerPadExtensions.Parse(args, e));

            var thermalLayers = source.Thermals
                .Select(e => LayerPadExtensions.Parse(args, e));

            var soldermaskLayers = source.SolderMasks
                .Select(e => LayerPadExtensions.Parse(args, e));

            // Union keeps only distinct items by the default equality of LayerPadType, so a
            // thermal or mask entry equal to an earlier one is added once. The three lazy queries
            // above run only here, when AddRange enumerates them.
            parsed.SafeGetLayerPads()
                .AddRange(
                    padLayers.Union(thermalLayers)
                    .Union(soldermaskLayers)
                );

            return parsed;
        }

        public static PadStackType Parse(ParseArguments args, BoardPad pad)
        {
            var parsed = new PadStackType
            {
                Net = pad.Net.Name
            };

            // Surface mount pads and pads whose hole type is not round get no LayerHole, and only
            // the X hole size is used as the diameter.
            if (!pad.IsSurfaceMount && pad.HoleType == BoardPadHoleType.Round)
            {
                BoardPoint location = pad.Location;
                // A hole size of 0 internal units counts as no hole and LayerHole stays null.
                if(pad.HoleSize.X.MelnotroInternalValue != 0)
                {
                    parsed.LayerHole = new LayerHoleType
                    {
                        X = location.X,
                        Y = location.Y,
                        Name = pad.Name + " Hole",
                        Diameter = Math.Abs((double)pad.HoleSize.X),
                        PlatingStatus = pad.IsPlated ? PlatingStatusType.Plated : PlatingStatusType.Nonplated,
                        PlusTol = pad.PositiveTolerance,
                        MinusTol = pad.NegativeTolerance,
                        Span = new SpanType
                        {
                            FromLayer = pad.StartLayer.Name,
                            ToLayer = pad.StopLayer.Name
                        }
                    };
                }
            }

            // ToList copies the shapes, so removing testpoint layers below leaves the pad's own
            // collection untouched.
            var shapesOnLayers = pad.ShapesOnLayers.ToList();
            // A pad flagged as a top testpoint loses every shape on the top layer, and the bottom
            // flag does the same for the bottom layer; both can apply at once.
            if(pad.TestpointTop)
            {
                shapesOnLayers.RemoveAll(x => x.Layer.Tv6Type == TV6_Layer.eV6_TopLayer);
            }

            if(pad.TestpointBottom)
            {
                shapesOnLayers.RemoveAll(x => x.Layer.Tv6Type == TV6_Layer.eV6_BottomLayer);
            }

            // Shapes without geometry produce no layer pad.
            var layerPads = shapesOnLayers
                .Where(x => x.Geometry != null)
                .Select(shapeOnLayer => LayerPadExtensions.Parse(args, shapeOnLayer));

            parsed.SafeGetLayerPads().AddRange(layerPads);

            return parsed;
        }
    }
}
