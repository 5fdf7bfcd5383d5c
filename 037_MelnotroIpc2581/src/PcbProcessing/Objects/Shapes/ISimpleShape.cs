namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
	/// <summary>
	/// A shape drawn as one primitive (line, arc, circle, slot), as opposed to an IPolyShape.
	/// </summary>
	public interface ISimpleShape : IShape {
	}
}
