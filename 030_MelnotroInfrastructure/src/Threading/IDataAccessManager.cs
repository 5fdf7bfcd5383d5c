using System;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Threading
{
	/// <summary>
	/// Access manager.
	/// </summary>
	public interface IDataAccessManager
	{
		/// <summary>
		/// Requests a read-only access to data.
		/// </summary>
		/// <param name="context">The optional context of access.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <param name="operationId">The optional operation identifier to use when creating new scope.</param>
		/// <param name="readerEnterLockActionAsync">The optional entering lock function.</param>
		/// <param name="readerExitLockAction">The optional exiting lock function.</param>
		/// <returns>
		/// A task that can be used to obtain the scope to gain an access to data.
		/// </returns>
		[NotNull, ItemNotNull]
		Task<IDataAccessManagerScope> ReadOnlyAccessAsync(object context = default(object), CancellationToken cancellationToken = default(CancellationToken), string operationId = null, [CanBeNull] Func<IDataAccessManagerScope, CancellationToken, Task> readerEnterLockActionAsync = null, [CanBeNull] Action<IDataAccessManagerScope> readerExitLockAction = null);

		/// <summary>
		/// Requests a read-write access to data.
		/// </summary>
		/// <param name="context">The optional context of access.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <param name="operationId">The optional operation identifier to use when creating new scope.</param>
		/// <param name="writerEnterLockActionAsync">The optional entering lock function.</param>
		/// <param name="writerExitLockAction">The optional exiting lock function.</param>
		/// <returns>
		/// A task that can be used to obtain the scope to gain an access to data.
		/// </returns>
		[NotNull, ItemNotNull]
		Task<IDataAccessManagerScope> AccessAsync(object context = default(object), CancellationToken cancellationToken = default(CancellationToken), [CanBeNull] string operationId = null, [CanBeNull] Func<IDataAccessManagerScope, CancellationToken, Task> writerEnterLockActionAsync = null, [CanBeNull] Action<IDataAccessManagerScope> writerExitLockAction = null);
	}
}
