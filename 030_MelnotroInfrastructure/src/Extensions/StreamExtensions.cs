/*
 * Copies one stream into another in fixed-size chunks, reporting progress as a percentage of an
 * expected length and reporting 100 once the source is exhausted.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;


namespace Melnotro.Infrastructure.Extensions
{
    public static class StreamExtensions
    {
        public static async Task CopyToAsync(this Stream source, Stream destination, long length, IProgress<double> progress = null, CancellationToken cancellationToken = default(CancellationToken), int bufferSize = 1024 * 4)
        {
            byte[] buffer = new byte[bufferSize];
            long totalRead = 0;
            int bytesRead;
            // Reading stops only when ReadAsync returns zero, so length shapes progress reports
            // but never limits how much is copied.
            while ((bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                await destination.WriteAsync(buffer, 0, bytesRead, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();

                totalRead += bytesRead;
                if (progress != null && length != 0)
                {
                    // Reports a percentage, not a fraction: 4096 of 8192 bytes reports 50. A
                    // length of zero skips these reports so nothing is divided by zero.
                    progress.Report(totalRead * 100.0 / length);
                }
            }

            if (progress != null)
            {
                progress.Report(100);
            }
        }
    }
}
