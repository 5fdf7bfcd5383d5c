/*
 * Extension methods that expose schematic server iteration as lazy enumerables. The iterator-based
 * methods create an iterator on the container and walk it until it returns null. They destroy the
 * iterator in a finally block, which runs when enumeration finishes or when the caller disposes
 * the enumerator early, for example by breaking out of a foreach.
 */
using System.Collections.Generic;
using DXP;
using SCH;

namespace Melnotro.Designer.PcbDrawing.Import.Sch {
	internal static class SchHelper {
		internal static IEnumerable<ISch_GraphicalObject> GetSheetPrimitives(this ISch_BasicContainer container) {
			ISch_Iterator iterator = container.SchIterator_Create();
			try {
				ISch_BasicContainer sheetPrimitive = iterator.FirstSchObject();
				while (sheetPrimitive != null) {
					// The as-cast yields null for an object that isn't an ISch_GraphicalObject,
					// and iteration carries on either way.
					yield return sheetPrimitive as ISch_GraphicalObject;
					sheetPrimitive = iterator.NextSchObject();
				}
			} finally {
				container.SchIterator_Destroy(ref iterator);
			}
		}

		internal static IEnumerable<ISch_Parameter> GetParameters(this ISch_BasicContainer container) {
			ISch_Iterator iterator = container.SchIterator_Create();
			try {
				TObjectSet objectSet = new TObjectSet(TObjectId.eParameter);
				iterator.AddFilter_ObjectSet(objectSet);
				// The filter limits the walk to parameters, and first-level depth keeps it to the
				// container's direct children.
				iterator.SetState_IterationDepth(TIterationDepth.eIterateFirstLevel);
				ISch_Parameter parameter = iterator.FirstSchObject() as ISch_Parameter;
				while (parameter != null) {
					yield return parameter;
					parameter = iterator.NextSchObject() as ISch_Parameter;
				}
			} finally {
				container.SchIterator_Destroy(ref iterator);
			}
		}

		internal static IEnumerable<Point> GetVertices(this ISch_Polyline polyline) {
			int verticesCount = polyline.GetState_VerticesCount();
			// Vertex indices are 1-based and inclusive: a count of 3 yields vertices 1, 2 and 3,
			// and a count of 0 yields nothing.
			for (int i = 1; i <= verticesCount; i++) {
				yield return polyline.GetState_Vertex(i);
			}
		}

		internal static IEnumerable<Point> GetVertices(this ISch_Polygon polygon) {
			int verticesCount = polygon.GetState_VerticesCount();
			for (int i = 1; i <= verticesCount; i++) {
				yield return polygon.GetState_Vertex(i);
			}
		}
	}
}
