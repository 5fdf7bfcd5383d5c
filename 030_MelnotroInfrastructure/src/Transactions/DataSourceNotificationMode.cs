namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// The way data source handles commit phase notifications.
	/// </summary>
	public enum DataSourceNotificationMode
	{
		/// <summary>
		/// Do not implement committ phase notifications.
		/// </summary>
		None,
		/// <summary>
		/// Raise notification immediately before the end of transaction.
		/// </summary>
		BeforeCommit,
		/// <summary>
		/// Raise notification right after the end of transaction.
		/// </summary>
		AfterEnd,
	}
}
