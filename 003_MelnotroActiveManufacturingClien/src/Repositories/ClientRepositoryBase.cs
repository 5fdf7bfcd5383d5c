/*
 * Implements a generic repository that reads and writes entities through an OData client and maps
 * them to DTOs through the shared mappers. Each public read links the unit of work's timeout token
 * with the caller's token, opens a read operation, and builds a query from the subclass's entity
 * set and key lookup. It adds any requested navigation paths as Expand calls, then maps the
 * results with the operation context. Updates and deletes only mark entities on the OData client,
 * and the pending changes are sent when a non-read-only operation completes. History and revision
 * reads go through virtual core methods that throw NotSupportedException unless a subclass
 * overrides them.
 */
using Melnotro.ActiveManufacturing.Client.Mapping;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading.Tasks;
using Microsoft.OData.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    /// <summary>
    /// Derived classes supply the entity set and single-key lookup; everything else, including the
    /// history API, is shared here.
    /// </summary>
    internal abstract class ClientRepositoryBase<TKey, TOData, TDto> : RepositoryBase<TKey, TOData, TDto, OperationContext>, IRepositoryHistory<TKey, TDto>
        where TOData : class
        where TDto : class
    {
        /// <summary>
        /// The unit of work provides the operation manager for the base class, and it creates the
        /// operation contexts and supplies the timeout token.
        /// </summary>
        public ClientRepositoryBase(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork.OperationManager)
        {
            UnitOfWork = unitOfWork;
            // The repository serves as its own history provider, which the History override
            // returns to the base class.
            History = this;
        }

        protected RemoteUnitOfWork UnitOfWork { get; }

        /// <summary>
        /// Context creation is delegated to the unit of work, so every operation in this repository
        /// uses the OData client that the unit of work holds.
        /// </summary>
        protected override Task<OperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
            => UnitOfWork.CreateOperationContext(operationName, isReadOnly, dataIncludeHierarchy);

        /// <summary>
        /// Base completion runs first, and only then are the changes pushed, so a read-only scope
        /// never contacts the server with a save.
        /// </summary>
        protected override async Task CompleteOperation(IOperationScope<OperationContext> operationScope)
        {
            await base.CompleteOperation(operationScope);
            if (!operationScope.IsReadOnly)
            {
                // BatchWithSingleChangeset sends all pending updates and deletes from the scope in
                // one batch request inside a single changeset, so the server applies them together
                // or rejects them together.
                await operationScope.OperationContext.ODataClient.SaveChangesAsync(SaveChangesOptions.BatchWithSingleChangeset);
            }
        }

        /// <summary>
        /// Builds the query that the base class's query operations run over, expanding every path
        /// listed in the context's include hierarchy.
        /// </summary>
        protected override IQueryable<TOData> GetQuerySource(IOperationScope<OperationContext> operationScope)
        {
            var odataContext = operationScope.OperationContext;
            var client = odataContext.ODataClient;
            var dataSet = GetDataSet(client);
            foreach (var include in odataContext.DataIncludeHierarchy.AsStrings())
            {
                // Expand returns a new query rather than changing the old one, so the result must
                // be reassigned; two include strings give two chained Expand calls.
                dataSet = dataSet.Expand(include);
            }

            return dataSet;
        }

        /// <summary>
        /// The caller's includes are turned into Expand paths on this single-entity query,
        /// separately from the context-level hierarchy used by GetQuerySource.
        /// </summary>
        public override async Task<TDto> Get(TKey key, CancellationToken cancellationToken = default(CancellationToken), params Expression<Func<TDto, object>>[] includes)
        {
            // The linked token cancels when either the unit of work's timeout or the caller's
            // token fires.
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("Get", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                if (includes.Any())
                {
                    foreach (var include in IncludeHierarchy.FromLambda(includes).AsStrings())
                    {
                        singleItem = singleItem.Expand(include);
                    }
                }

                var data = await singleItem.GetValueAsync(cancellationToken);
                // An empty result returns null directly rather than being passed to the mapper.
                if (data == null)
                    return null;

                return DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext);
            }
        }

        /// <summary>
        /// Returns the DTOs keyed by the key taken from each mapped DTO; only entities that the
        /// filtered query returns appear in the dictionary.
        /// </summary>
        public override async Task<IReadOnlyDictionary<TKey, TDto>> GetMany(TKey[] keys, CancellationToken cancellationToken = default(CancellationToken),
            params Expression<Func<TDto, object>>[] includes)
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("GetMany", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                if (includes.Any())
                {
                    foreach (var include in IncludeHierarchy.FromLambda(includes).AsStrings())
                    {
                        dataSet = dataSet.Expand(include);
                    }
                }

                // Expands are applied before filtering, so the filter query keeps the requested
                // navigation paths.
                var items = FilterByKeys(dataSet, keys);

                var dtos = (await items.ToListAsync(cancellationToken)).Select(x => DataToDtoMapper.MapWithContext<TDto>(x, operationScope.OperationContext));
                // ToDictionary throws ArgumentException if two mapped DTOs yield the same key.
                return dtos.ToDictionary(x => this.GetDtoKey(x), x => x);
            }
        }

        /// <summary>
        /// The base class supplies no caller token here, so the unit of work's timeout token alone
        /// limits the request.
        /// </summary>
        protected override Task<TOData> GetCore(IOperationScope<OperationContext> operationScope, TKey key)
        {
            var client = operationScope.OperationContext.ODataClient;
            var dataSet = GetDataSet(client);
            var item = GetSingle(dataSet, key);
            return item.GetValueAsync(UnitOfWork.TimeoutCt);
        }

        protected override async Task<Dictionary<TKey, TOData>> GetManyCore(IOperationScope<OperationContext> operationScope, TKey[] keys)
        {
            var client = operationScope.OperationContext.ODataClient;
            var dataSet = GetDataSet(client);
            var items = await FilterByKeys(dataSet, keys).ToListAsync(UnitOfWork.TimeoutCt);
            // Entities are keyed by their data-side key, unlike GetMany, which keys by the DTO.
            return items.ToDictionary(x => GetDataKey(x));
        }

        /// <summary>
        /// Only marks the entity as modified on the OData client; the entity must already be
        /// tracked by that client, and nothing reaches the server until CompleteOperation saves.
        /// </summary>
        protected override Task UpdateCore(IOperationScope<OperationContext> operationScope, TOData data)
        {
            operationScope.OperationContext.ODataClient.UpdateObject(data);
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// Like UpdateCore, this only schedules the delete, and the request goes out with the batch
        /// in CompleteOperation.
        /// </summary>
        protected override Task DeleteCore(IOperationScope<OperationContext> operationScope, TOData data)
        {
            operationScope.OperationContext.ODataClient.DeleteObject(data);
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// Returns the entity set query for this repository's entity type on the generated
        /// container.
        /// </summary>
        protected abstract DataServiceQuery<TOData> GetDataSet(Default.Container client);

        /// <summary>
        /// Narrows the entity set to the one entity with the given key.
        /// </summary>
        protected abstract DataServiceQuerySingle<TOData> GetSingle(DataServiceQuery<TOData> dataSet, TKey key);

        /// <summary>
        /// Lambda includes are turned into path strings here, while the overload below takes
        /// strings directly; both end in GetRevisionCore.
        /// </summary>
        public async Task<Revision<TDto>> GetRevision(TKey key, int changeSetId, CancellationToken cancellationToken = default(CancellationToken), params Expression<Func<TDto, object>>[] includes)
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("GetRevision", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);

                // A null includes array passed explicitly becomes a null list, and the core method
                // receives that null and handles it.
                var includeStrings = (includes != null)
                    ? IncludeHierarchy.FromLambda(includes).AsStrings().ToList()
                    : null;

                var item = await GetRevisionCore(singleItem, changeSetId, includeStrings, cancellationToken);
                if (item == null)
                    return null;

                // The core returns an untyped object, which the mapper turns into a Revision of
                // the DTO.
                return DataToDtoMapper.MapWithContext<Revision<TDto>>(item, operationScope.OperationContext);
            }
        }

        public async Task<Revision<TDto>> GetRevision(TKey key, int changeSetId, IEnumerable<string> includes, CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("GetRevision", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);

                // An existing collection is reused as is, any other sequence is read once into a
                // list, and null stays null.
                var includeStrings = includes as ICollection<string> ?? includes?.ToList();

                var item = await GetRevisionCore(singleItem, changeSetId, includeStrings, cancellationToken);
                if (item == null)
                    return null;

                return DataToDtoMapper.MapWithContext<Revision<TDto>>(item, operationScope.OperationContext);
            }
        }

        /// <summary>
        /// The optional sinceChangeSetId is passed unchanged to the core, so null leaves any lower
        /// bound to the override.
        /// </summary>
        public async Task<IEnumerable<Revision<TDto>>> GetHistory(TKey key, int? sinceChangeSetId = default(int?),
            CancellationToken cancellationToken = default(CancellationToken), params Expression<Func<TDto, object>>[] includes)
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("GetHistory", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);

                var includeStrings = (includes != null)
                    ? IncludeHierarchy.FromLambda(includes).AsStrings().ToList()
                    : null;

                var items = await GetHistoryCore(singleItem, sinceChangeSetId, includeStrings, cancellationToken);
                if (items == null)
                    return null;

                // ToList maps all revisions now, while the operation scope and its context are
                // still open; a lazy Select would run the mapper after the scope is disposed.
                return items.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext)).ToList();
            }
        }

        public async Task<IEnumerable<Revision<TDto>>> GetHistory(TKey key, IEnumerable<string> includes, int? sinceChangeSetId = default(int?),
            CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("GetHistory", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);

                var includeStrings = includes as ICollection<string> ?? includes?.ToList();

                var items = await GetHistoryCore(singleItem, sinceChangeSetId, includeStrings, cancellationToken);
                if (items == null)
                    return null;

                return items.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext)).ToList();
            }
        }

        /// <summary>
        /// Same flow as GetHistory, but the core method receives an optional start date instead of
        /// a change set id.
        /// </summary>
        public async Task<IEnumerable<Revision<TDto>>> GetHistoryByDate(TKey key, DateTime? sinceDate = default(DateTime?),
            CancellationToken cancellationToken = default(CancellationToken), params Expression<Func<TDto, object>>[] includes)
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            // This overload and the one below pass "GetHistory" as the operation name, the same as
            // the change-set-based history reads.
            using (var operationScope = await BeginReadOperation("GetHistory", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);

                var includeStrings = (includes != null)
                    ? IncludeHierarchy.FromLambda(includes).AsStrings().ToList()
                    : null;

                var items = await GetHistoryByDateCore(singleItem, sinceDate, includeStrings, cancellationToken);
                if (items == null)
                    return null;

                return items.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext)).ToList();
            }
        }

        public async Task<IEnumerable<Revision<TDto>>> GetHistoryByDate(TKey key, IEnumerable<string> includes, DateTime? sinceDate = default(DateTime?),
            CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
            using (var operationScope = await BeginReadOperation("GetHistory", cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);

                var includeStrings = includes as ICollection<string> ?? includes?.ToList();

                var items = await GetHistoryByDateCore(singleItem, sinceDate, includeStrings, cancellationToken);
                if (items == null)
                    return null;

                return items.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext)).ToList();
            }
        }

        /// <summary>
        /// Defaults to false, matching the core history methods below, which all throw until a
        /// subclass overrides them.
        /// </summary>
        protected virtual bool IsHistorySupported => false;

        /// <summary>
        /// Subclasses that support history override this to load one revision; the includes arrive
        /// as path strings or null.
        /// </summary>
        protected virtual Task<object> GetRevisionCore(DataServiceQuerySingle<TOData> singleItem, int revision,
            ICollection<string> includes, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Override point for the change-set-based history list; a null return becomes a null
        /// result in both GetHistory overloads.
        /// </summary>
        protected virtual Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<TOData> singleItem, int? sinceRevision,
            ICollection<string> includes, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Override point for the date-based history list; the default makes GetHistoryByDate throw
        /// NotSupportedException.
        /// </summary>
        protected virtual Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<TOData> singleItem, DateTime? sinceDate,
            ICollection<string> includes, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Assigned once in the constructor to this instance.
        /// </summary>
        protected override IRepositoryHistory<TKey, TDto> History { get; }

        /// <summary>
        /// The mapping properties return the shared instances from Mappers, so every repository of
        /// this kind maps the same way.
        /// </summary>
        protected override IMapper DataToDtoMapper => Mappers.DataToDtoMapper;

        protected override IMapper DtoToDataMapper => Mappers.DtoToDataMapper;

        protected override IExpressionMapper CreateDtoToDataExpressionMapper()
        {
            return Mappers.DtoToTDataExpressionMapper;
        }

        /// <summary>
        /// Returns the given objects unchanged, without loading any further children, whatever
        /// loadIfNotPresent says.
        /// </summary>
        protected override Task<IEnumerable<object>> GetDirectDataChildren(IOperationScope<OperationContext> operationScope, IEnumerable<object> datas, IncludeHierarchy dataIncludeHierarchy, bool loadIfNotPresent)
        {
            return Task.FromResult(datas);
        }
    }
}
