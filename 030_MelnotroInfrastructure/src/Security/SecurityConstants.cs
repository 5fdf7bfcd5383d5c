namespace Melnotro.Infrastructure.Security
{
	/// <summary>
	/// Security constants.
	/// </summary>
	public static class SecurityConstants
	{
		/// <summary>
		/// The data contract namespace for security types.
		/// </summary>
		public const string ContractNamespace = "http://melnotro.example/ns/Security";
	}
}
