namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides services for creating drawing documents.
/// </summary>
public interface IDrawingDocumentFactory
{
	/// <summary>
	/// Creates an empty document.
	/// </summary>
	/// <returns>The newly created document.</returns>
	DrawingDocument CreateEmptyDocument();
}
