/*
 * Wraps one session with the manufacturing service. The constructor builds a single OData client,
 * a serializing operation manager and one repository of each kind, and hands each repository this
 * instance. The direct calls for the manufacturer profile, pay providers and payment each follow
 * the same steps: link the caller's token with the timeout token, call the service, map the reply
 * to a contract DTO, and send any failure through HandleError. Complete either raises
 * TransactionCommited at once or hands completion to the transaction scope, whose OnAfterCommit
 * callback raises it. Dispose ends the scope and the timeout source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using Melnotro.ActiveManufacturing.Client.Default;
using Melnotro.ActiveManufacturing.Client.Mapping;
using Melnotro.ActiveManufacturing.Client.Repositories;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Transactions;
using Microsoft.OData.Client;
using Dto = Melnotro.ActiveManufacturing.Contracts.Dto;
using PayDto = Melnotro.Pay.Contracts.Dto;

namespace Melnotro.ActiveManufacturing.Client
{
    /// <summary>
    /// A unit of work against the AMF service: one OData client for its whole life (stamping the
    /// transaction scope and this unit of work on every request), operations run one writer or many
    /// readers at a time, and every call is bounded by the unit of work's timeout.
    /// </summary>
    internal class RemoteUnitOfWork : IAmfServiceUnitOfWork, IDataTransactionManager
    {
        private readonly AmfClient amfClient;
        private readonly IDataTransactionScope transactionScope;
        private readonly CancellationTokenSource timeoutCts;
        private readonly ILog diagLog;

        public RemoteUnitOfWork(AmfClient amfClient, bool isReadOnly, IDataTransactionScope transactionScope, TimeSpan timeout, ILog diagLog)
        {
            this.amfClient = amfClient;
            this.transactionScope = transactionScope;
            this.diagLog = diagLog;
            IsReadOnly = isReadOnly;
            Timeout = timeout;
            // The countdown starts at construction, so the timeout bounds the whole life of the
            // unit of work rather than each call; with a 30 s timeout, a call made 25 s in has 5 s
            // left.
            timeoutCts = new CancellationTokenSource(timeout);
            // The scope and the UnitOfWorkInfo are passed as factories rather than values, so the
            // client reads them when it needs them instead of once here.
            ODataClient = new ODataClient(amfClient.BaseUrl, amfClient.AuthTokenProvider, () => this.transactionScope,
                () => new UnitOfWorkInfo(this));
            OperationManager = new SerializingOperationManager<OperationContext>();

            // The repositories are built after ODataClient and OperationManager are set, so those
            // members already hold values when a repository is given this instance.
            ManufacturerInfos = new ManufacturerInfosRepository(this);
            Manufacturers = new ManufacturersRepository(this);
            Orders = new OrdersRepository(this);
            Tasks = new TasksRepository(this);
            SavedDeliveryAddresses = new SavedDeliveryAddressRepository(this);
            SavedCompanyDetails = new SavedCompanyDetailsRepository(this);
            Attachments = new AttachmentsRepository(this);
            Invoices = new InvoicesRepository(this);
        }

        /// <summary>
        /// A fresh Guid for each instance, so every unit of work has its own id.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        public bool IsReadOnly { get; }

        public bool IsDisposed { get; private set; }

        public bool IsCompleted { get; private set; }

        public TimeSpan Timeout { get; }

        /// <summary>
        /// Null when the unit of work was made without a transaction scope.
        /// </summary>
        public IDictionary<object, object> TransactionScopeItems => transactionScope?.Items;

        public Transaction Transaction => transactionScope?.Transaction;

        public event EventHandler TransactionCommited;

        internal ODataClient ODataClient { get; }

        internal IOperationManager<OperationContext> OperationManager { get; }

        /// <summary>Cancelled once the unit of work's timeout has passed.</summary>
        internal CancellationToken TimeoutCt => timeoutCts.Token;

        public IAmfServiceManufacturerInfosRepository ManufacturerInfos { get; }
        public IAmfServiceManufacturersRepository Manufacturers { get; }
        public IAmfServiceOrdersRepository Orders { get; }
        public IAmfServiceTasksRepository Tasks { get; }
        public IAmfServiceSavedDeliveryAddressRepository SavedDeliveryAddresses { get; }
        public IAmfServiceSavedCompanyDetailsRepository SavedCompanyDetails { get; }
        public IAmfServiceAttachmentsRepository Attachments { get; }
        public IAmfServiceInvoicesRepository Invoices { get; }

        /// <summary>
        /// Completes synchronously, and operationName and isReadOnly are not used: the context only
        /// carries this unit of work, its OData client and the include hierarchy.
        /// </summary>
        internal Task<OperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
        {
            return Task.FromResult(new OperationContext(this, ODataClient, dataIncludeHierarchy));
        }

        public async Task<Dto.AmfManufacturerDto> GetManufacturerProfile(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The linked token is cancelled when either the caller cancels or the timeout passes,
            // and HandleError reads it to tell a cancellation from other failures.
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(TimeoutCt, cancellationToken).Token;
            try
            {
                var data = await ODataClient.GetManufacturerProfile().GetValueAsync();
                return Mappers.DataToDtoMapper.Map<Dto.AmfManufacturerDto>(data);
            }
            catch (Exception ex)
            {
                throw HandleError(ex, cancellationToken);
            }
        }

        public async Task<List<PayDto.PayProviderInfoDto>> GetPayProviders(CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(TimeoutCt, cancellationToken).Token;
            try
            {
                var data = await ODataClient.GetPayProviders().ExecuteAsync();
                // Each provider is mapped in turn, so an empty reply gives an empty list.
                return data.Select(p => Mappers.DataToDtoMapper.Map<PayDto.PayProviderInfoDto>(p)).ToList();
            }
            catch (Exception ex)
            {
                throw HandleError(ex, cancellationToken);
            }
        }

        public async Task<PayDto.PayAppResponseDto> Pay(PayDto.PayAppRequestDto requestDto, CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(TimeoutCt, cancellationToken).Token;
            try
            {
                // The contract DTO is mapped into the service's own request type before it is
                // sent.
                var request = Mappers.DtoToDataMapper.Map<Melnotro.ActiveManufacturing.PayAppRequestDto>(requestDto);
                var data = await ODataClient.Pay(request).GetValueAsync();
                return Mappers.DataToDtoMapper.Map<PayDto.PayAppResponseDto>(data);
            }
            catch (Exception ex)
            {
                throw HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// The exception a failed call throws: cancellation (by the caller or the timeout) as
        /// OperationCanceledException, a service error reply as AmfServiceException with the
        /// service's message, anything else as it is.
        /// </summary>
        internal Exception HandleError(Exception ex, CancellationToken cancellationToken)
        {
            // A single wrapped exception is unwrapped so the checks below see the real failure; an
            // aggregate holding several exceptions is kept as it is.
            if (ex is AggregateException aggregate && aggregate.InnerExceptions.Count == 1)
                ex = aggregate.InnerException;
            // Cancellation takes precedence over service errors. Once the token is cancelled, any
            // other failure becomes OperationCanceledException, and TimeoutCt picks the message
            // that separates a timeout from a caller's cancellation. An exception that is already
            // an OperationCanceledException passes through unchanged.
            if (cancellationToken.IsCancellationRequested && !(ex is OperationCanceledException))
                ex = new OperationCanceledException(TimeoutCt.IsCancellationRequested ? "The unit of work timed out." : "The operation was canceled.", ex, cancellationToken);
            else if (ex is DataServiceRequestException requestException)
            {
                var body = requestException.ResponseBody;
                Microsoft.OData.ODataError error = null;
                // An empty body, or one that fails to parse as an OData error, leaves error null,
                // so the original DataServiceRequestException is returned.
                try { error = string.IsNullOrEmpty(body) ? null : ODataErrorSerializer.Deserialize(body); } catch { }
                if (error != null)
                    ex = new AmfServiceException(error.Message, requestException.StatusCode, error.ErrorCode, ex);
            }
            // Logging happens after translation, so the log records the same exception the caller
            // receives.
            diagLog?.Error(ex);
            return ex;
        }

        public Task Complete(CancellationToken cancellationToken = default(CancellationToken))
        {
            // IsCompleted is set before either commit path, so it reads true whether or not a
            // scope exists.
            IsCompleted = true;
            // Without a transaction scope every write was sent when its operation completed;
            // with one, the scope decides and the commit is reported by OnAfterCommit.
            if (transactionScope == null)
                TransactionCommited?.Invoke(this, EventArgs.Empty);
            else
                transactionScope.Complete();
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            // A second Dispose returns here, so the scope and the timeout source are each disposed
            // only once.
            if (IsDisposed)
                return;
            IsDisposed = true;
            transactionScope?.Dispose();
            timeoutCts.Dispose();
        }

        void IDataTransactionManager.OnAfterInit(IDataTransactionScope scope) { }
        void IDataTransactionManager.OnAfterComplete(IDataTransactionScope scope) { }
        void IDataTransactionManager.OnBeforeCommit(IDataTransactionScope scope) { }
        /// <summary>
        /// This is the only scope callback with an effect: a commit of the scope raises
        /// TransactionCommited, the same event Complete raises directly when there is no scope.
        /// </summary>
        void IDataTransactionManager.OnAfterCommit(IDataTransactionScope scope) => TransactionCommited?.Invoke(this, EventArgs.Empty);
        void IDataTransactionManager.OnBeforeRollback(IDataTransactionScope scope) { }
        void IDataTransactionManager.OnAfterRollback(IDataTransactionScope scope) { }
        void IDataTransactionManager.OnAfterEnd(IDataTransactionScope scope) { }
        /// <summary>
        /// No reversible scopes are offered; callers receive null.
        /// </summary>
        ReversibleOperationNestedScope IReversibleOperationManager.NewReversibleScope(bool isRevertOperation) => null;
    }

    /// <summary>An error reply of the AMF service: its message, HTTP status and OData error code.</summary>
    public class AmfServiceException : Exception
    {
        public AmfServiceException(string message, int statusCode, string errorCode, Exception innerException)
            : base(message, innerException)
        {
            StatusCode = statusCode;
            ErrorCode = errorCode;
        }

        public int StatusCode { get; }

        public string ErrorCode { get; }
    }
}
