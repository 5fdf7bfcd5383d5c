/*
 * Maps PCB layer types to Gerber file extensions and answers layer questions across a set of board
 * layer stacks. GetOppositeLayer mirrors a layer's position within its stack. GetVisibleLayers and
 * GetVisibleLayerRegions look at the first signal layer of each stack for the top side and the
 * last one for the bottom side. From those layers they build, in turn, a set of board layer ids
 * and a map from those ids to the regions of the stacks that share them. All members are static
 * and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using DevExpress.Data.Extensions;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
	public static class LayerStackHelper
	{
		/// <summary>
		/// When flexIndex is -1, overlays get GTO or GBO and solder layers get GTS or GBS. Any
		/// other flexIndex gives overlays an empty string and makes solder layers carry a one-based
		/// suffix, so flexIndex 0 on TopSolder yields "GCT1". NoLayer, ViaHoleLayer and any value
		/// not listed return null rather than an extension.
		/// </summary>
		public static string GetGerberExtension(LayerType layerType, DielectricType dielectricType, int flexIndex)
		{
			switch (layerType)
			{
				case LayerType.TopLayer:
					return "GTL";
				case LayerType.MidLayer1:
				case LayerType.MidLayer2:
				case LayerType.MidLayer3:
				case LayerType.MidLayer4:
				case LayerType.MidLayer5:
				case LayerType.MidLayer6:
				case LayerType.MidLayer7:
				case LayerType.MidLayer8:
				case LayerType.MidLayer9:
				case LayerType.MidLayer10:
				case LayerType.MidLayer11:
				case LayerType.MidLayer12:
				case LayerType.MidLayer13:
				case LayerType.MidLayer14:
				case LayerType.MidLayer15:
				case LayerType.MidLayer16:
				case LayerType.MidLayer17:
				case LayerType.MidLayer18:
				case LayerType.MidLayer19:
				case LayerType.MidLayer20:
				case LayerType.MidLayer21:
				case LayerType.MidLayer22:
				case LayerType.MidLayer23:
				case LayerType.MidLayer24:
				case LayerType.MidLayer25:
				case LayerType.MidLayer26:
				case LayerType.MidLayer27:
				case LayerType.MidLayer28:
				case LayerType.MidLayer29:
				case LayerType.MidLayer30:
					return "G";
				case LayerType.BottomLayer:
					return "GBL";
				case LayerType.TopOverlay:
					return flexIndex == -1 ? "GTO" : string.Empty;
				case LayerType.BottomOverlay:
					return flexIndex == -1 ? "GBO" : string.Empty;
				case LayerType.TopPaste:
					return "GTP";
				case LayerType.BottomPaste:
					return "GBP";
				case LayerType.TopSolder:
					return flexIndex == -1 ? "GTS" : "GCT" + (flexIndex + 1);
				case LayerType.BottomSolder:
					return flexIndex == -1 ? "GBS" : "GCB" + (flexIndex + 1);
				case LayerType.InternalPlane1:
				case LayerType.InternalPlane2:
				case LayerType.InternalPlane3:
				case LayerType.InternalPlane4:
				case LayerType.InternalPlane5:
				case LayerType.InternalPlane6:
				case LayerType.InternalPlane7:
				case LayerType.InternalPlane8:
				case LayerType.InternalPlane9:
				case LayerType.InternalPlane10:
				case LayerType.InternalPlane11:
				case LayerType.InternalPlane12:
				case LayerType.InternalPlane13:
				case LayerType.InternalPlane14:
				case LayerType.InternalPlane15:
				case LayerType.InternalPlane16:
					return "GP";
				case LayerType.DrillGuide:
					return "GDG";
				case LayerType.KeepOutLayer:
					return "GKO";
				case LayerType.Mechanical1:
				case LayerType.Mechanical2:
				case LayerType.Mechanical3:
				case LayerType.Mechanical4:
				case LayerType.Mechanical5:
				case LayerType.Mechanical6:
				case LayerType.Mechanical7:
				case LayerType.Mechanical8:
				case LayerType.Mechanical9:
				case LayerType.Mechanical10:
				case LayerType.Mechanical11:
				case LayerType.Mechanical12:
				case LayerType.Mechanical13:
				case LayerType.Mechanical14:
				case LayerType.Mechanical15:
				case LayerType.Mechanical16:
					return "GM";
				case LayerType.DrillDrawing:
					return "GDD";
				case LayerType.NoLayer:
				case LayerType.ViaHoleLayer:
				default:
					return null;
			}
		}

		/// <summary>
		/// Only the first stack containing the id is searched. The result sits at the mirrored
		/// index, so in a six-layer stack index 1 maps to 6 - 1 - 1 = 4. Returns null when no stack
		/// contains the id.
		/// </summary>
		public static BoardLayer GetOppositeLayer(this IEnumerable<BoardLayerStack> stackList, int layerId)
		{
			var stack = stackList.FirstOrDefault(s => s.Stack.Any(y => y.Id == layerId));
			if (stack != null)
			{
				var i = stack.Stack.FindIndex(x => x.Id == layerId);
				return stack.Stack[stack.Stack.Length - i - 1];
			}

			return null;
		}

		/// <summary>
		/// Any side other than Top or Bottom leaves layers null and yields an empty sequence.
		/// </summary>
		public static IEnumerable<uint> GetVisibleLayers(this IEnumerable<BoardLayerStack> stackList, BoardAssemblyViewSide side)
		{
			if (stackList is null) return Enumerable.Empty<uint>();

			IEnumerable<BoardLayer> layers = null;

			if (side == BoardAssemblyViewSide.Top)
				layers = stackList.Select(s => s.Stack.FirstOrDefault(l => l.IsSignalLayer()));

			else if (side == BoardAssemblyViewSide.Bottom)
				layers = stackList.Select(s => s.Stack.LastOrDefault(l => l.IsSignalLayer()));

			// Stacks with no signal layer give null and are dropped. Distinct removes repeats when
			// several stacks share the same outermost signal layer.
			return layers?.Where(l => l != null).Select(l => Convert.ToUInt32(l.IdInBoard)).Distinct() ?? Enumerable.Empty<uint>();
		}

		/// <summary>
		/// Returns null, not an empty map, for a null list or a side other than Top or Bottom. Two
		/// distinct layer objects with the same IdInBoard would make ToDictionary throw on the
		/// duplicate key. Each value is the deferred second item of every region tuple across the
		/// stacks in that group.
		/// </summary>
		public static IDictionary<uint, IEnumerable<DrawingPolySegment[]>> GetVisibleLayerRegions(this IEnumerable<BoardLayerStack> stackList, BoardAssemblyViewSide side)
		{
			if (stackList is null) return null;

			IEnumerable<IGrouping<BoardLayer, BoardLayerStack>> layerStackGroups = null;

			if (side == BoardAssemblyViewSide.Top)
				layerStackGroups = stackList.GroupBy(s => s.Stack.FirstOrDefault(l => l.IsSignalLayer()));

			else if (side == BoardAssemblyViewSide.Bottom)
				layerStackGroups = stackList.GroupBy(s => s.Stack.LastOrDefault(l => l.IsSignalLayer()));

			// Each group key is the outermost signal layer, so a stack with no signal layer gives
			// a null key and is skipped.
			return layerStackGroups?.Where(g => g.Key != null).ToDictionary(
					g => Convert.ToUInt32(g.Key.IdInBoard),
					g => g.SelectMany(
						s => s.Regions.Select(r => r.Item2)));
		}
	}
}
