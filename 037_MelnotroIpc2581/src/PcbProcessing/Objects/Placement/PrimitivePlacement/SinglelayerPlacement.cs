/*
 * Holds one layer and one shape, set once in the constructor and read-only afterwards. The generic
 * parameters keep their concrete types for callers.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement {
	/// <summary>
	/// One shape on one layer.
	/// </summary>
	public class SinglelayerPlacement<TBoardLayer, TShape> : ISinglelayerPlacement<TBoardLayer, TShape>
		where TBoardLayer : IBoardLayer where TShape : IShape {

		public SinglelayerPlacement(TBoardLayer layer, TShape shape) {
			Layer = layer;
			Shape = shape;
		}

		public TBoardLayer Layer { get; private set; }

		public TShape Shape { get; private set; }
	}
}
