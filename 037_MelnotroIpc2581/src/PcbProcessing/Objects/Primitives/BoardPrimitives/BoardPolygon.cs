/*
 * Converts polygon pours, regions and text from the PCB API into BoardPolygon objects, one for
 * each Region parsed from the source geometry. Polygons and text go to a single layer, found by
 * matching Tv6Type or given by layerOverride. They yield an empty list for keepouts or when no
 * layer matches. Regions may span several signal layers and also produce solder and paste mask
 * copies, whose outlines come from the PCB contour maker instead of the source shape. When the
 * add-to-layer flag is set, each result is also appended to its layer's Primitives as it is
 * created.
 */
using Melnotro.Ipc2581;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using PCB;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    public class BoardPolygon : SingleLayerBoardPrimitive<SinglelayerPlacement<BoardLayer, Region>>
    {

        public BoardPolygon(Net parentNet, SinglelayerPlacement<BoardLayer, Region> placement) : base(parentNet, placement) { }

        /// <summary>
        /// Returns the Region's own list, so changes made through it change the placed shape.
        /// </summary>
        public List<Polygon> Cutouts => Placement.Shape.Cutouts;

        /// <summary>
        /// The as-cast treats a layer that is not a BoardLayer as missing. Every region shares
        /// relatedLayer and gets its own parsed Net.
        /// </summary>
        public static List<BoardPolygon> Parse(IPCB_Polygon ipcbPolygon, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            BoardLayer relatedLayer = (layerOverride == null ?
                board.Layers.FirstOrDefault(e => e.Tv6Type == ipcbPolygon.GetState_Layer()) :
                layerOverride
                ) as BoardLayer;
            if (relatedLayer == null || ipcbPolygon.GetState_IsKeepout()) return new List<BoardPolygon>();

            List<Region> regions = Polygon.Parse(ipcbPolygon);
            // ToList runs the Select at this point, so the layer additions happen during Parse and
            // not on a later enumeration.
            List<BoardPolygon> returnList = regions.Select(e =>
            {
                var placement = new SinglelayerPlacement<BoardLayer, Region>(relatedLayer, e);

                BoardPolygon newBP = new BoardPolygon(Net.Parse(ipcbPolygon), placement);
                if (isNeedToBeAddedToLayer) relatedLayer.Primitives.Add(newBP);
                return newBP;

            }).ToList();
            return returnList;
        }

        /// <summary>
        /// layerOverride skips the layer lookup, but it must be a BoardRoutedLayer or the cast
        /// throws InvalidCastException.
        /// </summary>
        public static List<BoardPolygon> Parse(IPCB_Region ipcbRegion, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            List<BoardPolygon> returnList = new List<BoardPolygon>();

            IEnumerable<IRoutedLayer> relatedLayers;

            if (layerOverride == null) { relatedLayers = GetSignalLayersForPrimitive(ipcbRegion, board); }
            else relatedLayers = new[] { (BoardRoutedLayer)layerOverride };

            // A single contour maker is reused for every layer and expansion in this call.
            IPCB_ContourMaker contourMaker = GlobalVars.PCBServer.PCBContourMaker();

            foreach (IRoutedLayer layer in relatedLayers)
            {
                IPCB_GeometricPolygon polygon = ipcbRegion.GetGeometricPolygon();
                List<Region> regions = Region.Parse(polygon);

                foreach (Region e in regions)
                {

                    BoardPolygon boardPolygon = new BoardPolygon(Net.Parse(ipcbRegion), new SinglelayerPlacement<BoardLayer, Region>((BoardLayer)layer, e));
                    returnList.Add(boardPolygon);
                    if (isNeedToBeAddedToLayer) layer.Primitives.Add(boardPolygon);
                    IEnumerable<KeyValuePair<IBoardLayer, InternalMeasure>> expansions = BoardFill.GetMaskExpansionsForPrimitive(ipcbRegion, layer, board);

                    foreach (var pair in expansions)
                    {
                        IBoardLayer expandedLayer = pair.Key;
                        // Mask outlines are built by the contour maker from the whole source
                        // region, the expansion's MelnotroInternalValue and the source layer's
                        // Tv6Type, not from the parsed region e. Each resulting mask region is
                        // added right after the source region it belongs to.
                        IPCB_GeometricPolygon expandedPolygon = contourMaker.MakeContour(ipcbRegion, pair.Value.MelnotroInternalValue, layer.Tv6Type);
                        List<Region> expandedRegion = Region.Parse(expandedPolygon);

                        // Every parsed expanded region is kept; an empty parse result adds
                        // nothing.
                        foreach (Region expanded in expandedRegion)
                        {
                            BoardPolygon bPolygon = new BoardPolygon(Net.Parse(ipcbRegion), new SinglelayerPlacement<BoardLayer, Region>((BoardLayer)expandedLayer, expanded));
                            returnList.Add(bPolygon);
                            if (isNeedToBeAddedToLayer) expandedLayer.Primitives.Add(bPolygon);
                        }
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Text is converted through its TrueType outline, so each region of that outline becomes
        /// its own polygon, and no mask copies are made.
        /// </summary>
        public static List<BoardPolygon> Parse(IPCB_Text ipcbText, Board board, bool isNeedToBeAddedToLayer = false, IBoardLayer layerOverride = null)
        {
            BoardLayer relatedLayer = (layerOverride == null ?
                board.Layers.FirstOrDefault(e => e.Tv6Type == ipcbText.GetState_Layer()) :
                layerOverride
                ) as BoardLayer;
            if (relatedLayer == null || ipcbText.GetState_IsKeepout()) return new List<BoardPolygon>();

            IPCB_GeometricPolygon polygon = ipcbText.GetTrueTypeTextOutlineGeometricPolygon();
            List<Region> regions = Region.Parse(polygon);
            List<BoardPolygon> returnList = regions.Select(e =>
            {
                var placement = new SinglelayerPlacement<BoardLayer, Region>(relatedLayer, e);

                BoardPolygon newBP = new BoardPolygon(Net.Empty, placement);
                if (isNeedToBeAddedToLayer) relatedLayer.Primitives.Add(newBP);
                return newBP;

            }).ToList();
            return returnList;
        }


    }
}
