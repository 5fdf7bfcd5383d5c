using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Collections;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Threading
{
	/// <summary>
	/// Exposes methods, properties and events for an entity that can provide shared access to data and manage operations on this data.
	/// </summary>
	public interface IDataManager
	{
		/// <summary>
		/// Gets the name of the data manager instance.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		string Name { get; }

		/// <summary>
		/// Gets the active operation, if any.
		/// </summary>
		/// <value>
		/// The active operation.
		/// </value>
		IDataManagerOperation ActiveOperation { get; }

		/// <summary>
		/// Gets the data manager state.
		/// </summary>
		/// <value>
		/// The data manager state.
		/// </value>
		DataManagerState State { get; }

		/// <summary>
		/// Gets the data manager previous state.
		/// </summary>
		/// <value>
		/// The data manager previous state.
		/// </value>
		DataManagerState PrevState { get; }

		/// <summary>
		/// Gets the error state reason.
		/// </summary>
		/// <value>
		/// The error state reason.
		/// </value>
		Exception ErrorStateReason { get; }

		/// <summary>
		/// A hased collection of all operations.
		/// </summary>
		[NotNull]
		IReadOnlyHashedCollection<string, IDataManagerOperation> Operations { get; }

		/// <summary>
		/// Requests to transition the current manager to <see cref="DataManagerState.Outdated"/> state, 
		/// and (optionally) clears the content of the managed data.
		/// </summary>
		/// <param name="clear">Determines if the current manager's content should be cleared.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>
		/// Task.
		/// </returns>
		Task Invalidate(bool clear, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Occurs when the data manager state changes.
		/// </summary>
		event EventHandler<DataManagerStateChangedEventArgs> StateChanged;

		/// <summary>
		/// Occurs when managed data changes.
		/// </summary>
		event EventHandler DataChanged;
	}
}
