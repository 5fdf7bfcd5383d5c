namespace Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement {
	/// <summary>
	/// Where a board primitive sits: on one layer or across a span of layers.
	/// </summary>
	public interface IPrimitivePlacement {
	}
}
