/*
 * Declares read and write operation entry points mirroring IOperationManager but taking a
 * DataAccessOperationContextFactory instead of an OperationContextFactory. Each returns a task
 * yielding a disposable IOperationScope; the generic overloads also take an args value and return
 * a scope whose Args is typed TArgs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Operations
{
	/// <summary>
	/// Because it inherits IOperationManager, implementers provide the OperationContextFactory
	/// overloads as well as these.
	/// </summary>
	public interface IDataAccessOperationManager<TOpCtx> : IOperationManager<TOpCtx>
	{
		/// <summary>
		/// The enter callback returns a Task and takes the scope and token; the exit callback takes
		/// only the scope.
		/// </summary>
		Task<IOperationScope<TOpCtx>> BeginReadOperation([NotNull] string operationName, [NotNull] DataAccessOperationContextFactory<TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> readerExitLockAction = null);
		Task<IOperationScope<TArgs, TOpCtx>> BeginReadOperation<TArgs>([CanBeNull] TArgs args, [NotNull] string operationName, [NotNull] DataAccessOperationContextFactory<TArgs, TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> readerExitLockAction = null);
		/// <summary>
		/// Same shape as the read overload; only the callback parameter names differ, so the method
		/// name alone marks a write.
		/// </summary>
		Task<IOperationScope<TOpCtx>> BeginWriteOperation([NotNull] string operationName, [NotNull] DataAccessOperationContextFactory<TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> writerExitLockAction = null);
		Task<IOperationScope<TArgs, TOpCtx>> BeginWriteOperation<TArgs>([CanBeNull] TArgs args, [NotNull] string operationName, [NotNull] DataAccessOperationContextFactory<TArgs, TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null, [CanBeNull] Action<IOperationScope<TOpCtx>> writerExitLockAction = null);
	}
}
