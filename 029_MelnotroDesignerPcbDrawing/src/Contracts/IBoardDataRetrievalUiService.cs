using System.Windows;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Provides means of extracting board data from PCB files and synchronizing the triggered from threads that are not the UI thread.
    /// </summary>
    public interface IBoardDataRetrievalUiService
    {
        /// <summary>
        /// Determines if the data in the drawing document is up to date (no PCB file updates occurred).
        /// </summary>
        /// <param name="document">Drawing document to verify.</param>
        /// <returns>True if the document is up to date.</returns>
        bool IsUpToDate(DrawingDocument document);

        /// <summary>
        /// Updates the cached board information if it is not up to date or it is missing.
        /// </summary>
        /// <param name="ui">Drawing document user interface service.</param>
        void UpdateBoardInformation(IDrawingDocumentUI ui);

        /// <summary>
        /// Retrieves the parameter values for a series of parameters from a PCB or project.
        /// </summary>
        DocumentParameters RetrieveDocumentParameters(DrawingDocument document, IDrawingDocumentUI ui, string boardName);

        /// <summary>
        /// Retrieves the board projections the settings ask for, added to the given information (new when null).
        /// </summary>
        BoardProjectionInformation RetrieveBoardProjectionInformation(DrawingDocument document, IDrawingDocumentUI ui, string boardName,
            BoardProjectionInformation retrievedInfo, BoardProjectionSettings projectionSettings);

        /// <summary>
        /// Retrieves the geometry of the given board layers, added to the given information (new when null).
        /// </summary>
        BoardLayersGeometryInformation RetrieveBoardLayersGeometry(DrawingDocument document, IDrawingDocumentUI ui, string boardName,
            BoardLayersGeometryInformation retrievedInfo, System.Collections.Generic.IEnumerable<uint> boardLayers);

        /// <summary>
        /// Retrieves all the board information for an item that has a dependency on the board.
        /// </summary>
        /// <param name="ui">Drawing document user interface service.</param>
        /// <param name="item">Item for which to retrieve the data.</param>
        /// <returns>True if any data was retrieved.</returns>
        bool RetrieveBoardInformationForItem(IDrawingDocumentUI ui, string boardName, DrawingDocumentItem item);

        /// <summary>
        /// Waits for all the board information retrieval tasks for a document to complete.
        /// </summary>
        /// <param name="document">Document for which to wait.</param>
        void WaitAllProjectionTasks(DrawingDocument document);
    }
}
