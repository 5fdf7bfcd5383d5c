using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Provides common serialization/deserialization routines.
    /// </summary>
    public static class XLibSerializationHelper
    {
        /// <summary>
        /// Gets current (up to date) XLib serializer.
        /// </summary>
        public static IXLibrarySerializer DefaultSerializer { get; } = new XLibraryXmlSerializer_V1_4();

        /// <summary>
        /// Gets current (up to date) XLib value serializer.
        /// </summary>
        public static IXLibValueSerializer DefaultValueSerializer => DefaultSerializer.ValueSerializer;

        /// <summary>
        /// Built on first access, when the type initializer has already set DefaultSerializer, so
        /// the first entry is never null. List order has no effect because every caller sorts by
        /// Version.
        /// </summary>
        private static readonly Lazy<IEnumerable<IXLibrarySerializer>> allSerializers =
            new Lazy<IEnumerable<IXLibrarySerializer>>(
                () => new IXLibrarySerializer[]
                {
                    DefaultSerializer,
                    new XLibraryXmlSerializer_V1_2(),
                    new XLibraryXmlSerializer_V1_1(),
                    new XLibraryXmlSerializer_V1_0()
                });

        /// <summary>
        /// Gets list of all XLib serializers available.
        /// </summary>
        public static IEnumerable<IXLibrarySerializer> AllSerializers => allSerializers.Value;

        /// <summary>
        /// Serializes XLibrary to <paramref name="stream" /> using default serialization method.
        /// Only entities holding changes (<see cref="IXLibraryEntity.IsChanged" />) are saved. If XLibrary paging is used,
        /// entities currently not loaded to memory are accessed,
        /// loaded from paging source and saved to output stream as well.
        /// </summary>
        /// <param name="version">XLibrary version to serialize into (effectively, serialization method to use). If null (current value), serialization sequentially attempts to run all available serializers until one indicates ability to serialize data.</param>
        /// <param name="stream">Destination XML-file.</param>
        /// <param name="unitOfWork">A library object to be serialized.</param>
        /// <param name="cancellationToken">Serialization cancellation token.</param>
        /// <param name="progress">Serialization progress (value is normalized to 0..1 range).</param>
        public static Task Serialize(Stream stream, IXLibraryUnitOfWork unitOfWork,
            CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null,
            Version version = null)
        {
            // Uses the built-in set of serializers from AllSerializers.
            return Serialize(stream, unitOfWork, AllSerializers, cancellationToken, progress, version);
        }

        /// <summary>
        /// Serializes XLibrary to <paramref name="stream" /> using <paramref name="serializers" />.
        /// Serializers are sorted by their version in decreasing order.
        /// Serialization is performed sequentially among serializers until one indicates ability to serialize <paramref name="unitOfWork" />
        /// via <see cref="IXLibrarySerializer.CanSerialize" />.
        /// Only entities holding changes (<see cref="IXLibraryEntity.IsChanged" />) are saved. If XLibrary paging is used,
        /// entities currently not loaded to memory are accessed,
        /// loaded from paging source and saved to output stream as well.
        /// </summary>
        /// <param name="version">XLibrary version to serialize into (effectively, serialization method to use). If null (current value), serialization sequentially attempts to run all available serializers until one indicates ability to serialize data.</param>
        /// <param name="stream">Destination XML-file.</param>
        /// <param name="unitOfWork">A library object to be serialized.</param>
        /// <param name="serializers">Serializers to enumerate.</param>
        /// <param name="cancellationToken">Serialization cancellation token.</param>
        /// <param name="progress">Serialization progress (value is normalized to 0..1 range).</param>
        public static async Task Serialize(Stream stream, IXLibraryUnitOfWork unitOfWork,
            IEnumerable<IXLibrarySerializer> serializers, CancellationToken cancellationToken = default(CancellationToken),
            IProgress<double> progress = null, Version version = null)
        {
            var orderedSerializers = serializers;
            if (version != null)
            {
                orderedSerializers = orderedSerializers.Where(x => x.Version == version);
            }
            // Newest format first, so the newest serializer that accepts the unit of work is the
            // one used.
            orderedSerializers = orderedSerializers.OrderByDescending(x => x.Version);

            IXLibrarySerializer serializer = null;
            // Probes run one at a time and stop at the first true. Unlike the deserialize path, an
            // exception from CanSerialize is not caught and ends the call.
            foreach (var orderedSerializer in orderedSerializers)
            {
                if (await orderedSerializer.CanSerialize(unitOfWork))
                {
                    serializer = orderedSerializer;
                    break;
                }
            }

            // Reached when the list is empty, the version filter removed every entry, or every
            // serializer declined.
            if (serializer == null)
            {
                throw new Exception("XLibrary data model serializer is not available");
            }

            // The cancellation token and progress reach only the chosen serializer; serializer
            // selection itself cannot be cancelled.
            await serializer.Serialize(stream, unitOfWork, cancellationToken, progress);
        }

        /// <summary>
        /// Extracts header info from XLibrary using default serializers. Serializers are sorted by their version in decreasing order.
        /// Deserialization is performed sequentially among serializers until one indicates ability to deserialize <paramref name="stream" />
        /// via <see cref="IXLibrarySerializer.CanDeserialize" />. If exception occurs during checking for ability to deserialize,
        /// it is caught and saved for subsequent throwing if actual serializer not found. In this case exception of the earliest (most
        /// appropriate in the sense of serializers version) serializer is thrown.
        /// </summary>
        /// <param name="stream">Source XMLIB-file.</param>
        /// <returns>Type of deserialization strategy.</returns>
        public static Task<DeserializeHeaderResult> DeserializeHeader(Stream stream)
        {
            return DeserializeHeader(stream, AllSerializers);
        }

        /// <summary>
        /// Extracts header info from XLibrary using <paramref name="serializers" />. Serializers are sorted by their version in decreasing order.
        /// Deserialization is performed sequentially among serializers until one indicates ability to deserialize <paramref name="stream" />
        /// via <see cref="IXLibrarySerializer.CanDeserialize" />. If exception occurs during checking for ability to deserialize,
        /// it is caught and saved for subsequent throwing if actual serializer not found. In this case exception of the earliest (most
        /// appropriate in the sense of serializers version) serializer is thrown.
        /// </summary>
        /// <param name="stream">Source XMLIB-file.</param>
        /// <param name="serializers">Serializers to enumerate.</param>
        /// <returns>Type of deserialization strategy.</returns>
        public static async Task<DeserializeHeaderResult> DeserializeHeader(Stream stream,
            IEnumerable<IXLibrarySerializer> serializers)
        {
            // A non-seekable source is copied whole into memory so that each probe can rewind.
            // Memory grows with the stream length, and the copy takes no cancellation token.
            var seekableStream = stream;
            if (!stream.CanSeek)
            {
                seekableStream = new MemoryStream();
                await stream.CopyToAsync(seekableStream);
                seekableStream.Position = 0;
            }

            // A seekable stream is probed from its current position, not from zero, so any data
            // before that position is ignored.
            var initialPosition = seekableStream.Position;

            var orderedSerializers = serializers.OrderByDescending(x => x.Version);
            Exception exception = null;
            foreach (var serializer in orderedSerializers)
            {
                try
                {
                    // Rewound before every probe because a previous probe, even a failed one, may
                    // have advanced the stream.
                    seekableStream.Position = initialPosition;
                    var header = await serializer.CanDeserialize(seekableStream);
                    // A null header means this serializer does not recognise the format, so the
                    // next older one is tried.
                    if (header == null) continue;
                    // Rewound again so the caller reads from the start of the library data.
                    seekableStream.Position = initialPosition;
                    // The returned stream may be the MemoryStream created above rather than the
                    // caller's stream. Callers must read from the result, and nothing here
                    // disposes it.
                    return new DeserializeHeaderResult(header, seekableStream);
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept, which comes from the newest serializer that
                    // threw. Later failures are dropped.
                    if (exception == null)
                    {
                        exception = ex;
                    }
                }
            }

            // A stored exception is thrown only when no serializer accepted the stream; a later
            // success overrides earlier failures.
            if (exception != null)
            {
                throw exception;
            }

            // Reached when there are no serializers or every probe returned null without throwing.
            throw new Exception("XLibrary data model serializer is not available");
        }

        /// <summary>
        /// Deserializes XLib from <paramref name="stream" /> using default set of serializers.
        /// Serializers are sorted by their version in decreasing order.
        /// Deserialization is performed sequentially among serializers until one indicates ability to deserialize <paramref name="stream" />
        /// via <see cref="IXLibrarySerializer.CanDeserialize" />. If exception occurs during checking for ability to deserialize,
        /// it is caught and saved for subsequent throwing if actual serializer not found. In this case exception of the earliest (most
        /// appropriate in the sense of serializers version) serializer is thrown.
        /// If <paramref name="unitOfWork" /> has XLibrary paging activated, deserialized entities bodies are saved to underling database.
        /// Upon disposing <paramref name="unitOfWork" /> all entities are unloaded from memory, but still available for lazy loading via paging.
        /// </summary>
        /// <param name="stream">Source XMLIB-file.</param>
        /// <param name="unitOfWork">A library to be deserialized.</param>
        /// <param name="cancellationToken">Deserialization cancellation token.</param>
        /// <param name="progress">Deserialization progress (value is normalized to 0..1 range).</param>
        /// <returns>Library header.</returns>
        public static Task<LibraryHeaderDto> Deserialize(Stream stream, IXLibraryUnitOfWork unitOfWork,
            CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
        {
            return Deserialize(stream, unitOfWork, AllSerializers, cancellationToken, progress);
        }

        /// <summary>
        /// Deserializes XLib from <paramref name="stream" /> using <paramref name="serializers" />.
        /// Serializers are sorted by their version in decreasing order.
        /// Deserialization is performed sequentially among serializers until one indicates ability to deserialize <paramref name="stream" />
        /// via <see cref="IXLibrarySerializer.CanDeserialize" />. If exception occurs during checking for ability to deserialize,
        /// it is caught and saved for subsequent throwing if actual serializer not found. In this case exception of the earliest (most
        /// appropriate in the sense of serializers version) serializer is thrown.
        /// If <paramref name="unitOfWork" /> has XLibrary paging activated, deserialized entities bodies are saved to underling database.
        /// Upon disposing <paramref name="unitOfWork" /> all entities are unloaded from memory, but still available for lazy loading via paging.
        /// </summary>
        /// <param name="stream">Source XMLIB-file.</param>
        /// <param name="unitOfWork">A library to be deserialized.</param>
        /// <param name="serializers">Serializers to enumerate.</param>
        /// <param name="cancellationToken">Deserialization cancellation token.</param>
        /// <param name="progress">Deserialization progress (value is normalized to 0..1 range).</param>
        /// <returns>Library header.</returns>
        public static async Task<LibraryHeaderDto> Deserialize(Stream stream, IXLibraryUnitOfWork unitOfWork,
            IEnumerable<IXLibrarySerializer> serializers, CancellationToken cancellationToken = default(CancellationToken),
            IProgress<double> progress = null)
        {
            // Non-seekable input is buffered in memory, as in DeserializeHeader, so the stream can
            // be rewound between attempts.
            var seekableStream = stream;
            if (!stream.CanSeek)
            {
                seekableStream = new MemoryStream();
                await stream.CopyToAsync(seekableStream);
                seekableStream.Position = 0;
            }

            var initialPosition = seekableStream.Position;

            var orderedSerializers = serializers.OrderByDescending(x => x.Version);
            // Holds the failure from the newest serializer, whether it failed in the probe or in
            // the full read.
            Exception exception = null;
            foreach (var serializer in orderedSerializers)
            {
                try
                {
                    seekableStream.Position = initialPosition;
                    var header = await serializer.CanDeserialize(seekableStream);
                    if (header == null) continue;
                    seekableStream.Position = initialPosition;
                    // This call is inside the try. A failure partway through deserializing,
                    // including cancellation, is caught, and the next older serializer is then
                    // tried on the same unitOfWork.
                    await serializer.Deserialize(seekableStream, unitOfWork, cancellationToken, progress);
                    // The header comes from the probe, not from the full read.
                    return header;
                }
                catch (Exception ex)
                {
                    if (exception == null)
                    {
                        exception = ex;
                    }
                }
            }

            if (exception != null)
            {
                throw exception;
            }

            throw new Exception("XLibrary data model serializer is not available");
        }

        /// <summary>
        /// Pairs the probed header with a stream positioned at the start of the library data. That
        /// stream may be an in-memory copy rather than the caller's stream.
        /// </summary>
        public class DeserializeHeaderResult
        {
            public DeserializeHeaderResult(LibraryHeaderDto header, Stream stream)
            {
                Header = header;
                Stream = stream;
            }

            public LibraryHeaderDto Header { get; }

            public Stream Stream { get; }
        }
    }
}
