namespace Melnotro.Infrastructure.Threading
{
	/// <summary>
	/// States for the data manager class.
	/// </summary>
	public enum DataManagerState
	{
		/// <summary>
		/// States a data manager reports; Invalidate requests a move to Outdated.
		/// </summary>
		Outdated,
		Actual,
		Canceled,
		Error,
		Transitioning
	}
}
