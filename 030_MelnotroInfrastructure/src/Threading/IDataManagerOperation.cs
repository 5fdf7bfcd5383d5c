using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Threading
{
	/// <summary>
	/// Represents an operation defined on the data manager.
	/// </summary>
	public interface IDataManagerOperation
	{
		/// <summary>
		/// Gets the identifier of the operation.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		string Id { get; }

		/// <summary>
		/// Gets the description of the operation.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		[CanBeNull]
		string Description { get; }

		/// <summary>
		/// Gets the dependencies of the operation.
		/// </summary>
		/// <value>
		/// The dependencies.
		/// </value>
		[NotNull]
		IEnumerable<IDataManager> Dependencies { get; }

		/// <summary>
		/// Executes the current operation.
		/// </summary>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>Task.</returns>
		Task Execute(CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Executes the current operation.
		/// </summary>
		/// <param name="args">The argument.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>Task.</returns>
		Task Execute<TArgs>([CanBeNull] TArgs args, CancellationToken cancellationToken = default(CancellationToken));
	}
}
