using System;
using System.Transactions;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Operations
{
	/// <summary>
	/// An Operation scope.
	/// </summary>
	/// <typeparam name="TOpCtx"></typeparam>
	/// <seealso cref="System.IDisposable" />
	public interface IOperationScope<out TOpCtx> : IDisposable
	{
		/// <summary>
		/// Gets the operation name.
		/// </summary>
		/// <value>
		/// The operation name.
		/// </value>
		[CanBeNull]
		string OperationName { get; }

		/// <summary>
		/// Gets the operation identifier.
		/// </summary>
		/// <value>
		/// The operation identifier.
		/// </value>
		[CanBeNull]
		string OperationId { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is read only.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is read only; otherwise, <c>false</c>.
		/// </value>
		bool IsReadOnly { get; }

		/// <summary>
		/// Gets the arguments.
		/// </summary>
		/// <value>
		/// The arguments.
		/// </value>
		[CanBeNull]
		object Args { get; }

		/// <summary>
		/// Gets the context.
		/// </summary>
		/// <value>
		/// The context.
		/// </value>
		[CanBeNull]
		TOpCtx OperationContext { get; }
	}

	/// <summary>
	/// An Operation scope with arguments.
	/// </summary>
	/// <typeparam name="TArgs"></typeparam>
	/// <typeparam name="TOpCtx"></typeparam>
	/// <seealso cref="Melnotro.Infrastructure.Operations.IOperationScope{TOpCtx}" />
	public interface IOperationScope<out TArgs, out TOpCtx> : IOperationScope<TOpCtx>, IDisposable
	{
		/// <summary>
		/// Gets the arguments.
		/// </summary>
		/// <value>
		/// The arguments.
		/// </value>
		[CanBeNull]
		new TArgs Args { get; }
	}
}
