/*
 * Computes Z heights and layer thicknesses from a board's copper and solder layers, and builds
 * display names for them. GetViaTop and GetViaBottom check that the layer belongs to the board. On
 * the outer copper layers they use solder thickness; on inner layers they use the per-name Z
 * offsets from ShapeUtils. Null layer sequences give zero thickness instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class CopperLayerUtils
    {
        public static void GetCollaborationLayersThickness(IEnumerable<BoardCopperLayer> copperLayers, out int topSolderThickness,
            out int topLayerThickness, out int bottomSolderThickness, out int bottomLayerThickness)
        {
            // The sequence is copied once into a list, so the four queries below run over it
            // without enumerating the source again; a null sequence makes all four outputs 0.
            var copperConverter = copperLayers != null ? copperLayers.ToList() : new List<BoardCopperLayer>();

            // Top values take the first matching layer and bottom values take the last; when no
            // layer matches, the result is 0.
            topSolderThickness = copperConverter.FirstOrDefault(l => l.IsSolder() && l.IsTopLayer())?.Thickness ?? 0;
            bottomSolderThickness = copperConverter.LastOrDefault(l => l.IsSolder() && l.IsBottomLayer())?.Thickness ?? 0;

            topLayerThickness = copperConverter.FirstOrDefault(l => l.IsTrueCopper() && l.IsTopLayer())?.Thickness ?? 0;
            bottomLayerThickness = copperConverter.LastOrDefault(l => l.IsTrueCopper() && l.IsBottomLayer())?.Thickness ?? 0;
        }

        /// <summary>
        /// Gets top Z coordinate for via passing from provided layer.
        /// </summary>
        /// <param name="boardData">PCB data.</param>
        /// <param name="topLayer">Layer where via starts.</param>
        /// <returns>Top via Z coordinate.</returns>
        public static int GetViaTop(IDesignData boardData, BoardLayer topLayer)
        {
            if (!boardData.BoardLayers.Contains(topLayer))
            {
                throw new ArgumentException("Given layer object doesn't belong to given board.");
            }

            // For the top copper layer the via top is the board thickness less the top solder
            // thickness; for example 1600 and 20 give 1580.
            if (topLayer.PlatformLayerID == BoardCopperLayer.TopLayerId)
            {
                return boardData.BoardThickness - GetTopSolderThickness(boardData.CopperLayers);
            }

            // An inner layer's via top is its Z offset plus its own thickness; for example an
            // offset of 400 and a thickness of 35 give 435.
            var zOffsets = ShapeUtils.GetLayersZOffset(boardData.BoardLayers);
            return zOffsets[topLayer.Name] + topLayer.Thickness;
        }

        /// <summary>
        /// Gets bottom Z coordinate for via passing from provided layer.
        /// </summary>
        /// <param name="boardData">PCB data.</param>
        /// <param name="bottomLayer">Layer where via ends.</param>
        /// <returns>Bottom via Z coordinate.</returns>
        public static int GetViaBottom(IDesignData boardData, BoardLayer bottomLayer)
        {
            if (!boardData.BoardLayers.Contains(bottomLayer))
            {
                throw new ArgumentException("Given layer object doesn't belong to given board.");
            }

            // For the bottom copper layer the via bottom sits at the bottom solder thickness, or
            // at 0 when there is no solder layer.
            if (bottomLayer.PlatformLayerID == BoardCopperLayer.BottomLayerId)
            {
                return GetBottomSolderThickness(boardData.CopperLayers);
            }

            var zOffsets = ShapeUtils.GetLayersZOffset(boardData.BoardLayers);
            // An inner layer's via bottom is its Z offset alone, with no thickness added.
            return zOffsets[bottomLayer.Name];
        }

        public static string GetUiFriendlyName(BoardCopperLayer layer)
        {
            if (layer == null)
            {
                return string.Empty;
            }

            // Solder layers get their name passed through ReplaceFirst with "Solder" and
            // "SolderMask". A solder layer with a null name gives null, not an empty string, and
            // other layers keep their name unchanged.
            return layer.IsSolder() ? (layer.Name != null ? StringUtilities.ReplaceFirst(layer.Name, "Solder", "SolderMask") : null) : layer.Name;
        }

        private static int GetBottomSolderThickness(IEnumerable<BoardCopperLayer> copperLayers)
        {
            if (copperLayers == null)
            {
                return 0;
            }

            var layer = copperLayers.LastOrDefault(l => l.IsSolder() && l.IsBottomLayer());
            if (layer != null)
            {
                return layer.Thickness;
            }
            return 0;
        }

        private static int GetTopSolderThickness(IEnumerable<BoardCopperLayer> copperLayers)
        {
            if (copperLayers == null)
            {
                return 0;
            }

            var layer = copperLayers.LastOrDefault(l => l.IsSolder() && l.IsTopLayer());
            if (layer != null)
            {
                return layer.Thickness;
            }
            return 0;
        }
    }
}
