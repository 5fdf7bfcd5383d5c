/*
 * Creates units of work against a remote service at a base URL, and decides on each call whether
 * the unit of work runs inside a transaction scope. BeginUnitOfWork clamps the requested timeout.
 * It opens a ReadCommitted scope only for a write, an explicit scope option, a parent transaction
 * or an external transaction id. It then builds a RemoteUnitOfWork from this client and registers
 * it with the scope's delegating transaction manager. The log is created on first access and is
 * null when no log factory was given.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Security;
using Melnotro.Infrastructure.Transactions;

using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.Infrastructure;
using System.Transactions;

namespace Melnotro.ActiveManufacturing.Client
{
    public class AmfClient : IAmfServiceProxy
    {        
        private readonly Lazy<ILog> log;
        
        /// <summary>
        /// Used by BeginUnitOfWork whenever the caller passes no timeout.
        /// </summary>
        public TimeSpan DefaultUnitOfWorkTimeout { get; set; } = TimeSpan.FromMinutes(1);
        public TimeSpan MaxUnitOfWorkTimeout { get; set; } = TimeSpan.FromHours(1);

        public AmfClient(string baseUrl, IAuthTokenProvider authTokenProvider, ILogFactory logFactory)
        {
            this.BaseUrl = new Uri(baseUrl);
            this.AuthTokenProvider = authTokenProvider;
            this.log = new Lazy<ILog>(() => logFactory?.Create("AmfClient (" + baseUrl + ")"));
        }
        
        internal IAuthTokenProvider AuthTokenProvider { get; }
        internal Uri BaseUrl { get; }

        internal ILog Log => this.log.Value;

        /// <summary>
        /// With the defaults, a null timeout gives 1 minute and a request for 2 hours is cut to 1
        /// hour; there is no lower bound, so zero or negative values pass through unchanged.
        /// </summary>
        private TimeSpan GetActualTimeout(TimeSpan? timeout)
        {
            TimeSpan actualTimeout = timeout ?? this.DefaultUnitOfWorkTimeout;
            if (actualTimeout > this.MaxUnitOfWorkTimeout)
                actualTimeout = this.MaxUnitOfWorkTimeout;
            return actualTimeout;
        }

        public Task<IAmfServiceUnitOfWork> BeginUnitOfWork( bool isReadOnly,
                                                            CancellationToken cancellationToken = default( CancellationToken ),
                                                            TransactionScopeOption? transactionScopeOption = null,
                                                            TimeSpan? timeout = null,
                                                            Transaction parentTransaction = null,
                                                            string externalTransactionId = null )
        {
            IDataTransactionScope transactionScope = null;
            DelegatingTransactionManager transactionManager = null;
            TimeSpan actualTimeout = GetActualTimeout( timeout );

            // A read-only call with no other transactional argument gets no scope, so the unit of
            // work receives a null scope and no transaction manager.
            if (isReadOnly == false || transactionScopeOption != null || parentTransaction != null || string.IsNullOrEmpty( externalTransactionId ) == false)
            {
                // The assignment inside the argument list keeps the manager, so the unit of work
                // can be added to it once the unit of work exists.
                transactionScope = TransactionScopeManager.CreateScope(
                        transactionManager: transactionManager = new DelegatingTransactionManager( log: null ),
                        transactionScopeOption: transactionScopeOption ?? TransactionScopeOption.Required,
                        isolationLevel: IsolationLevel.ReadCommitted,
                        scopeTimeout: actualTimeout,
                        parentTransaction: parentTransaction,
                        externalTransactionId: externalTransactionId );
            }

            try
            {
                var unitOfWork = new RemoteUnitOfWork( this,
                                      isReadOnly: isReadOnly,
                                      transactionScope: transactionScope,
                                      timeout: actualTimeout,
                                      diagLog: Log );

                // Skipped when no scope was created, because then there is no manager to register
                // with.
                transactionManager?.AddManager( unitOfWork );
                
                return Task.FromResult<IAmfServiceUnitOfWork>(unitOfWork);
            }
            catch
            {
                // Disposes a scope opened above if building the unit of work fails, so it is not
                // left active; the bare throw keeps the original exception and stack.
                transactionScope?.Dispose();
                throw;
            }            
        }        
    }
}
