namespace Melnotro.Infrastructure.Serialization
{
	/// <summary>
	/// Serialization constants.
	/// </summary>
	public static class SerializationConstants
	{
		/// <summary>
		/// The data contract namespace for serialization types.
		/// </summary>
		public const string ContractNamespace = "http://melnotro.example/ns/Serialization";
	}
}
