namespace Melnotro.Infrastructure.UndoRedo
{
	/// <summary>
	/// The state manager class.
	/// </summary>
	public interface IStateManager
	{
		/// <summary>
		/// Gets the state.
		/// </summary>
		/// <value>
		/// The state.
		/// </value>
		object GetState();

		/// <summary>
		/// Restores the state.
		/// </summary>
		/// <param name="state">The state.</param>
		void RestoreState(object state);
	}
}
