/*
 * Declares the unit-of-work contract over one library: eight repositories, seven keyed by Guid and
 * the entity extensions keyed by EntityExtensionId, plus operations on the library header, on its
 * whole content and one to commit. Every operation returns a Task and takes an optional
 * cancellation token. The dump and restore operations also take an optional progress sink.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// One piece of work on a library: its repositories, the library header operations and the
    /// dump/restore of the whole library. Nothing is kept until <see cref="Complete"/> is called.
    /// </summary>
    public interface IXLibraryUnitOfWork : IDisposable
    {
        IXLibrary Library { get; }

        IXLibRepository<Guid, LibraryDependencyDto> Dependencies { get; }

        IXLibRepository<Guid, CategoryDto> Categories { get; }

        IXLibRepository<Guid, EnumTypeDto> EnumTypes { get; }

        IXLibRepository<Guid, TypeDto> Types { get; }

        IXLibRepository<Guid, EnumTypeExtensionDto> EnumTypeExtensions { get; }

        IXLibRepository<Guid, TypeExtensionDto> TypeExtensions { get; }

        IXLibRepository<Guid, EntityDto> Entities { get; }

        /// <summary>
        /// The only repository not keyed by Guid. In the local model the same key is built from the
        /// pair of an extension's entity id and type extension id.
        /// </summary>
        IXLibRepository<EntityExtensionId, EntityExtensionDto> EntityExtensions { get; }

        Task<LibraryCapsDto> GetCaps(CancellationToken cancellationToken = default(CancellationToken));

        Task SetName(string name, CancellationToken cancellationToken = default(CancellationToken));

        Task SetKind(Guid kindId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Works on the library's content, unlike SetName and SetKind, which change header fields.
        /// </summary>
        Task ClearLibrary(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Dump and restore work on a caller-supplied Stream. A progress sink is reported to only
        /// when one is passed, since it defaults to null.
        /// </summary>
        Task CreateDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null);

        Task RestoreDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null);

        Task Complete(CancellationToken cancellationToken = default(CancellationToken));
    }
}
