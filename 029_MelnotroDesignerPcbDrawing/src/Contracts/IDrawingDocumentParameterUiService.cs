namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Dialog service for picking a document parameter. The out value is only meaningful when the
/// method returns true.
/// </summary>
public interface IDrawingDocumentParameterUiService
{
	/// <summary>
	/// Retrieves a parameter name from the user after showing the drawing document param select window.
	/// </summary>
	/// <param name="document">Document objects whose parameters are being selected.</param>
	/// <param name="parameter">Formatted parameter name.</param>
	/// <returns>True if there is a selected parameter, false if user canceled the window.</returns>
	bool SelectParameter(DrawingDocument document, out string parameter);
}
