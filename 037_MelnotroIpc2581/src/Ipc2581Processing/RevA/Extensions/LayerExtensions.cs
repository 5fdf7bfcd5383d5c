/*
 * Converts a BoardLayer into an IPC-2581 LayerType. Drill guide layers go through ParseDrillGuide,
 * which builds the common fields with Parse and adds a span when the drill pair does not run from
 * top to bottom. Every other layer uses Parse alone, which maps the layer type to a function and
 * polarity and the board side to an IPC side.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
	public static class LayerExtensions
	{
		public static LayerType ToLayerType(this BoardLayer boardLayer)
		{
			var boardDrillGuide = boardLayer as BoardDrillGuideLayer;
			if (boardDrillGuide == null)
				return Parse(boardLayer);
			
			return ParseDrillGuide(boardDrillGuide);
		}

		public static LayerType ParseDrillGuide(BoardDrillGuideLayer boardLayer)
		{
			LayerType result = Parse(boardLayer);
			var layerPair = boardLayer.LayerPair;
			// A pair running from top copper to bottom copper gets no Span. Any other pair, such
			// as top to an inner layer, records its start and stop layer names.
			if (PCB.IPCB_LayerObjectHelper.V6_LayerID(PCB.IPCB_DrillLayerPairHelper.GetState_StartLayer(layerPair)) !=
				PCB.TV6_Layer.eV6_TopLayer
			    || PCB.IPCB_LayerObjectHelper.V6_LayerID(PCB.IPCB_DrillLayerPairHelper.GetState_StopLayer(layerPair)) !=
				PCB.TV6_Layer.eV6_BottomLayer)
			{
				result.Span = new SpanType
				              	{
				              		FromLayer = boardLayer.StartLayer.Name,
				              		ToLayer = boardLayer.StopLayer.Name
				              	};
			}
			return result;
		}

		private static LayerType Parse(BoardLayer boardLayer)
		{
		
			// Defaults for any layer type without a case, including Other: function OTHER and
			// positive polarity.
			layerFunctionType function = layerFunctionType.OTHER;
			polarityType polarity = polarityType.POSITIVE;
			switch (boardLayer.LayerType)
			{
				case BoardLayerType.KeepOut:
					function = layerFunctionType.DOCUMENT;
					break;
				case BoardLayerType.Documentation:
					function = layerFunctionType.DOCUMENT;
					break;
				case BoardLayerType.Legend:
					function = layerFunctionType.SILKSCREEN;
					break;
				case BoardLayerType.Dielectric:
					function = layerFunctionType.DIELCORE;
					break;

				case BoardLayerType.Signal:
					function = layerFunctionType.SIGNAL;
					break;

				case BoardLayerType.InternalPlane:
					function = layerFunctionType.PLANE;
					// Internal planes are the only layers given negative polarity.
					polarity = polarityType.NEGATIVE;
					break;

				case BoardLayerType.PasteMask:
					function = layerFunctionType.PASTEMASK;
					break;

				case BoardLayerType.SolderMask:
					function = layerFunctionType.SOLDERMASK;
					break;

				case BoardLayerType.DrillGuide:
					function = layerFunctionType.DRILL;
					break;

				case BoardLayerType.Coverlay:
					function = layerFunctionType.ROUTE;
					break;
			}

			sideType side;
			switch (boardLayer.LayerSide)
			{
				case BoardLayerSide.Top:
					side = sideType.TOP;
					break;

				case BoardLayerSide.Bottom:
					side = sideType.BOTTOM;
					break;

				case BoardLayerSide.Both:
					side = sideType.BOTH;
					break;

				case BoardLayerSide.Internal:
					side = sideType.INTERNAL;
					break;

				case BoardLayerSide.All:
					side = sideType.ALL;
					break;

				// Sides without a case map to NONE instead of throwing.
				default:
					side = sideType.NONE;
					break;
			}

			var content = new LayerType
			              	{
			              		Name = boardLayer.Name,
			              		LayerFunction = function,
			              		Side = side,
			              		Polarity = polarity,
			              	};
			return content;
		}

	}
}
