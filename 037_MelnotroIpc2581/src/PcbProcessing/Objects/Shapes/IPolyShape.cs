/*
 * Shape built from a list of open contour segments, with a first segment, a simplest-segment view,
 * and a split by outline width that returns a list of IShape.
 */
using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Processing.Algorithms;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
	public interface IPolyShape : IShape {
		List<INotClosedShape> ContourSegments { get; }

		INotClosedShape FirstSegment { get; }

		IEnumerable<SimpleNotClosedShape> SimplestContourSegments { get; }

		List<IShape> SplitRoutesByOutlineWidth();
	}
}
