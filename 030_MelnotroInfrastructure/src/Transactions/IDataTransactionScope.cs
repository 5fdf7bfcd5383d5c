using System;
using System.Collections.Generic;
using System.Transactions;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// A transaction scope for a set of data sources.
	/// </summary>
	public interface IDataTransactionScope : IDisposable
	{
		/// <summary>
		/// DataTransaction scope unique identifier.
		/// </summary>
		Guid Id { get; }

		/// <summary>
		/// Completes this instance.
		/// </summary>
		void Complete();

		/// <summary>
		/// Gets a value indicating whether this instance is completed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is completed; otherwise, <c>false</c>.
		/// </value>
		bool IsCompleted { get; }

		/// <summary>
		/// Gets a value indicating whether this scope IS NOT top-level. It can be top-level, if the transaction scope is performed in <see cref="TransactionScopeOption.Suppress"/> option. Otherwise, <c>false</c>.
		/// </summary>
		/// <value>
		/// <c>true</c> if top-level; otherwise, <c>false</c>.
		/// </value>
		bool IsOuter { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is rolling back.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is rolling back; otherwise, <c>false</c>.
		/// </value>
		bool IsRollingBack { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is rolled back.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is rolled back; otherwise, <c>false</c>.
		/// </value>
		bool IsRolledback { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is finished.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is finished; otherwise, <c>false</c>.
		/// </value>
		bool IsFinished { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is disposed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
		/// </value>
		bool IsDisposed { get; }

		/// <summary>
		/// Gets the .NET transaction object.
		/// </summary>
		/// <value>
		/// The transaction.
		/// </value>
		[CanBeNull]
		Transaction Transaction { get; }

		/// <summary>
		/// Gets the timeout of the transaction.
		/// </summary>
		/// <value>
		/// The timeout.
		/// </value>
		[CanBeNull]
		TimeSpan? Timeout { get; }

		/// <summary>
		/// Returns a new top-level scope.
		/// </summary>
		/// <returns>DataTransaction scope.</returns>
		/// <remarks>The returned scope is also top-level. If the current instance is top-level itself, <c>this</c> instance is returned.</remarks>
		[NotNull]
		IDataTransactionScope GetTopLevelScope();

		/// <summary>
		/// Returns a new outer scope.
		/// </summary>
		/// <returns>Transaction scope for outer-most <see cref="TransactionScope"/> object.</returns>
		/// <remarks>The returned scope IS NOT top-level. If the current scope is already the outermost scope, <c>this</c> instance is returned. If the current <see cref="IDataTransactionScope"/> is part of a "merged" <see cref="TransactionScope"/>, the new scope is returned for that outer <see cref="TransactionScope"/> as well.</remarks>
		[NotNull]
		IDataTransactionScope GetOuterScope();

		/// <summary>
		/// Gets the context.
		/// </summary>
		/// <value>
		/// The context.
		/// </value>
		[CanBeNull]
		object Context { get; }

		/// <summary>
		/// Gets the transaction scope items.
		/// </summary>
		/// <value>
		/// The transaction scope items.
		/// </value>
		IDictionary<object, object> Items { get; }

		/// <summary>
		/// Gets the body exception.
		/// </summary>
		/// <value>
		/// The body exception.
		/// </value>
		[CanBeNull]
		Exception BodyException { get; }

		/// <summary>
		/// Gets the exceptions that happened during a commit or rollback.
		/// </summary>
		/// <value>
		/// The commit exceptions.
		/// </value>
		[NotNull]
		IEnumerable<Exception> CommitExceptions { get; }

		/// <summary>
		/// Gets the rollback exceptions.
		/// </summary>
		/// <value>
		/// The rollback exceptions.
		/// </value>
		[NotNull]
		IEnumerable<Exception> RollbackExceptions { get; }

		/// <summary>
		/// Registers a reversible operation source.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <remarks>
		/// <para>This method does not add an op-source to the current reversible op-manager.</para>
		/// <para>In order to listen for new ops, the op-source itself must record itself in the current reversible op-manager using <see cref="IReversibleOperationManager.RecordOperationSource"/>.</para>
		/// </remarks>
		void RegisterReversibleOperationSource([NotNull] IReversibleOperationSource source);

		/// <summary>
		/// Unregisters a reversible operation source.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <remarks>
		/// <para>This method does not remove an op-source from the current reversible op-manager.</para>
		/// </remarks>
		void UnregisterReversibleOperationSource([NotNull] IReversibleOperationSource source);

		/// <summary>
		/// Determines whether this transaction scope is an active reversable operation apply.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is an active reversable operation apply, otherwise <c>false</c>.
		/// </value>
		bool IsReversibleApplyOperation { get; }

		/// <summary>
		/// Determines whether this transaction scope is an active reversable operation revert.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is an active reversable operation revert; otherwise <c>false</c>.
		/// </value>
		bool IsReversibleRevertOperation { get; }
	}
}
