using DXP;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
	/// <summary>
	/// Provides services for querying and managing the user interface open for a drawing document.
	/// </summary>
	public interface IDrawingDocumentUiService
	{
		/// <summary>
		/// Registers a drawing document UI object.
		/// </summary>
		/// <param name="document">Drawing document.</param>
		/// <param name="ui">Drawing document UI.</param>
		void RegisterDrawingDocumentUi(DrawingDocument document, IDrawingDocumentUI ui);

		/// <summary>
		/// Unregisters the drawing document UI.
		/// </summary>
		/// <param name="document">Drawing document.</param>
		void UnregisterDrawingDocumentUi(DrawingDocument document);

		/// <summary>
		/// Gets the document UI object for the corresponding document.
		/// </summary>
		/// <param name="document">Document for which to get the UI.</param>
		/// <returns>UI object or null if not found.</returns>
		IDrawingDocumentUI GetDocumentUi(DrawingDocument document);

		/// <summary>
		/// Finds a document UI object by documents file name.
		/// </summary>
		/// <param name="fileName">Document file name.</param>
		/// <returns>UI object or null if not found.</returns>
		IDrawingDocumentUI FindDocumentUiByFileName(string fileName);

		/// <summary>
		/// Notifies the document UI object that a document has been renamed.
		/// </summary>
		/// <param name="oldName">Old file name.</param>
		/// <param name="newName">New file name.</param>
		void DocumentRenamed(string oldName, string newName);

		/// <summary>
		/// Propagates a DXP notification to UI objects
		/// </summary>
		void PropagateDxpNotification(INotification notification);
	}
}
