using System;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// Abstracts the access for Amf Service.
    /// </summary>
    public interface IAmfServiceProxy
    {
        /// <summary>
        /// Begins a unit of work.
        /// </summary>
        /// <param name="isReadOnly">Shows if the environment is read only.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="transactionScopeOption">Optional transaction scope option.</param>
        /// <param name="timeout">Optional timeout.</param>
        /// <param name="parentTransaction">Optional transaction</param>
        /// <param name="externalTransactionId">Optional external transaction ID.</param>
        /// <returns>The unit of work.</returns>
        Task<IAmfServiceUnitOfWork> BeginUnitOfWork(bool isReadOnly, CancellationToken cancellationToken = default, TransactionScopeOption? transactionScopeOption = null, TimeSpan? timeout = null, Transaction parentTransaction = null, string externalTransactionId = null);
    }
}
