using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers {
	/// <summary>
	/// Объекты, реализующие интерфейс IBoardLayer, должны
	/// содержать одноименное свойству класса перечисление и
	/// список примитивов на слое (если есть).
	/// </summary>
	public interface IBoardLayer {
		string Name { get; }

		BoardLayerType LayerType { get; set; }

		/// <summary>
		/// Thickness is in InternalMeasure, not a file unit, so conversion is needed on export.
		/// </summary>
		InternalMeasure Thickness { get; set; }

		BoardLayerSide LayerSide { get; set; }

		string Material { get; set; }

		/// <summary>
		/// Only a getter: callers add and remove primitives in the returned list instead of
		/// replacing it.
		/// </summary>
		List<IBoardPrimitive> Primitives { get; }

		PCB.TV6_Layer Tv6Type { get; }

		PCB.V7_LayerBase V7Layer { get; }
	}
}
