namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// The mode of operation for data source when detecting errors during validation.
	/// </summary>
	public enum DataSourceValidationNotificationMode
	{
		/// <summary>
		/// No validation is perfomed.
		/// </summary>
		None,
		/// <summary>
		/// Validation errors will only trigger a notification to the user.
		/// </summary>
		Message,
		/// <summary>
		/// Validation errors will cause an exception in the current transaction and will trigger a notification to the user.
		/// </summary>
		Exception,
		/// <summary>
		/// Validation is performed on every commit; its errors stay in the data source's validation result.
		/// </summary>
		Always,
		/// <summary>
		/// The data context is validated when a transaction commits; its errors stay in the data source's validation result.
		/// </summary>
		DataContextPostCommit
	}
}
