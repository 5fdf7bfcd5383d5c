/*
 * A board layer that also exposes its BoardRoute sequence and an OptimizeRoutes call that takes
 * and returns nothing; any implementer must satisfy IBoardLayer too.
 */
using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.PcbProcessing.Processing.Algorithms;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers {
	public interface IRoutedLayer : IBoardLayer {
		IEnumerable<BoardRoute> Routes { get; }

		void OptimizeRoutes();
	}
}
