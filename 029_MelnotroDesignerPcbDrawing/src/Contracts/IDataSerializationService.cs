using System.IO;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Provides means of serializing and deserialization documents.
    /// </summary>
    public interface IDataSerializationService
    {
        /// <summary>
        /// Loads a document data from the specified stream.
        /// </summary>
        /// <param name="stream">Stream containing the serialized document data.</param>
        /// <returns>Document loaded from the stream.</returns>
        DrawingDocument LoadDocument(Stream stream);

        /// <summary>
        /// Saves the specified document data to the specified stream.
        /// </summary>
        /// <param name="document">Document data to save.</param>
        /// <param name="stream">Stream where to save the data.</param>
        /// <param name="useCompression">Specifies if the document data should be compressed.</param>
        void SaveDocument(DrawingDocument document, Stream stream, bool useCompression = true);
    }
}
