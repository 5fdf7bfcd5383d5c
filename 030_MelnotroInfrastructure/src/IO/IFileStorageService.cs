/*
 * Abstracts a named file store whose files are addressed by string id and described by
 * FileDescriptorDto. Files are read through a URI, an expiring temporary URI or a stream, and
 * written only by Upload, which takes a descriptor plus a source stream and returns a descriptor.
 */
using Melnotro.Infrastructure.Threading;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.IO
{
    public interface IFileStorageService
    {
        string Name { get; }

        Task<FileDescriptorDto> GetDescriptor(string fileId);
        Task<FileDescriptorDto> GetDescriptorByStoragePath(string storagePath);

        Task<Uri> GetUri(string fileId);
        Task<Uri> GetTempUri(string fileId, TimeSpan expiration);

        Task<Stream> GetStream(string fileId);

        /// <summary>
        /// Download and Upload alone take a cancellation token and a progress reporter; the
        /// implementation defines the scale of the double progress values.
        /// </summary>
        Task Download(string fileId, Stream dstStream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null);
        Task<FileDescriptorDto> Upload(FileDescriptorDto fileDescriptor, Stream srcStream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null);
        Task Delete(string fileId);

        Task<FileStoragePermission> GetPermission(string fileId);
        Task SetPermission(string fileId, FileStoragePermission permission);

        Task<IDictionary<string, string>> GetPublicClientConfiguration(string prefix);
    }
}
