namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides means for importing documents from file.
/// </summary>
public interface IDocumentImportService
{
	/// <summary>
	/// Imports a document from the specified file.
	/// </summary>
	/// <param name="documentFileName">File from which to load the document.</param>
	/// <returns>Document loaded from the specified file.</returns>
	DrawingDocument ImportDocument(string documentFileName);
}
