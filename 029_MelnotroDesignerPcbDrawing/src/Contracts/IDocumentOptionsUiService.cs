namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Dialog service for document options; the return value tells the caller whether the source
/// document path changed.
/// </summary>
public interface IDocumentOptionsUiService
{
	/// <summary>
	/// Opens a dialog for choosing a drawing document's source document file path.
	/// </summary>
	/// <param name="document">Drawing document.</param>
	/// <param name="sourceDocumentPath">Current source document path.</param>
	/// <returns>True if the user has changed the source document path.</returns>
	bool ChangeSourceDocument(DrawingDocument document, string sourceDocumentPath);
}
