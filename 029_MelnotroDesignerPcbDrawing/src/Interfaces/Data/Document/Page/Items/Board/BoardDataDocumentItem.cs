/*
 * Document item bound to a PCB board reference; it loads that board's data from the document's
 * repository on first access and rebuilds the lazy loader whenever the reference changes.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;

public abstract class BoardDataDocumentItem : ElementCollectionDocumentItem
{
	private IPcbBoardReference boardReference;

	private Lazy<IDocumentBoardData> boardData;

	public IDocumentBoardData BoardData => boardData?.Value;

	public IPcbBoardReference BoardReference
	{
		get
		{
			return boardReference;
		}
		set
		{
			if (Set(ref boardReference, value))
			{
				ResetBoardData();
			}
		}
	}

	protected BoardDataDocumentItem(DrawingDocument document, IPcbBoardReference boardReference = null)
		: base(document)
	{
		// Falls back to the document's reference; assigning through the property rather than the
		// field is what creates the loader.
		BoardReference = boardReference ?? document.BoardReference;
	}

	private void ResetBoardData()
	{
		boardData = new Lazy<IDocumentBoardData>(() => Document.BoardDataRepository.GetBoardData(BoardReference ?? Document.BoardReference));
	}

	/// <summary>
	/// Leaves the loader unset, so BoardData stays null until a BoardReference assignment that Set
	/// treats as a change.
	/// </summary>
	protected BoardDataDocumentItem(int id)
		: base(id)
	{
	}

	public virtual void ProcessItemUpdated(IPreferencesService preferencesService)
	{
	}

	public override bool NeedBoardData => true;
}
