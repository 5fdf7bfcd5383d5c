/*
 * Holds a board's layer stacks keyed by stack id, together with its holes, layer pairs and
 * transmission line data.
 */
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
	public class LayerStackInformation
	{
		public LayerStackInformation(BoardLayerStack[] stacks, LayerStackBoardHole[] holes, LayerPair[] layerPairs)
		{
			Stacks = stacks.ToDictionarySafe(s => s.Id, s => s, performAssertion: false);
			Holes = holes;
			LayerPairs = layerPairs;
		}

		public Dictionary<string, BoardLayerStack> Stacks { get; private set; }

		/// <summary>
		/// Searches the stacks in dictionary enumeration order and returns the first match.
		/// </summary>
		public BoardLayer GetOppositeLayer(int layerId)
		{
			return Stacks.Values.GetOppositeLayer(layerId);
		}

		public LayerStackBoardHole[] Holes { get; private set; }

		public LayerPair[] LayerPairs { get; private set; }

		/// <summary>
		/// Unlike the other properties, this one is publicly settable and is not set by the
		/// constructor.
		/// </summary>
		public TransmissionLineStructure TransmissionLines { get; set; }
	}
}
