/*
 * Implements a generic repository that reads and writes entities through an OData client and
 * exposes them as DTOs. Each public call opens an operation scope from the unit of work, builds a
 * fresh query from the entity set chosen by the subclass, and maps the results to DTOs with the
 * shared mappers. Updates and deletes are only queued on the client, and they are sent together
 * when a writable operation completes. Revision and history reads go to abstract hooks, and the
 * repository acts as its own history provider only when both the library and the subclass support
 * history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.Client.Repositories.Mapping;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.OData.Client;

namespace Melnotro.Data.XLibraries.Client.Repositories
{
    /// <summary>
    /// Subclasses supply the entity set, single-entity addressing and history queries; this base
    /// provides the scoping, mapping and saving around them.
    /// </summary>
    internal abstract class ClientRepositoryBase<TKey, TOData, TDto> : XLibRepositoryBase<TKey, TOData, TDto, OperationContext>, IRepositoryHistory<TKey, TDto> where TOData : class
                                                                                                               where TDto : class
    {
        /// <summary>
        /// History is assigned only when the unit of work is a LibraryUnitOfWork whose library
        /// supports history and the subclass override of IsHistorySupported returns true; otherwise
        /// it stays null. The override runs during base construction, so it must not rely on fields
        /// the subclass constructor sets.
        /// </summary>
        public ClientRepositoryBase([NotNull] RemoteUnitOfWork unitOfWork) : base(unitOfWork.OperationManager)
        {
            UnitOfWork = unitOfWork;

            if (unitOfWork is LibraryUnitOfWork libraryUnitOfWork)
            {
                if (libraryUnitOfWork.Library.IsHistorySupported && IsHistorySupported)
                {
                    History = this;
                }
            }
        }

        protected RemoteUnitOfWork UnitOfWork { get; }

        /// <summary>
        /// Contexts come from the unit of work, so every repository sharing that unit of work gets
        /// its client from the same source.
        /// </summary>
        protected override Task<OperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
        {
            return UnitOfWork.CreateOperationContext(operationName, isReadOnly, dataIncludeHierarchy);
        }

        /// <summary>
        /// Base completion runs first so that any work it does is in the client before saving;
        /// read-only scopes skip the save entirely. BatchWithSingleChangeset sends all pending
        /// changes as one OData batch with a single changeset, so the server applies them together
        /// or not at all.
        /// </summary>
        protected override async Task CompleteOperation(IOperationScope<OperationContext> operationScope)
        {
            await base.CompleteOperation(operationScope);

            if (!operationScope.IsReadOnly)
            {
                await operationScope.OperationContext.ODataClient.SaveChangesAsync(SaveChangesOptions.BatchWithSingleChangeset);
            }
        }

        /// <summary>
        /// A new query is built from the current context's client on each call, so queries never
        /// outlive their scope.
        /// </summary>
        protected override IQueryable<TOData> GetQuerySource(IOperationScope<OperationContext> operationScope)
        {
            var client = operationScope.OperationContext.ODataClient;
            return GetDataSet(client);
        }

        /// <summary>
        /// Returns null when the service yields no entity; otherwise the entity is mapped with the
        /// operation context available to the mapper.
        /// </summary>
        public override async Task<TDto> Get(TKey key, CancellationToken cancellationToken = default, params Expression<Func<TDto, object>>[] includes)
        {
            using (var operationScope = await BeginReadOperation(nameof(this.Get), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var data = await singleItem.GetValueAsync();
                if (data == default)
                {
                    return default;
                }

                return DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext);
            }
        }

        /// <summary>
        /// All keys go into one filtered request. Keys with no match are simply absent from the
        /// result, and two DTOs that resolve to the same key make ToDictionary throw.
        /// </summary>
        public override async Task<IReadOnlyDictionary<TKey, TDto>> GetMany(TKey[] keys, CancellationToken cancellationToken = default, params Expression<Func<TDto, object>>[] includes)
        {
            using (var operationScope = await BeginReadOperation(nameof(this.GetMany), cancellationToken: cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var responses = await FilterByKeys(dataSet, keys).ToListAsync();
                return responses.Select(x => DataToDtoMapper.MapWithContext<TDto>(x, operationScope.OperationContext))
                                .ToDictionary(x => GetDtoKey(x));
            }
        }

        /// <summary>
        /// Returns the raw OData entity, unmapped, for the base class's own flows.
        /// </summary>
        protected override Task<TOData> GetCore(IOperationScope<OperationContext> operationScope, TKey key)
        {
            var client = operationScope.OperationContext.ODataClient;
            var dataSet = GetDataSet(client);
            var dataSingleItem = GetSingle(dataSet, key);
            return dataSingleItem.GetValueAsync();
        }

        /// <summary>
        /// Keys are sent in pages of up to 100, so each request's filter stays bounded; for
        /// example, 250 keys become requests of 100, 100 and 50. Results from every page go into
        /// one dictionary keyed by the entity's own key, and Add throws if two entities share a
        /// key.
        /// </summary>
        protected override async Task<Dictionary<TKey, TOData>> GetManyCore(IOperationScope<OperationContext> operationScope, TKey[] keys)
        {
            var client = operationScope.OperationContext.ODataClient;
            var dataSet = GetDataSet(client);
            var result = new Dictionary<TKey, TOData>();
            await keys.SplitAsync(100, async keyPage =>
            {
                var responses = await FilterByKeys(dataSet, keyPage.ToArray()).ToListAsync();
                foreach (var x in responses)
                {
                    result.Add(GetDataKey(x), x);
                }
            });

            return result;
        }

        /// <summary>
        /// UpdateObject only marks the entity as modified in the client's change tracking; nothing
        /// reaches the server until CompleteOperation saves.
        /// </summary>
        protected override Task UpdateCore(IOperationScope<OperationContext> operationScope, TOData data)
        {
            operationScope.OperationContext.ODataClient.UpdateObject(data);
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// DeleteObject likewise only marks the entity for deletion until the save in
        /// CompleteOperation.
        /// </summary>
        protected override Task DeleteCore(IOperationScope<OperationContext> operationScope, TOData data)
        {
            operationScope.OperationContext.ODataClient.DeleteObject(data);
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// Lambda includes are turned into path strings through IncludeHierarchy; a null array
        /// passes null to the hook. The hook returns an untyped object, which is mapped to
        /// Revision&lt;TDto&gt;, and a null result becomes a null revision.
        /// </summary>
        public async Task<Revision<TDto>> GetRevision(TKey key, int changeSetId, CancellationToken cancellationToken = default, params Expression<Func<TDto, object>>[] includes)
        {
            using (var operationScope = await BeginReadOperation(nameof(IRepositoryHistory<TKey, TDto>.GetRevision), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var includesList = includes != null ? IncludeHierarchy.FromLambda(includes).AsStrings().ToList() : default;

                var data = await GetRevisionCore(singleItem, changeSetId, includesList);
                if (data == default)
                {
                    return default;
                }

                return DataToDtoMapper.MapWithContext<Revision<TDto>>(data, operationScope.OperationContext);
            }
        }

        /// <summary>
        /// An include sequence that is already a collection is passed through as is; any other
        /// sequence is enumerated once into a list so the hook can read it repeatedly.
        /// </summary>
        public async Task<Revision<TDto>> GetRevision(TKey key, int changeSetId, IEnumerable<string> includes, CancellationToken cancellationToken = default)
        {
            using (var operationScope = await BeginReadOperation(nameof(IRepositoryHistory<TKey, TDto>.GetRevision), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var includesList = includes as ICollection<string> ?? includes?.ToList();

                var data = await GetRevisionCore(singleItem, changeSetId, includesList);
                if (data == default)
                {
                    return default;
                }

                return DataToDtoMapper.MapWithContext<Revision<TDto>>(data, operationScope.OperationContext);
            }
        }

        /// <summary>
        /// A null result from the hook is returned as null, not as an empty sequence. ToList forces
        /// the mapping to finish before the operation scope, and with it the context the mapper
        /// uses, is disposed.
        /// </summary>
        public async Task<IEnumerable<Revision<TDto>>> GetHistory(TKey key, int? sinceChangeSetId = default, CancellationToken cancellationToken = default, params Expression<Func<TDto, object>>[] includes)
        {
            using (var operationScope = await BeginReadOperation(nameof(IRepositoryHistory<TKey, TDto>.GetHistory), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var includesList = includes != null ? IncludeHierarchy.FromLambda(includes).AsStrings().ToList() : default;

                var data = await GetHistoryCore(singleItem, sinceChangeSetId, includesList);
                if (data == default)
                {
                    return default;
                }

                return data.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext))
                           .ToList();
            }
        }

        /// <summary>
        /// Same flow as the lambda overload, but the include paths are given as strings and are
        /// only materialized when they are not already a collection.
        /// </summary>
        public async Task<IEnumerable<Revision<TDto>>> GetHistory(TKey key, IEnumerable<string> includes, int? sinceChangeSetId = default, CancellationToken cancellationToken = default)
        {
            using (var operationScope = await BeginReadOperation(nameof(IRepositoryHistory<TKey, TDto>.GetHistory), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var includesList = includes as ICollection<string> ?? includes?.ToList();

                var data = await GetHistoryCore(singleItem, sinceChangeSetId, includesList);
                if (data == default)
                {
                    return default;
                }

                return data.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext))
                           .ToList();
            }
        }

        /// <summary>
        /// Filters by date instead of change-set id, and the operation is recorded under the
        /// GetHistory name. It otherwise follows GetHistory, including the null result and the
        /// eager ToList inside the scope.
        /// </summary>
        public async Task<IEnumerable<Revision<TDto>>> GetHistoryByDate(TKey key, DateTime? sinceDate = default, CancellationToken cancellationToken = default, params Expression<Func<TDto, object>>[] includes)
        {
            using (var operationScope = await BeginReadOperation(nameof(IRepositoryHistory<TKey, TDto>.GetHistory), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var includesList = includes != null ? IncludeHierarchy.FromLambda(includes).AsStrings().ToList() : default;

                var data = await GetHistoryByDateCore(singleItem, sinceDate, includesList);
                if (data == default)
                {
                    return default;
                }

                return data.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext))
                           .ToList();
            }
        }

        /// <summary>
        /// String-include variant of the date-based history, with the same collection handling as
        /// the other string overloads.
        /// </summary>
        public async Task<IEnumerable<Revision<TDto>>> GetHistoryByDate(TKey key, IEnumerable<string> includes, DateTime? sinceDate = default, CancellationToken cancellationToken = default)
        {
            using (var operationScope = await BeginReadOperation(nameof(IRepositoryHistory<TKey, TDto>.GetHistory), cancellationToken))
            {
                var client = operationScope.OperationContext.ODataClient;
                var dataSet = GetDataSet(client);
                var singleItem = GetSingle(dataSet, key);
                var includesList = includes as ICollection<string> ?? includes?.ToList();

                var data = await GetHistoryByDateCore(singleItem, sinceDate, includesList);
                if (data == default)
                {
                    return default;
                }

                return data.Select(x => DataToDtoMapper.MapWithContext<Revision<TDto>>(x, operationScope.OperationContext))
                           .ToList();
            }
        }

        /// <summary>
        /// Defaults to false, so a subclass must override it to take part in history; the
        /// constructor reads it.
        /// </summary>
        protected virtual bool IsHistorySupported => false;

        /// <summary>
        /// Null unless the constructor found history supported on both sides.
        /// </summary>
        protected override IRepositoryHistory<TKey, TDto> History { get; }

        /// <summary>
        /// Each hook returns untyped data that the public methods map to Revision&lt;TDto&gt;; the
        /// list hooks may return null, which the callers pass on as null.
        /// </summary>
        protected abstract Task<object> GetRevisionCore(DataServiceQuerySingle<TOData> singleItem, int revision, ICollection<string> includes);
        protected abstract Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<TOData> singleItem, int? sinceRevision, ICollection<string> includes);
        protected abstract Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<TOData> singleItem, DateTime? sinceDate, ICollection<string> includes);

        /// <summary>
        /// Called once per operation to pick the entity set on that operation's client container.
        /// </summary>
        protected abstract DataServiceQuery<TOData> GetDataSet(Default.Container client);

        /// <summary>
        /// Must address exactly one entity by key; GetValueAsync on the result is how Get and
        /// GetCore fetch it.
        /// </summary>
        protected abstract DataServiceQuerySingle<TOData> GetSingle(DataServiceQuery<TOData> dataSet, TKey key);

        /// <summary>
        /// The mappers and the expression mapper all come from the shared Mappers holder, so every
        /// repository of this kind uses the same mapping setup.
        /// </summary>
        protected override IMapper DataToDtoMapper => Mappers.DataToDtoMapper;

        protected override IMapper DtoToDataMapper => Mappers.DtoToDataMapper;

        protected override IExpressionMapper CreateDtoToDataExpressionMapper()
        {
            return Mappers.DtoToTDataExpressionMapper;
        }

        /// <summary>
        /// Returns the given entities unchanged, so no child entities are gathered or loaded at
        /// this level.
        /// </summary>
        protected override Task<IEnumerable<object>> GetDirectDataChildren(IOperationScope<OperationContext> operationScope, IEnumerable<object> datas, IncludeHierarchy dataIncludeHierarchy, bool loadIfNotPresent)
        {
            return Task.FromResult(datas);
        }
    }
}
