#region Usings

using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Melnotro.Infrastructure.Data.Progress;
using Melnotro.Infrastructure.Transactions;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Generic utilities and helper functions for XLib
    /// </summary>
    public static class XLibUtils
    {
        /// <summary>
        /// Generic function copies library content from one library into another.
        /// </summary>
        /// <param name="sourceReference">Source library reference</param>
        /// <param name="destinationReference">Destination library reference</param>
        /// <param name="proxyFactory">Library proxy factory</param>
        /// <param name="cancellationToken">Cancellation notification token</param>
        /// <param name="progress">Progress notification from source to destination</param>
        /// <returns>Async task</returns>
        public static async Task CopyLibraryAsync(IXLibraryReference sourceReference, IXLibraryReference destinationReference, IXLibraryProxyFactory proxyFactory, CancellationToken cancellationToken, IProgress<double> progress = null)
        {
            IXLibrary source = await proxyFactory.CreateProxy(sourceReference);
            IXLibrary destination = await proxyFactory.CreateProxy(destinationReference);

            // Both proxies are created before any data is read, so a bad destination reference
            // fails before the dump.
            await CopyLibraryAsync(source, destination, cancellationToken, progress);
        }

        /// <summary>
        /// Generic function copies library content from one library into another.
        /// </summary>
        /// <param name="source">Source library</param>
        /// <param name="destination">Destination library</param>
        /// <param name="cancellationToken">Cancellation notification token</param>
        /// <param name="progress">Progress notification from source to destination</param>
        /// <returns>Async task</returns>
        public static async Task CopyLibraryAsync(IXLibrary source, IXLibrary destination, CancellationToken cancellationToken, IProgress<double> progress = null)
        {
            // The read and write share one ambient transaction, so if the restore fails the copy
            // is not committed.
            using (var ts = TransactionScopeManager.CreateScope(
                    transactionScopeOption: System.Transactions.TransactionScopeOption.Required,
                    isolationLevel: System.Transactions.IsolationLevel.ReadCommitted
                ))
            {
                // The whole dump is buffered in memory, so memory use grows with the library size.
                var stream = new MemoryStream();

                using (var unitOfWork = await source.BeginUnitOfWork(true, parentTransaction: ts.Transaction))
                {
                    // The dump reports progress from 0 to 50 and the restore from 50 to 100, so
                    // the caller sees one continuous range.
                    await unitOfWork.CreateDump(stream, cancellationToken, new ProgressScaler(progress, 0, 50));
                    await unitOfWork.Complete();
                }

                // The cancellation check runs between the phases, before the destination is
                // touched.
                cancellationToken.ThrowIfCancellationRequested();

                // The stream must be rewound, or RestoreDump would read from its end.
                stream.Position = 0;

                using (var unitOfWork = await destination.BeginUnitOfWork(false, parentTransaction: ts.Transaction))
                {
                    await unitOfWork.RestoreDump(stream, cancellationToken, new ProgressScaler(progress, 50, 100));

                    await unitOfWork.Complete();
                }

                // Skipping Complete, for example on an exception, rolls back the scope.
                ts.Complete();
            }
        }

    }
}
