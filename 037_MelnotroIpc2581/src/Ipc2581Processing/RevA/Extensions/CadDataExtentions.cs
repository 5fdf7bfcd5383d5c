/*
 * Extension methods that fill an IPC-2581 CadData element from one Board. AddBoard first registers
 * the board's viewed layers in the Layers list and in a single stackup group shared by all boards.
 * It then adds an outline layer for that board, and finally finds or creates the step named after
 * the board and hands the board to it. The SafeGet helpers create and attach anything missing on
 * first access, so later calls return the same instance. The caller's processedBoardLayers
 * dictionary collects each newly added BoardLayer by name, and the two nested comparers rank
 * layers through that dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.Ipc2581Processing.RevA;
using Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
	public static class CadDataExtentions
	{
		/// <summary>
		/// Orders stackup entries by the LayerPriority of the BoardLayer stored under their
		/// LayerOrGroupRef. Top-side layers (-100) come first, layers not listed in LayerPriority
		/// (0) come next, and bottom-side layers (100) come last.
		/// </summary>
		private class StackupLayerComparer : IComparer<StackupLayerType>
		{
			public StackupLayerComparer(Dictionary<string, BoardLayer> processedBoardLayers)
			{
				ProcessedBoardLayers = processedBoardLayers;
			}

			private Dictionary<string, BoardLayer> ProcessedBoardLayers { get; set; }

			public int Compare(StackupLayerType x, StackupLayerType y)
			{
				BoardLayer xLayer, yLayer;
				// A reference missing from the dictionary leaves the out value null, which
				// LayerPriority maps to 0, so an unknown layer sorts with internal ones instead of
				// throwing.
				ProcessedBoardLayers.TryGetValue(x.LayerOrGroupRef, out xLayer);
				int xLayerPriority = LayerPriority(xLayer);
				ProcessedBoardLayers.TryGetValue(y.LayerOrGroupRef, out yLayer);
				int yLayerPriority = LayerPriority(yLayer);
				return xLayerPriority.CompareTo(yLayerPriority);
			}
		}

		/// <summary>
		/// Same ordering as StackupLayerComparer, but the dictionary lookup uses the LayerType's
		/// Name.
		/// </summary>
		private class LayerComparer : IComparer<LayerType>
		{
			public LayerComparer(Dictionary<string, BoardLayer> processedBoardLayers)
			{
				ProcessedBoardLayers = processedBoardLayers;
			}

			private Dictionary<string, BoardLayer> ProcessedBoardLayers { get; set; }

			public int Compare(LayerType x, LayerType y)
			{
				BoardLayer xLayer, yLayer;
				ProcessedBoardLayers.TryGetValue(x.Name, out xLayer);
				int xLayerPriority = LayerPriority(xLayer);
				ProcessedBoardLayers.TryGetValue(y.Name, out yLayer);
				int yLayerPriority = LayerPriority(yLayer);
				return xLayerPriority.CompareTo(yLayerPriority);
			}
		}


		private const string BoardShapeName = "BoardShape";
		/// <summary>
		/// Every board's layers go into this one group, so a multi-board export has a single shared
		/// stackup group.
		/// </summary>
		private const string StackupGroupName = "AllStackupLayers";

		/// <summary>
		/// Builds a detached step named after the board; unlike SafeGetStep, it neither searches
		/// for nor adds the step to cadData.
		/// </summary>
		public static StepType CreateStepType(this CadDataType cadData, Board board)
		{
			var step = new StepType
			           	{
			           		Name = board.Name
			           	};
			return step;
		}

		/// <summary>
		/// Finds or creates a step by exact name, so a second call with the same name returns the
		/// step the first call added instead of adding a duplicate.
		/// </summary>
		public static StepType SafeGetStep(this CadDataType cadData, string stepName)
		{
			var steps = cadData.SafeGetSteps();
			var step = steps.FirstOrDefault(i => i.Name == stepName);
			if (step == null)
			{
				step = new StepType
				       	{
				       		Name = stepName
				       	};
				steps.Add(step);
			}
			return step;
		}

		public static List<LayerType> SafeGetLayers(this CadDataType cadData)
		{
			List<LayerType> layers = cadData.Layers;
			if (layers == null)
			{
				layers = new List<LayerType>();
				cadData.Layers = layers;
			}
			return layers;
		}

		public static List<StepType> SafeGetSteps(this CadDataType cadData)
		{
			List<StepType> steps = cadData.Steps;
			if (steps == null)
			{
				steps = new List<StepType>();
				cadData.Steps = steps;
			}
			return steps;
		}

		/// <summary>
		/// A new stackup starts with zero thickness and zero tolerances and OTHER as the
		/// measurement place; AddBoardLayers calls DefineInternalThickenss on it after adding
		/// layers.
		/// </summary>
		public static StackupType SafeGetStackup(this CadDataType cadData)
		{
			StackupType stackup = cadData.Stackup;
			if (stackup == null)
			{
				stackup = new StackupType
				          	{
				          		OverallThickness = 0.0,
				          		TolPlus = 0.0,
				          		TolMinus = 0.0,
				          		WhereMeasured = whereMeasuredType.OTHER
				          	};
				cadData.Stackup = stackup;
			}

			return stackup;
		}

		public static void AddBoard(this CadDataType cadData, Board board, DictionaryStandardType standard, 
			Dictionary<string, BoardLayer> processedBoardLayers, bool isWiseSupport)
		{
			// Gives each board its own outline layer: a board named "Main" gets "BoardShape_Main".
			string boardShapeName = string.Format("{0}_{1}", BoardShapeName, board.Name);
			// Board layers are added first and the outline layer second, so the layer named
			// boardShapeName already exists in cadData when step.AddBoard is given that name.
			AddBoardLayers(cadData,board, processedBoardLayers);
			SafeGetBoardOutlineLayer(cadData, boardShapeName);

			var step = cadData.SafeGetStep(board.Name);
			step.AddBoard(board, standard, boardShapeName, isWiseSupport);
		}

		/// <summary>
		/// Keeps only BoardLayer instances in board.Layers whose type IsViewedLayer accepts; all
		/// other objects in board.Layers are dropped.
		/// </summary>
		public static IEnumerable<BoardLayer> ViewedLayers(this Board board)
		{
			return board.Layers.OfType<BoardLayer>().Where(IsViewedLayer);
		}

		/// <summary>
		/// Returns the existing layer with this name or adds a BOARD_OUTLINE layer with no side and
		/// positive polarity; AddBoard ignores the return value and relies only on the layer being
		/// present.
		/// </summary>
		private static LayerType SafeGetBoardOutlineLayer(this CadDataType cadData, string boardShapeName)
		{
			List<LayerType> layers = cadData.SafeGetLayers();
			var boardOutline = layers.FirstOrDefault(i => i.Name == boardShapeName);
			if (boardOutline == null)
			{
				boardOutline =
					new LayerType
						{
							Name = boardShapeName,
							LayerFunction = layerFunctionType.BOARD_OUTLINE,
							Side = sideType.NONE,
							Polarity = polarityType.POSITIVE
						};
				layers.Add(boardOutline);
			}
			return boardOutline;
		}

		private static void AddBoardLayers(this CadDataType cadData, Board board, Dictionary<string, BoardLayer> processedBoardLayers)
		{
			List<LayerType> layers = cadData.SafeGetLayers();
			StackupType stackup = cadData.SafeGetStackup();
			StackupGroupType allStackupLayers = stackup.SafeGetStackupGroup(StackupGroupName);
			List<StackupLayerType> stackupLayers = allStackupLayers.SafeGetStackupLayers();

			var boardLayers = ViewedLayers(board).ToArray();

			// Stackup entries and layer entries are deduplicated separately, so a layer whose
			// stackup reference already exists can still add its LayerType, and the reverse also
			// holds.
			foreach (var layer in boardLayers)
			{
				var stackupGroupLayer = layer.ToStackupLayerType();
				if (!stackupLayers.Exists(i => i.LayerOrGroupRef == stackupGroupLayer.LayerOrGroupRef))
				{
					stackupLayers.Add(stackupGroupLayer);
				}

				var newLayer = layer.ToLayerType();
				if (!layers.Exists(i => i.Name == newLayer.Name))
				{
					layers.Add(newLayer);
					// A name enters processedBoardLayers only when its LayerType is newly added.
					// Dictionary.Add throws on a repeated key, so this stays sound only while the
					// dictionary and the layer list are filled together. When a later board has a
					// layer with the same name, the first board's BoardLayer is kept.
					processedBoardLayers.Add(layer.Name,layer);
				}
			}

			// Runs once per call, after the loop, on the whole stackup rather than on each layer.
			stackup.DefineInternalThickenss();
		}

		/// <summary>
		/// Top copper, overlay, paste and solder layers get -100, their bottom counterparts get
		/// 100, and null or any other layer gets 0; the comparers use only the relative order of
		/// these values.
		/// </summary>
		private static int LayerPriority(BoardLayer layer)
		{
			if (layer == null)
				return 0;
			switch (layer.Tv6Type)
			{
				case PCB.TV6_Layer.eV6_TopLayer:
					return -100;
				case PCB.TV6_Layer.eV6_BottomLayer:
					return 100;
				case PCB.TV6_Layer.eV6_TopOverlay:
					return -100;
				case PCB.TV6_Layer.eV6_BottomOverlay:
					return 100;
				case PCB.TV6_Layer.eV6_TopPaste:
					return -100;
				case PCB.TV6_Layer.eV6_BottomPaste:
					return 100;
				case PCB.TV6_Layer.eV6_TopSolder:
					return -100;
				case PCB.TV6_Layer.eV6_BottomSolder:
					return 100;
			}
			return 0;
		}

		/// <summary>
		/// Of the layer types mapped in LayerExtensions, only Dielectric is missing from this list,
		/// so dielectric layers never reach the layer list or the stackup through AddBoard.
		/// </summary>
		private static bool IsViewedLayer(BoardLayer layer)
		{
			return layer.LayerType == BoardLayerType.Legend
			       || layer.LayerType == BoardLayerType.Signal
			       || layer.LayerType == BoardLayerType.InternalPlane
			       || layer.LayerType == BoardLayerType.SolderMask
			       || layer.LayerType == BoardLayerType.PasteMask
			       || (layer.LayerType == BoardLayerType.Other)
			       || layer.LayerType == BoardLayerType.Documentation
			       || layer.LayerType == BoardLayerType.KeepOut
			       || layer.LayerType == BoardLayerType.DrillGuide
			       || layer.LayerType == BoardLayerType.Coverlay;
		}
	}
}
