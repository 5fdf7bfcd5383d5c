using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.UndoRedo
{
	/// <summary>
	/// The undo recorder.
	/// </summary>
	public interface IUndoRecorder
	{
		/// <summary>
		/// Begins a scope.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns>UndoScope.</returns>
		IUndoScope BeginScope(string name);

		/// <summary>
		/// Appends the frame.
		/// </summary>
		/// <param name="frame">The frame.</param>
		/// <returns>UndoScope.</returns>
		IUndoScope AppendScope(IReversibleOperationFrame frame);

		/// <summary>
		/// Registers a state manager.
		/// </summary>
		/// <param name="stateManager">The state manager.</param>
		void RegisterStateManager(IStateManager stateManager);

		/// <summary>
		/// Unregisters a state manager.
		/// </summary>
		/// <param name="stateManager">The state manager.</param>
		void UnregisterStateManager(IStateManager stateManager);

		/// <summary>
		/// Gets the last frame.
		/// </summary>
		/// <value>
		/// The last frame.
		/// </value>
		IReversibleOperationFrame LastFrame { get; }
	}
}
