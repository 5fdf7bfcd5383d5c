/*
 * Builds single-layer route primitives from PCB text, tracks and arcs, one per layer the source
 * sits on. Public Parse overloads turn the source into a shape and pick the layers, either from
 * the primitive or from a single override layer. A shared per-layer Parse then makes the route.
 * When a source primitive is given, it also adds one widened copy of the route for each mask
 * layer. Text strokes are passed with no source primitive, so they get no mask copies.
 */
using System;
using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using PCB;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    public class BoardRoute : SingleLayerBoardPrimitive<ISinglelayerPlacement<IRoutedLayer, IShape>>
    {
        public BoardRoute(Net parentNet, ISinglelayerPlacement<IRoutedLayer, IShape> placement) 
            : base(parentNet, placement)
        {
        }

        /// <summary>
        /// Casts the placed shape to Polyline, so reading this on a route that holds a plain Line,
        /// Arc or Circle throws InvalidCastException.
        /// </summary>
        public IEnumerable<IShape> ContourSegments
        {
            get
            {
                return ((Polyline)Placement.Shape).ContourSegments;
            }
        }

        public IEnumerable<SimpleNotClosedShape> SimplestSegments
        {
            get
            {
                // Builds a new list on each read; a poly shape is split into its simplest open
                // segments, while any other shape must itself be a SimpleNotClosedShape.
                List<SimpleNotClosedShape> result = new List<SimpleNotClosedShape>();
                IShape shape = Placement.Shape;
                PolyShape polyShape = shape as PolyShape;
                if (polyShape != null)
                {
                    result.AddRange(polyShape.SimplestContourSegments);
                }
                else
                {
                    result.Add((SimpleNotClosedShape)shape);
                }
                return result;
            }
        }



        /// <summary>
        /// Each text stroke becomes a Line with the text's width, copied to every chosen layer with
        /// an empty net and no mask copies.
        /// </summary>
        public static List<BoardRoute> Parse(PCB.IPCB_Text ipcbText, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            PCB.IPCB_StrokeArray strokeArray = PCB.IPCB_TextHelper.ConvertToStrokeArray(ipcbText);
            InternalMeasure width = new InternalMeasure(ipcbText.GetState_Width());
            IEnumerable<IRoutedLayer> layers = (layerOverride == null) ? SingleLayerBoardPrimitive<ISinglelayerPlacement<IRoutedLayer, IShape>>.GetSignalLayersForPrimitive(ipcbText, board)
                : new BoardRoutedLayer[] { (BoardRoutedLayer)layerOverride };

            List<BoardRoute> routes = new List<BoardRoute>(strokeArray.GetState_Count());

            // Stroke records are indexed from 1 to Count inclusive, so starting at 0 or stopping
            // before Count would skip or overrun a stroke.
            for (int i = 1; i <= strokeArray.GetState_Count(); i++)
            {
                PCB.StrokeRecord strokeRecord = PCB.IPCB_StrokeArrayHelper.GetState_StrokeRecord(strokeArray, i);
                Line shape = SimpleNotClosedShape.Parse(strokeRecord, width);

                foreach (IRoutedLayer layer in layers)
                {
                    // Passing null as the primitive makes the shared Parse skip the mask expansion
                    // step for text.
                    routes.AddRange(Parse(null, layer, Net.Empty, board, shape, isNeedToBeAddedToLayer));
                }
            }

            return routes;
        }

        public static List<BoardRoute> Parse(PCB.IPCB_Track ipcbTrack, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            // A track always parses to a Line, which the mask step below can widen.
            Line shape = SimpleNotClosedShape.Parse(ipcbTrack);
            return Parse(ipcbTrack, board, shape, isNeedToBeAddedToLayer, layerOverride);
        }

        public static List<BoardRoute> Parse(PCB.IPCB_Arc ipcbArc, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            // If the parsed arc shape is not an ICircleBasedShape, shape is null here, and any
            // mask expansion for it ends in the exception below.
            var shape = SimpleShape.Parse(ipcbArc) as ICircleBasedShape;
            return Parse(ipcbArc, board, shape, isNeedToBeAddedToLayer, layerOverride);
        }

        /// <summary>
        /// Resolves the layers once, then makes routes on each one, giving all of them the net read
        /// from the primitive.
        /// </summary>
        private static List<BoardRoute> Parse(IPCB_Primitive ipcbPrimitive, Board board, IShape shape,
            bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            List<BoardRoute> routes = new List<BoardRoute>();

            // The override must be a BoardRoutedLayer, or the cast throws InvalidCastException.
            IEnumerable<IRoutedLayer> layers = (layerOverride == null) ? SingleLayerBoardPrimitive<ISinglelayerPlacement<IRoutedLayer, IShape>>.GetSignalLayersForPrimitive(ipcbPrimitive, board)
                : new BoardRoutedLayer[] { (BoardRoutedLayer)layerOverride };

            foreach (IRoutedLayer layer in layers)
            {
                routes.AddRange(Parse(ipcbPrimitive, layer, Net.Parse(ipcbPrimitive), board, shape, isNeedToBeAddedToLayer));
            }

            return routes;
        }

        /// <summary>
        /// Returns the route on the given layer first, followed by one route per mask expansion of
        /// that layer.
        /// </summary>
        private static IEnumerable<BoardRoute> Parse(IPCB_Primitive ipcbPrimitive, IRoutedLayer layer, Net net,
            Board board, IShape shape, bool isNeedToBeAddedToLayer = false)
        {
            List<BoardRoute> routes = new List<BoardRoute>();
            BoardRoute route = new BoardRoute(net, new SinglelayerPlacement<IRoutedLayer, IShape>(layer, shape));
            routes.Add(route);
            if (isNeedToBeAddedToLayer)
            {
                layer.Primitives.Add(route);
            }

            if (ipcbPrimitive != null)
            {
                IEnumerable<KeyValuePair<IBoardLayer, InternalMeasure>> maskExpansions =
                        GetMaskExpansionsForPrimitive(ipcbPrimitive, layer, board);

                foreach (KeyValuePair<IBoardLayer, InternalMeasure> maskExpansion in maskExpansions)
                {
                    IShape maskLayerShape = null;

                    if (shape is Line)
                    {
                        Line line = (Line)shape;
                        // The expansion is added on both sides of the stroke, so the width grows
                        // by twice the value: a width of 10 with an expansion of 2 gives 14.
                        maskLayerShape = new Line(line.BasePoint, line.EndPoint, line.OutlineWidth + maskExpansion.Value * 2.0);
                    }
                    else if (shape is Arc)
                    {
                        Arc arc = (Arc)shape;
                        maskLayerShape = new Arc(arc.BasePoint, arc.EndPoint, arc.CenterPoint,arc.Radius,
                            arc.OutlineWidth + maskExpansion.Value * 2.0);
                    }
                    else if (shape is Circle)
                    {
                        Circle circle = (Circle)shape;
                        maskLayerShape = new Circle(circle.BasePoint, circle.CenterPoint, circle.Radius,
                            circle.OutlineWidth + maskExpansion.Value * 2.0);
                    }
                    else
                    {
                        // Only Line, Arc and Circle can be widened, so any other shape type stops
                        // parsing for the whole primitive.
                        throw new Exception("Unexpected route shape.");
                    }

                    // Mask layers are cast to IRoutedLayer so the copy can use the same placement
                    // type as the base route; a mask layer of another type throws here.
                    IRoutedLayer maskLayer = (IRoutedLayer)maskExpansion.Key;
                    route = new BoardRoute(net, new SinglelayerPlacement<IRoutedLayer, IShape>(maskLayer, maskLayerShape));
                    routes.Add(route);
                    if (isNeedToBeAddedToLayer)
                    {
                        maskLayer.Primitives.Add(route);
                    }
                }
            }

            return routes;
        }
    }
}
