using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries.Serialization
{
    /// <summary>
    /// Base <see cref="IXLibrarySerializer" /> implementation. Represents a single XMLIB-file serialization/deserialization algorithm.
    /// Every serializer supports certain version of XMLIB-file format via <see cref="Version" /> property. <see cref="IXLibrarySerializer" />
    /// represents XMLIB-file format versioning approach, revealing mutual serializers relations via <see cref="MinReaderVersion" />.
    /// It is assumed that serializer is capable of generating XMLIB-file compliant with its version and all newer serializers from
    /// its <see cref="MinReaderVersion" />.
    /// </summary>
    public abstract class XLibSerializerBase : IXLibrarySerializer
    {
        public abstract IXLibValueSerializer ValueSerializer { get; }

        public abstract Version Version { get; }

        public abstract Version MinReaderVersion { get; }

        protected abstract Task<bool> CanSerializeCore(IXLibraryUnitOfWork unitOfWork);

        protected abstract Task<LibraryHeaderDto> CanDeserializeCore(Stream stream);

        protected abstract Task SerializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork,
            CancellationToken cancellationToken, IProgress<double> progress);

        protected abstract Task DeserializeCore(Stream stream, IXLibraryUnitOfWork unitOfWork,
            CancellationToken cancellationToken, IProgress<double> progress);

        public Task<bool> CanSerialize(IXLibraryUnitOfWork unitOfWork)
        {
            return CanSerializeCore(unitOfWork);
        }

        public Task<LibraryHeaderDto> CanDeserialize(Stream stream)
        {
            return CanDeserializeCore(stream);
        }

        public Task Serialize(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken,
            IProgress<double> progress = null)
        {
            return SerializeCore(stream, unitOfWork, cancellationToken, progress);
        }

        public async Task Deserialize(Stream stream, IXLibraryUnitOfWork unitOfWork, CancellationToken cancellationToken,
            IProgress<double> progress = null)
        {
            // CanDeserialize reads ahead, so the position is restored before DeserializeCore and
            // both see the same starting point. The stream must support seeking; setting Position
            // on a non-seekable stream throws.
            var stallSafetyPosition = stream.Position;
            // The helper's Deserialize already probes, so on that path the header is parsed twice.
            var header = await CanDeserialize(stream);
            stream.Position = stallSafetyPosition;
            // The position is restored before this check, so the stream is rewound even when the
            // probe rejects it.
            if (header == null)
            {
                throw new Exception("Invalid stream");
            }

            await DeserializeCore(stream, unitOfWork, cancellationToken, progress);
        }
    }
}
