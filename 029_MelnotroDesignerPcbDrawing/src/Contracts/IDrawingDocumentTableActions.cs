namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides support for doing table specific actions on a drawing document.
/// </summary>
public interface IDrawingDocumentTableActions
{
	/// <summary>
	/// Determines if InsertColumnRight() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanInsertColumnRight();

	/// <summary>
	/// Inserts a new column to the right of the selected column.
	/// </summary>
	void InsertColumnRight();

	/// <summary>
	/// Determines if InsertColumnLeft() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanInsertColumnLeft();

	/// <summary>
	/// Inserts a new column to the left of the selected column.
	/// </summary>
	void InsertColumnLeft();

	/// <summary>
	/// Determines if InsertRowAbove() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanInsertRowAbove();

	/// <summary>
	/// Inserts a new row above the selected row.
	/// </summary>
	void InsertRowAbove();

	/// <summary>
	/// Determines if InsertRowBelow() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanInsertRowBelow();

	/// <summary>
	/// Inserts a new row below the selected row.
	/// </summary>
	void InsertRowBelow();

	/// <summary>
	/// Determines if DeleteColumn() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanDeleteColumn();

	/// <summary>
	/// Deletes the selected column.
	/// </summary>
	void DeleteColumn();

	/// <summary>
	/// Determines if DeleteRow() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanDeleteRow();

	/// <summary>
	/// Deletes the selected row.
	/// </summary>
	void DeleteRow();

	/// <summary>
	/// Determines if MergeCells() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanMergeCells();

	/// <summary>
	/// Merges the selected cells into one cell.
	/// </summary>
	void MergeCells();

	/// <summary>
	/// Determines if UnmergeCell() can be executed.
	/// </summary>
	/// <returns>True if the action can be executed, false otherwise.</returns>
	bool CanUnmergeCell();

	/// <summary>
	/// Extracts the selected cell from the merged cell, if any.
	/// </summary>
	void UnmergeCell();
}
