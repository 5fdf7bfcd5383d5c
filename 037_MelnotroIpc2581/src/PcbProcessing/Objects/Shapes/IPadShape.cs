namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
	/// <summary>
	/// A shape a pad or via can take on a layer (circle, rectangle, slot, thermal).
	/// </summary>
	public interface IPadShape : IShape {
	}
}
