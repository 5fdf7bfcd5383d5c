namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides services that allow constructing <see cref="IDrawingItemEditor"/> objects.
/// </summary>
public interface IDrawingItemEditorFactory
{
	/// <summary>
	/// Attempts to get an editor object for the item being edited.
	/// </summary>
	/// <param name="data">Item edit data.</param>
	/// <returns>Item editor or null if not found.</returns>
	IDrawingItemEditor TryGetItemEditor(DrawingItemEditingData data);
}
