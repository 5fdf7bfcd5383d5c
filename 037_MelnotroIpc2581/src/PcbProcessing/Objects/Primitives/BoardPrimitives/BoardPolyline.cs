/*
 * Turns one PCB region into board polyline primitives, one per region contour on each signal layer
 * it sits on. For each such primitive it also builds an outline grown by the mask expansion for
 * each mask layer. Each primitive is returned, and with the flag set it is also added to its
 * layer's primitive list. A single contour maker is created up front and reused for every mask
 * outline.
 */
using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    public class BoardPolyline : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardLayer, Region>>
    {
        public BoardPolyline(Net parentNet, SinglelayerPlacement<BoardLayer, Region> placement)
            : base(parentNet, placement)
        {
        }

        /// <summary>
        /// With layerOverride given, only that layer is used, and it must be a BoardRoutedLayer or
        /// the cast throws. Otherwise the layers come from the region itself.
        /// </summary>
        public static List<BoardPolyline> Parse(PCB.IPCB_Region ipcbRegion, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            List<BoardPolyline> polylines = new List<BoardPolyline>();
            IEnumerable<IRoutedLayer> layers = (layerOverride == null) ? SingleLayerBoardPrimitive <SinglelayerPlacement<BoardLayer, Region>>.GetSignalLayersForPrimitive(ipcbRegion, board)
                : new BoardRoutedLayer[] { (BoardRoutedLayer)layerOverride };

            // Built once outside the loops, because every mask outline below is made from this
            // same contour maker.
            PCB.IPCB_ContourMaker contourMaker = PCB.IPCB_ServerInterfaceHelper.PCBContourMaker(PCB.GlobalVars.PCBServer);

            foreach (IRoutedLayer layer in layers)
            {
                PCB.IPCB_GeometricPolygon polygon = PCB.IPCB_RegionHelper.GetGeometricPolygon(ipcbRegion);
                // A region polygon can hold several contours, so one BoardPolyline is made for
                // each parsed Region on this layer.
                List<Region> shapes = Region.Parse(polygon);
                foreach (Region pcb in shapes)
                {
                    BoardPolyline track = new BoardPolyline(Net.Parse(ipcbRegion), new SinglelayerPlacement<BoardLayer, Region>((BoardLayer)layer, pcb));
                    polylines.Add(track);
                    if (isNeedToBeAddedToLayer)
                    {
                        layer.Primitives.Add(track);
                    }
                    // Mask expansions are looked up per signal layer; each entry pairs a mask
                    // layer with the distance to grow the outline by.
                    var maskExpansions = GetMaskExpansionsForPrimitive(ipcbRegion, layer, board);

                    foreach (var maskExpansion in maskExpansions)
                    {
                        IBoardLayer maskLayer = maskExpansion.Key;
                        // The region outline is grown by the expansion value, in internal units,
                        // on the signal layer's type to give the mask-layer polygon.
                        PCB.IPCB_GeometricPolygon maskLayerPolygon = PCB.IPCB_ContourMakerHelper.MakeContour(contourMaker,
                               ipcbRegion, maskExpansion.Value.MelnotroInternalValue, layer.Tv6Type);
                        List<Region> maskLayerShapes = Region.Parse(maskLayerPolygon);
                        // Only the first contour of the expanded outline becomes the mask
                        // primitive; an empty parse result would throw here.
                        track = new BoardPolyline(Net.Parse(ipcbRegion), new SinglelayerPlacement<BoardLayer, Region>((BoardLayer)maskLayer, maskLayerShapes[0]));
                        polylines.Add(track);
                        if (isNeedToBeAddedToLayer)
                        {
                            maskLayer.Primitives.Add(track);
                        }
                    }
                }
            }
            
            return polylines;
        }
    }
}
