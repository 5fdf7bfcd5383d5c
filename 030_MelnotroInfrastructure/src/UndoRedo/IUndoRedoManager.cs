/*
 * Keeps undo and redo entries: AddEntry takes a full IUndoRedoEntry, while UndoEntries and
 * RedoEntries are typed as IUndoRedoEntryReference, giving Id and Name.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.UndoRedo
{
	public interface IUndoRedoManager
	{
		void Reset();

		void AddEntry(Melnotro.UndoRedo.IUndoRedoEntry entry);

		void Undo();

		void Undo(Guid untilEntryId);

		void Redo();

		void Redo(Guid untilEntryId);

		bool CanUndo { get; }

		bool CanRedo { get; }

		IEnumerable<IUndoRedoEntryReference> UndoEntries { get; }

		IEnumerable<IUndoRedoEntryReference> RedoEntries { get; }
	}
}
