using System;

namespace Melnotro.Infrastructure.UndoRedo
{
	/// <summary>
	/// The undo-redo entry reference.
	/// </summary>
	public interface IUndoRedoEntryReference
	{
		/// <summary>
		/// Gets the identifier.
		/// </summary>
		/// <value>
		/// The identifier.
		/// </value>
		Guid Id { get; }

		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		string Name { get; }
	}
}
