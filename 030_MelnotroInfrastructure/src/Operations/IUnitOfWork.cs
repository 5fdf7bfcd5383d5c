using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Operations
{
	/// <summary>
	/// A unit of work. Represents an operation wrapped and managed by a transaction.
	/// </summary>
	public interface IUnitOfWork : IDisposable
	{
		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		Guid Id { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is read only.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is read only; otherwise, <c>false</c>.
		/// </value>
		bool IsReadOnly { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is disposed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
		/// </value>
		bool IsDisposed { get; }

		/// <summary>
		/// Completes this instance.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>Task.</returns>
		Task Complete(CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Gets a value indicating whether this instance is completed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is completed; otherwise, <c>false</c>.
		/// </value>
		bool IsCompleted { get; }

		/// <summary>
		/// Gets the transaction scope items.
		/// </summary>
		/// <value>
		/// The transaction scope items.
		/// </value>
		[CanBeNull]
		IDictionary<object, object> TransactionScopeItems { get; }

		/// <summary>
		/// Gets the transaction.
		/// </summary>
		/// <value>
		/// The transaction.
		/// </value>
		[CanBeNull]
		Transaction Transaction { get; }

		/// <summary>
		/// Occurs when the inner transaction is commited.
		/// </summary>
		event EventHandler TransactionCommited;
	}
}
