using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using Melnotro.Data.XLibraries.Client.Default;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.Data.XLibraries.Client
{
    /// <summary>
    /// A unit of work against an XLib service: one OData client for its whole life, and operations
    /// run one writer or many readers at a time. Each write operation sends its changes when it
    /// completes, so completing the unit of work sends nothing more.
    /// </summary>
    internal abstract class RemoteUnitOfWork : IUnitOfWork
    {
        protected RemoteUnitOfWork(Uri serviceRoot, bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
            ODataClient = new Container(serviceRoot);
            OperationManager = new SerializingOperationManager<OperationContext>();
        }

        public Guid Id { get; } = Guid.NewGuid();

        public bool IsReadOnly { get; }

        public bool IsDisposed { get; private set; }

        public bool IsCompleted { get; private set; }

        public IDictionary<object, object> TransactionScopeItems => null;

        public Transaction Transaction => null;

        public event EventHandler TransactionCommited;

        internal Container ODataClient { get; }

        internal IOperationManager<OperationContext> OperationManager { get; }

        internal Task<OperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
        {
            return Task.FromResult(new OperationContext(this, ODataClient, dataIncludeHierarchy));
        }

        public Task Complete(CancellationToken cancellationToken = default(CancellationToken))
        {
            IsCompleted = true;
            TransactionCommited?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
