using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Provides means of extracting board data from PCB files.
    /// </summary>
    public interface IBoardDataRetrievalService
    {
        /// <summary>
        /// Updates the cached board information if it is not up to date or it is missing.
        /// </summary>
        /// <param name="context">Data retrieval context.</param>
        void UpdateBoardInformation(RetrieveDataContext context);

        /// <summary>
        /// Retrieves the parameter values for a series of parameters from a PCB or project.
        /// </summary>
        DocumentParameters RetrieveDocumentParameters(RetrieveDataContext context);

        /// <summary>
        /// Retrieves all the board information for an item that has a dependency on the board.
        /// </summary>
        /// <param name="context">Data retrieval context.</param>
        /// <param name="item">Item for which to retrieve the data.</param>
        /// <returns>True if any data was retrieved.</returns>
        bool RetrieveBoardInformationForItem(RetrieveDataContext context, DrawingDocumentItem item);

        /// <summary>
        /// Determines if the item had a dependency on the masterboard and requires board data.
        /// </summary>
        /// <param name="item">Item to verify.</param>
        /// <returns>True if the item requires board data.</returns>
        bool ItemRequiresBoardInformation(DrawingDocumentItem item);

        /// <summary>
        /// Model label names of the components shown in a variant with the given display settings.
        /// </summary>
        string[] GetVisibleComponentModelLabelNames(DrawingDocument document, string variantName,
            System.Collections.Generic.IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings);

        /// <summary>
        /// Retrieves the board projections the settings ask for, added to the given information (new when null).
        /// </summary>
        BoardProjectionInformation RetrieveBoardProjectionInformation(RetrieveDataContext context, BoardProjectionInformation retrievedInfo,
            BoardProjectionSettings projectionSettings);

        /// <summary>
        /// Retrieves the geometry of the given board layers, added to the given information (new when null).
        /// </summary>
        BoardLayersGeometryInformation RetrieveBoardLayersGeometry(RetrieveDataContext context, BoardLayersGeometryInformation retrievedInfo,
            System.Collections.Generic.IEnumerable<uint> boardLayers);
    }
}
