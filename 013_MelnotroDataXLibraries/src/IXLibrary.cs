/*
 * Extends a library reference with the version, revision numbers and feature flags of an opened
 * library, plus the asynchronous call that starts its units of work.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// An opened library. All reads and writes go through a unit of work.
    /// </summary>
    public interface IXLibrary : IXLibraryReference
    {
        Version Version { get; }

        int RevisionId { get; }

        int SchemaRevisionId { get; }

        bool IsSecuritySupported { get; }

        bool IsHistorySupported { get; }

        /// <summary>
        /// Every parameter is optional, so a bare call asks for a unit of work that is not
        /// read-only, with no token, scope option, timeout, parent transaction or external id.
        /// </summary>
        Task<IXLibraryUnitOfWork> BeginUnitOfWork(bool isReadOnly = false,
            CancellationToken cancellationToken = default(CancellationToken),
            TransactionScopeOption? transactionScopeOption = null, TimeSpan? timeout = null,
            Transaction parentTransaction = null, string externalTransactionId = null);
    }
}
