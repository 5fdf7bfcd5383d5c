using System;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.UndoRedo
{
	/// <summary>
	/// The undo scope.
	/// </summary>
	public interface IUndoScope : IDisposable
	{
		/// <summary>
		/// Adds the operation.
		/// </summary>
		/// <param name="operation">The operation.</param>
		void AddOperation(IReversibleOperation operation);

		/// <summary>
		/// Completes this instance.
		/// </summary>
		void Complete();
        /// <summary>
        /// Gets the frame.
        /// </summary>
        /// <value>
        /// The frame.
        /// </value>
        IReversibleOperationFrame Frame { get; }
	}
}
