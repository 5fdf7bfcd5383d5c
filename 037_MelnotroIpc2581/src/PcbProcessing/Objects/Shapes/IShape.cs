namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
	/// <summary>
	/// Объекты, реализующие интерфейс IShape, должна иметь одноименное
	/// свойству класса перечисление. 
	/// Данный интерфейс позволяет задавать возможный набор видов фигур, которые может принимать данный объект.
	/// </summary>
	public interface IShape {
		/// <summary>
		/// Every shape carries an outline width and box, including closed ones.
		/// </summary>
		BoardPoint BasePoint { get; }
		InternalMeasure OutlineWidth { get; }
		Rectangle BoundingBox { get; }
	}
}
