/*
 * Loads and saves drawing documents as DataContract XML, which may be LZ4-compressed. Loading
 * checks the stream's first characters to choose plain or decompressing input. It then
 * deserializes a DrawingDocumentData, satisfies its imports through the MEF-imported composition
 * service and converts it to a DrawingDocument. Saving converts the document and serializes it the
 * other way, compressing by default.
 */
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using K4os.Compression.LZ4.Legacy;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDataSerializationService))]
    public class DataSerializationService : IDataSerializationService
    {
        private const string LoadingErrorMessage = "Unable to load drawing document - data is invalid.";

        [Import]
        private IComponentCompositionService componentCompositionService;

        public DrawingDocument LoadDocument(Stream stream)
        {
            // Detection reads ahead and then seeks back to the start, so the incoming stream must
            // support seeking.
            var isCompressed = IsCompressed(stream);
            var genericStream = stream;
            if (isCompressed)
            {
                genericStream = new LZ4Stream(stream, LZ4StreamMode.Decompress);
            }

            return LoadDocumentV1(genericStream);
        }

        private DrawingDocument LoadDocumentV1(Stream stream)
        {
            // MaxItemsInObjectGraph is raised to int.MaxValue so that large object graphs are not
            // refused by the serializer's default item limit.
            DataContractSerializerSettings settings = new DataContractSerializerSettings
            {
                KnownTypes = null,
                MaxItemsInObjectGraph = int.MaxValue,
                IgnoreExtensionDataObject = false,
                PreserveObjectReferences = false,
                DataContractResolver = new DataTypeResolver()
            };

            DataContractSerializer serializer = new DataContractSerializer(typeof(DrawingDocumentData), settings);
            DrawingDocumentData drawingDocumentData;
            try
            {
                drawingDocumentData = (DrawingDocumentData)serializer.ReadObject(stream);
            }
            catch (System.Exception ex)
            {
                // Any read failure, whatever its type, becomes an InformationMessageException with
                // the fixed message, and the original error is kept as the inner exception.
                throw new InformationMessageException(LoadingErrorMessage, ex);
            }
            // Imports are filled on the data object before ToObject runs, so the conversion can
            // use them.
            componentCompositionService.SatisfyImportsOnce(drawingDocumentData);
            return drawingDocumentData.ToObject();
        }

        private bool IsCompressed(Stream stream)
        {
            // The reader is left undisposed, because disposing a StreamReader would close the
            // caller's stream.
            var reader = new StreamReader(stream);
            var buffer = new char["<Doc".Length];
            var readRes = reader.Read(buffer, 0, buffer.Length);
            if (readRes < buffer.Length)
            {
                return true;
            }
            stream.Seek(0, SeekOrigin.Begin);
            // Plain documents begin with the text "<Doc", and any other four characters count as
            // compressed.
            return "<Doc" != new string(buffer);
        }

        private int GetDocumentVersion(Stream stream)
        {
            // Returns the integer from the root's first direct child named FormatVersion, matched
            // by local name so any namespace fits. A missing root or element throws
            // FormatException.
            var root = XDocument.Load(stream).Root;
            if (root == null)
            {
                throw new System.FormatException();
            }

            XElement version = null;
            foreach (var child in root.Elements())
            {
                if (child.Name.LocalName == "FormatVersion")
                {
                    version = child;
                    break;
                }
            }
            
            if (version == null)
            {
                throw new System.FormatException();
            }

            return int.Parse(version.Value);
        }

        public void SaveDocument(DrawingDocument document, Stream stream, bool useCompression = true)
        {
            // Blocks until the board's pending projection tasks, if any, finish before the
            // document is converted.
            document.BoardData.ProjectionTasks?.Wait();
            var genericStream = stream;
            if (useCompression)
            {
                // The compressing wrapper leaves the caller's stream open; disposing it below
                // writes the last block.
                genericStream = new LZ4Stream(stream, LZ4StreamMode.Compress);
            }
            var serializer = new DataContractSerializer(typeof(DrawingDocumentData));
            var foo = DrawingDocumentData.FromObject(document, componentCompositionService);
            serializer.WriteObject(genericStream, foo);
            if (useCompression)
            {
                genericStream.Dispose();
            }
        }
    }
}
