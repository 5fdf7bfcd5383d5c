/*
 * A placement tied to one layer and one shape; both type parameters are covariant, so it converts
 * to ISinglelayerPlacement<IBoardLayer, IShape>.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement {
	public interface ISinglelayerPlacement<out TBoardLayer, out TShape> : IPrimitivePlacement
		where TBoardLayer : IBoardLayer where TShape : IShape {

		TBoardLayer Layer { get; }

		TShape Shape { get; }
	}
}
