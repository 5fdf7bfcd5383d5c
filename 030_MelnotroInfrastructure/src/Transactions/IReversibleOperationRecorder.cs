namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// The reversible operation recorder.
	/// </summary>
	public interface IReversibleOperationRecorder
	{
		/// <summary>
		/// Clears the journals.
		/// </summary>
		void EraseAll();

		/// <summary>
		/// Begins a recording of a new frame.
		/// </summary>
		/// <param name="manager">The manager.</param>
		/// <param name="context">The context.</param>
		/// <returns>ReversibleOperationFrame.</returns>
		IReversibleOperationFrame BeginFrameRecording(IReversibleOperationManager manager = null, object context = null);

		/// <summary>
		/// Ends a recording of the currently recorded frame.
		/// </summary>
		void EndFrameRecording();

		/// <summary>
		/// Records the specified operation.
		/// </summary>
		/// <param name="operation">The operation.</param>
		void Record(IReversibleOperation operation);

		/// <summary>
		/// Registers a reversible operation source.
		/// </summary>
		/// <param name="source">The source.</param>
		void RegisterSource(IReversibleOperationSource source);

		/// <summary>
		/// Unregisters a reversible operation source.
		/// </summary>
		/// <param name="source">The source.</param>
		void UnregisterSource(IReversibleOperationSource source);

		/// <summary>
		/// Reverts the specified operations.
		/// </summary>
		void RevertAll();
	}
}
