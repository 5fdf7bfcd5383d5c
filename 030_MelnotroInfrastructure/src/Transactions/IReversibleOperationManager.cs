namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// The reversible operation manager.
	/// </summary>
	public interface IReversibleOperationManager
	{
		/// <summary>
		/// Creates a new reversible scope.
		/// </summary>
		/// <param name="isRevertOperation">if set to <c><c>true</c> [is revert operation].</c></param>
		/// <returns>ReversibleOperationNestedScope.</returns>
		ReversibleOperationNestedScope NewReversibleScope(bool isRevertOperation);
	}
}
