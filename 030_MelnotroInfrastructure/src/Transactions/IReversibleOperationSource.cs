using System;

namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// Ther reversible operation source.
	/// </summary>
	public interface IReversibleOperationSource
	{
		/// <summary>
		/// Occurs when new operation is recorded in this operation source.
		/// </summary>
		event EventHandler<ReversibleOperationEventArgs> NewOperation;
	}
}
