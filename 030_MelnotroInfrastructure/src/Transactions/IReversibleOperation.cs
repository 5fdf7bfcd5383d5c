namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// The reversible operation.
	/// </summary>
	public interface IReversibleOperation
	{
		/// <summary>
		/// Applies this instance.
		/// </summary>
		void Apply();

		/// <summary>
		/// Reverts this instance.
		/// </summary>
		void Revert();

		/// <summary>
		/// Determines whether this instance can be safely discarded. This method is used to optimize plain scenario when there is only one single instance of the operation is being recorded and
		/// this instance is reported to manager right after its revert method has been called. At this point if the check is successfull the instance is not written to the manager's journal but
		/// instead the currently recording frame is discarded.
		/// If the recording frame is not empty and the instance of the operation is an empty frame itself then it also can be discarded.
		/// Theoretically a consumer should check for this condition and should not create empty frames at all but sometimes there can be empty reversible operations for some reason, but it does not matter from exception safety
		/// point of few because empty frames are not recorded and have no side effects on recovery identifiers.
		/// </summary>
		/// <returns>Whether this instance can be discarded.</returns>
		bool IsEmpty();
	}

	/// <summary>
	/// The reversible operation frame.
	/// </summary>
	/// <seealso cref="Melnotro.Infrastructure.Transactions.IReversibleOperation"/>
	public interface IReversibleOperationFrame : IReversibleOperation
	{
		/// <summary>
		/// Gets the manager.
		/// </summary>
		/// <value>
		/// The manager.
		/// </value>
		IReversibleOperationManager Manager { get; }

		/// <summary>
		/// Gets the context.
		/// </summary>
		/// <value>
		/// The context.
		/// </value>
		object Context { get; }
	}
}
