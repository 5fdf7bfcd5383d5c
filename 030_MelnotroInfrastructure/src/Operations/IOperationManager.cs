using System;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Operations
{
	/// <summary>
	/// Operation context factory.
	/// </summary>
	/// <param name="operationName">The operation name..</param>
	/// <param name="operationId">The optional operation identifier.</param>
	/// <param name="isReadOnly">if set to <c>true</c> flag indicates a read-only operation.</param>
	/// <returns></returns>
	public delegate Task<TOpCtx> OperationContextFactory<TOpCtx>([NotNull] string operationName, [CanBeNull] string operationId, bool isReadOnly);

	/// <summary>
	/// Operation context factory with argument.
	/// </summary>
	/// <param name="operationName">The operation name..</param>
	/// <param name="operationId">The optional operation identifier.</param>
	/// <param name="isReadOnly">if set to <c>true</c> flag indicates a read-only operation.</param>
	/// <param name="args">The additional arguments.</param>
	/// <returns></returns>
	public delegate Task<TOpCtx> OperationContextFactory<TArgs, TOpCtx>([NotNull] string operationName, [CanBeNull] string operationId, bool isReadOnly, TArgs args);

	/// <summary>
	/// Begins named read or write operations, each yielding a disposable IOperationScope whose
	/// context comes from the given factory.
	/// </summary>
	public interface IOperationManager<TOpCtx>
	{
		/// <summary>
		/// The factory receives the operation name, the optional id and a read-only flag, and its
		/// task yields the context exposed by the scope.
		/// </summary>
		Task<IOperationScope<TOpCtx>> BeginReadOperation([NotNull] string operationName, [NotNull] OperationContextFactory<TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> readerExitLockAction = null);
		/// <summary>
		/// The args are handed to the factory as its last parameter and come back typed through the
		/// returned scope.
		/// </summary>
		Task<IOperationScope<TArgs, TOpCtx>> BeginReadOperation<TArgs>([CanBeNull] TArgs args, [NotNull] string operationName, [NotNull] OperationContextFactory<TArgs, TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> readerExitLockAction = null);
		/// <summary>
		/// The enter action is asynchronous and takes the cancellation token; the exit action is
		/// synchronous and takes only the scope.
		/// </summary>
		Task<IOperationScope<TOpCtx>> BeginWriteOperation([NotNull] string operationName, [NotNull] OperationContextFactory<TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> writerExitLockAction = null);
		/// <summary>
		/// Typed-args write overload; args may be null and still reach the factory.
		/// </summary>
		Task<IOperationScope<TArgs, TOpCtx>> BeginWriteOperation<TArgs>([CanBeNull] TArgs args, [NotNull] string operationName, [NotNull] OperationContextFactory<TArgs, TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> writerExitLockAction = null);
	}
}
