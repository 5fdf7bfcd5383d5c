namespace Melnotro.Infrastructure.Validation
{
	/// <summary>
	/// Severity of <see cref="ValidationAnnotation"/>.
	/// </summary>
	public enum ValidationSeverity
	{
		/// <summary>
		/// Error.
		/// </summary>
		Error,
		/// <summary>
		/// Warning.
		/// </summary>
		Warning,
		/// <summary>
		/// Informational message.
		/// </summary>
		Info
	}
}
