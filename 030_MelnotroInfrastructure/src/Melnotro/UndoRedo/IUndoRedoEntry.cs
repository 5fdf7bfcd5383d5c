using Melnotro.Infrastructure.Transactions;
using Melnotro.Infrastructure.UndoRedo;

namespace Melnotro.UndoRedo
{
	/// <summary>
	/// The undo redo entry.
	/// </summary>
	public interface IUndoRedoEntry : IUndoRedoEntryReference, IReversibleOperation
	{
		/// <summary>
		/// Adds Undo and Redo beside the Apply and Revert it inherits from IReversibleOperation.
		/// </summary>
		void Undo();
		void Redo();
	}
}
