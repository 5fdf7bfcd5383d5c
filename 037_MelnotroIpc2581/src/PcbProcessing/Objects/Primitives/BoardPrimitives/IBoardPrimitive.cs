/*
 * Board primitives expose a net, a bounding box and a placement typed as IPrimitivePlacement, the
 * base of both single-layer and multilayer placements.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.PcbProcessing.Processing.Services;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives {
	public interface IBoardPrimitive {
		Net Net { get; }

		IPrimitivePlacement Placement { get; }

		Rectangle BoundingBox { get; }
	}
}
