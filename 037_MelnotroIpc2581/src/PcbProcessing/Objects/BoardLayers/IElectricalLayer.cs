namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers {
	/// <summary>
	/// A copper layer (signal or internal plane) that carries nets.
	/// </summary>
	public interface IElectricalLayer : IRoutedLayer {
	}
}
