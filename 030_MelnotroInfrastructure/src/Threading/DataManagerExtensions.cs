namespace Melnotro.Infrastructure.Threading
{
	using System.Threading;
	using System.Threading.Tasks;

	/// <summary>
	/// <see cref="IDataManager"/> extensions.
	/// </summary>
	public static class DataManagerExtensions
	{
		/// <summary>
		/// Refreshes the state of the encapsulated data.
		/// Internally it executes the operation with id = "Refresh".
		/// </summary>
		/// <param name="dataManager">The data manager.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		public static Task Refresh(this IDataManager dataManager, CancellationToken cancellationToken = default(CancellationToken))
		{
			// Throws NotSupportedException when the manager has no operation with id "Refresh".
			return dataManager.Execute("Refresh", cancellationToken);
		}

		/// <summary>
		/// Executes an operation by <paramref name="operationId"/>.
		/// </summary>
		/// <param name="dataManager">The data manager.</param>
		/// <param name="operationId">The operation identifier.</param>
		/// <param name="cancellationToken">The cancellation token that can be used to cancel the operation.</param>
		public static Task Execute(this IDataManager dataManager, string operationId, CancellationToken cancellationToken = default(CancellationToken))
		{
			// An unknown id fails right away with NotSupportedException instead of returning a
			// faulted task.
			if (!dataManager.Operations.TryGetByKey(operationId, out var operation))
			{
				throw new System.NotSupportedException();
			}

			return operation.Execute(cancellationToken);
		}

		/// <summary>
		/// Executes an operation by <paramref name="operationId"/>.
		/// </summary>
		/// <typeparam name="TArgs">The type of the arguments.</typeparam>
		/// <param name="dataManager">The data manager.</param>
		/// <param name="operationId">The operation identifier.</param>
		/// <param name="args">The operation arguments.</param>
		/// <param name="cancellationToken">The cancellation token that can be used to cancel the operation.</param>
		public static Task Execute<TArgs>(this IDataManager dataManager, string operationId, TArgs args, CancellationToken cancellationToken = default(CancellationToken))
		{
			// Same lookup as the argument-free overload; args are handed on without a type check,
			// so a mismatch shows up only inside the operation's configurator casts.
			if (!dataManager.Operations.TryGetByKey(operationId, out var operation))
			{
				throw new System.NotSupportedException();
			}

			return operation.Execute(args, cancellationToken);
		}
	}
}
