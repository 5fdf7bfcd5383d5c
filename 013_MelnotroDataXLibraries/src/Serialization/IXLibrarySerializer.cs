using System;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Serializes a whole library through a unit of work. CanDeserialize reads the header from the
    /// stream, so the stream position advances unless the caller rewinds it before Deserialize.
    /// MinReaderVersion gates which readers can open the output.
    /// </summary>
    public interface IXLibrarySerializer
    {
        /// <summary>
        /// Gets the value serializer used for property values.
        /// </summary>
        IXLibValueSerializer ValueSerializer { get; }
        
        /// <summary>
        /// Gets the serializer version.
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Gets the minimum version that is required to read files that were serialized using this serializer.
        /// </summary>
        Version MinReaderVersion { get; }

        /// <summary>
        /// Checks if the library can be serialized using the serializer
        /// </summary>
        Task<bool> CanSerialize(IXLibraryUnitOfWork unitOfWork);

        /// <summary>
        /// Checks if the library can be desrialized using the serializer.
        /// </summary>
        Task<LibraryHeaderDto> CanDeserialize(Stream stream);

        /// <summary>
        /// Serializes a library to a stream.
        /// </summary>
        Task Serialize(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress = null);

        /// <summary>
        /// Deserializes a library from a stream.
        /// </summary>
        Task Deserialize(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken, IProgress<double> progress = null);
    }

    /// <summary>
    /// Data contract enum, so members serialize by name. Renaming a member breaks existing data,
    /// while appending new ones is safe for readers.
    /// </summary>
    [DataContract(Namespace="http://xlibraries.example/ns/Data/XLibraries")]
    public enum XLibSerializationMethod
    {
        [EnumMember]
        DataContract,

        [EnumMember]
        Xml,

        [EnumMember]
        Binary,
    }
}
