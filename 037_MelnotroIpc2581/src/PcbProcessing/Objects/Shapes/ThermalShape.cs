namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes {
	/// <summary>
	/// Примитив связки.
	/// </summary>
	public enum ThermalShape {
		/// <summary>
		///     Круглая.
		/// </summary>
		Round = 0,

		/// <summary>
		///     Квадратная.
		/// </summary>
		Square = 1
	}
}
