/*
 * Maps backend data objects to transfer objects and runs each public read and write inside an
 * operation scope from the operation manager. Each call opens a read or write scope whose context
 * carries a merged include hierarchy. It then fetches data through the abstract query source and
 * key filters, loads includes, maps through the two mappers and runs overridable hooks. On success
 * it finishes with CompleteOperation before the scope is disposed. Write paths register entities
 * with the context's tracker before and after each change, so TrackChanges in CompleteOperation
 * sees both states, while the Items query opens its own read scope each time it executes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading.Tasks;

namespace Melnotro.Infrastructure.Data.Repositories
{
    /// <summary>
    /// Repository implementation holding <see cref="TData">data classes</see>
    /// </summary>
    /// <typeparam name="TKey">Expected type of data identity</typeparam>
    /// <typeparam name="TData">Backend data type</typeparam>
    /// <typeparam name="TDto">Expected transfer object type</typeparam>
    public abstract class RepositoryBase<TKey, TData, TDto, TOpCtx> : IRepository<TKey, TDto>, IReadOnlyRepository<TKey, TDto>
        where TData : class
        where TDto : class
        where TOpCtx : IRepositoryOperationContext
    {
        /// <summary>
        /// Operation name given to the read scopes that open when a query built from Items is
        /// executed.
        /// </summary>
        public const string QueryOperationName = "Query";

        /// <summary>
        /// May be null, because the constructor defaults the log argument to null.
        /// </summary>
        protected readonly ILog Log;
        /// <summary>
        /// Lazy wrappers defer reading the virtual include lists and calling the mapper factory
        /// until first use, so overrides run after the derived constructor has finished rather than
        /// from inside the base constructor.
        /// </summary>
        private Lazy<IncludeHierarchy> dependentDataIncludeHierarchy;
        private Lazy<IncludeHierarchy> mandatoryDataIncludeHierarchy;
        private Lazy<IExpressionMapper> dtoToDataExpressionMapper;
        /// <summary>
        /// Built once per repository instance; every access to Items returns this same query
        /// object.
        /// </summary>
        private readonly Lazy<RepositoryQuery<TDto>> items;

        /// <summary>
        /// Data dependencies that should be always loaded from database,
        /// but should not affect database updates
        /// </summary>
        protected virtual IEnumerable<Expression<Func<TData, object>>> DependentDataIncludes { get; } =
            new Expression<Func<TData, object>>[0];

        /// <summary>
        /// Data dependencies that should be always loaded from database
        /// along with data modifications if needed
        /// </summary>
        protected virtual IEnumerable<Expression<Func<TData, object>>> MandatoryDataIncludes { get; } =
            new Expression<Func<TData, object>>[0];

        /// <summary>
        /// Initialize repository
        /// </summary>
        /// <param name="operationManager"></param>
        /// <param name="log"></param>
        public RepositoryBase(IOperationManager<TOpCtx> operationManager, ILog log = null)
        {
            Log = log;
            OperationManager = operationManager;
            // Each hierarchy is built from its overridable include list the first time it is read,
            // then reused by every operation on this instance.
            dependentDataIncludeHierarchy =
                new Lazy<IncludeHierarchy>(() => IncludeHierarchy.FromLambda(DependentDataIncludes));
            mandatoryDataIncludeHierarchy =
                new Lazy<IncludeHierarchy>(() => IncludeHierarchy.FromLambda(MandatoryDataIncludes));
            dtoToDataExpressionMapper = new Lazy<IExpressionMapper>(CreateDtoToDataExpressionMapper);
            // GetQuerySource is passed as a method group, so the abstract source is asked for a
            // fresh queryable per scope, not once here.
            items = new Lazy<RepositoryQuery<TDto>>(() => CreateQueryable(QueryOperationName, GetQuerySource));
        }

        protected IOperationManager<TOpCtx> OperationManager { get; }

        /// <summary>
        /// <see cref="IncludeHierarchy">Include hierarchy</see> describing
        /// <see cref="DependentDataIncludes"/>
        /// </summary>
        protected IncludeHierarchy DependentDataIncludeHierarchy => dependentDataIncludeHierarchy.Value;

        /// <summary>
        /// <see cref="IncludeHierarchy">Include hierarchy</see> describing
        /// <see cref="MandatoryDataIncludes"/>
        /// </summary>
        /// <value>
        /// The mandatory data include hierarchy.
        /// </value>
        protected IncludeHierarchy MandatoryDataIncludeHierarchy => mandatoryDataIncludeHierarchy.Value;

        /// <summary>
        /// Maps expressions of <see cref="TDto">DTOs type</see> into
        /// to expressions of <see cref="TData">data type</see>
        /// </summary>
        protected IExpressionMapper DtoToDataExpressionMapper => dtoToDataExpressionMapper.Value;

        /// <summary>
        /// Queryable collection of repository items
        /// <para>
        /// Queryable source is backed by <see cref="GetQuerySource"/>
        /// and returned items are queryable projection to <see cref="TDto">repository item type</see>.
        /// </para>
        /// </summary>
        public IRepositoryQuery<TDto> Items => items.Value;

        /// <summary>
        /// Collection of all repository item dependants
        /// </summary>
        public virtual Expression<Func<TDto, object>>[] AllDependants => new Expression<Func<TDto, object>>[0];

        /// <summary>
        /// Begins a new read-only repository operation composing operation scope ot type <see cref="IOperationScope{TOpCtx}"/>.
        /// </summary>
        /// <param name="operationName"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        protected virtual Task<IOperationScope<TOpCtx>> BeginReadOperation(
            string operationName, CancellationToken cancellationToken,
            IncludeHierarchy dataIncludeHierarchy = null, IEnumerable<Expression<Func<TDto, object>>> dtoIncludes = null,
            IEnumerable<string> stringIncludes = null)
        {
            // The manager calls this factory with the operation name, an id and a read-only flag.
            // The id is not used, and the include arguments are captured so the context receives
            // the merged hierarchy. Five arguments select the private CreateOperationContext
            // overload. The begin and end hooks are handed to the manager as callbacks.
            return OperationManager.BeginReadOperation(operationName,
                (opName, opId, isReadOnly) =>
                    CreateOperationContext(opName, isReadOnly, dataIncludeHierarchy, dtoIncludes, stringIncludes),
                cancellationToken, null, OnReadOperationBegin, OnReadOperationEnd);
        }

        /// <summary>
        /// Begins a new write repository operation composing operation scope ot type <see cref="IOperationScope{TOpCtx}"/>.
        /// </summary>
        /// <param name="operationName"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        protected virtual Task<IOperationScope<TOpCtx>> BeginWriteOperation(
            string operationName, CancellationToken cancellationToken,
            IncludeHierarchy dataIncludeHierarchy = null, IEnumerable<Expression<Func<TDto, object>>> dtoIncludes = null,
            IEnumerable<string> stringIncludes = null)
        {
            // Same shape as the read variant, but passes the write hooks, so subclasses can react
            // differently to writes.
            return OperationManager.BeginWriteOperation(operationName,
                (opName, opId, isReadOnly) =>
                    CreateOperationContext(opName, isReadOnly, dataIncludeHierarchy, dtoIncludes, stringIncludes),
                cancellationToken, null, OnWriteOperationBegin, OnWriteOperationEnd);
        }

        /// <summary>
        /// Wires a query mapper with factories for each stage. One opens a scope per execution and
        /// another disposes it, then the source comes from that scope. Further factories map each
        /// result element, post-process data and DTOs, and translate DTO expressions to data
        /// expressions.
        /// </summary>
        private RepositoryQuery<TDto> CreateQueryable(string operationName,
            Func<IOperationScope<TOpCtx>, IQueryable<TData>> querySourceFactory,
            IEnumerable<Expression<Func<TDto, object>>> dtoIncludes = null)
        {
            // Includes are copied into a new list, and that same list instance is captured by the
            // execution closure and also handed to RepositoryQuery.
            List<Expression<Func<TDto, object>>> actualDtoIncludes = new List<Expression<Func<TDto, object>>>();
            if (dtoIncludes != null)
            {
                actualDtoIncludes.AddRange(dtoIncludes);
            }
            return new RepositoryQuery<TDto>(
                new QueryableAsyncMapper<TData, TDto, IOperationScope<TOpCtx>>(
                    (IQueryable expressionSource, Expression expression, object queryCtx, CancellationToken ct) =>
                        QueryExecutionContextFactory(operationName, expressionSource, actualDtoIncludes, ct),
                    ctx => ctx.Dispose(), ctx => querySourceFactory(ctx),
                    (ctx, data, dstType) =>
                        {
                            // Null results stay null instead of reaching the mapper.
                            if (data == null)
                            {
                                return null;
                            }
                            // Mapping uses the runtime type of the data, not TData, so a subtype
                            // instance is mapped as that subtype into the destination type the
                            // query mapper asks for.
                            return DataToDtoMapper.MapWithContext(data, data.GetType(), dstType, ctx.OperationContext);
                        },
                    (ctx, data, ct) => PostProcessQueryableDataQuery(ctx, data, ct),
                    (ctx, dto, ct) => PostProcessDtoQuery(ctx, dto, ct),
                    DtoToDataExpressionMapper
                ), actualDtoIncludes
            );
        }

        private Task<IOperationScope<TOpCtx>> QueryExecutionContextFactory(string operationName,
            IQueryable expressionSource, IEnumerable<Expression<Func<TDto, object>>> dtoIncludes,
            CancellationToken cancellationToken)
        {
            // String includes exist only when the source is a QueryableAsyncAdapter; otherwise
            // this is null, which CreateOperationContext treats the same as no string includes.
            IEnumerable<string> stringIncludes = (expressionSource as QueryableAsyncAdapter)?.Includes;
            return BeginReadOperation(operationName, cancellationToken: cancellationToken, dtoIncludes: dtoIncludes,
                stringIncludes: stringIncludes);
        }

        /// <summary>
        /// Gets data with given <paramref name="key"/> asynchronously
        /// and transform it to <see cref="TDto"/>.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="includes"></param>
        /// <returns></returns>
        public virtual async Task<TDto> Get(TKey key,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<Func<TDto, object>>[] includes)
        {
            // The using block disposes the scope on every exit path, including the early null
            // return and exceptions.
            using (var operationScope = await BeginReadOperation(nameof(Get), cancellationToken, dtoIncludes: includes))
            {
                TData data = await GetCore(operationScope, key);
                if (data == null)
                {
                    // A missing key returns null before CompleteOperation, so TrackChanges,
                    // AfterTrackChanges and PostOperationProcessResult do not run for a miss.
                    return default(TDto);
                }
                var operationContext = operationScope.OperationContext;
                // Include loading is skipped when the merged hierarchy has no children, for
                // example with no mandatory includes and no requested ones.
                if (operationContext.DataIncludeHierarchy.Children.Count > 0)
                {
                    await LoadIncludes(operationScope, new[] {data}, operationContext.DataIncludeHierarchy);
                }

                // The hook's returned value is not used here, so only changes it makes in place to
                // data reach the mapping below.
                await PostProcessDataQuery(operationScope, data, cancellationToken);
                TDto dto = DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext);
                await PostProcessDtoQuery(operationScope, dto, cancellationToken);
                // Completion happens before result post-processing, so PostOperationProcessResult
                // sees a finished operation.
                await CompleteOperation(operationScope);
                return await PostOperationProcessResult(operationScope, dto);
            }
        }

        /// <summary>
        /// Gets multiple data with given <paramref name="keys"/> and transforms them
        /// to a dictionary with same keys and <see cref="TDto">dto values</see>
        /// </summary>
        /// <param name="keys">Key set to insert into returned collection</param>
        /// <param name="cancellationToken"></param>
        /// <param name="includes"></param>
        /// <returns></returns>
        public virtual async Task<IReadOnlyDictionary<TKey, TDto>> GetMany(TKey[] keys,
            CancellationToken cancellationToken = default(CancellationToken),
            params Expression<Func<TDto, object>>[] includes)
        {
            using (var operationScope =
                await BeginReadOperation(nameof(GetMany), cancellationToken, dtoIncludes: includes))
            {
                // One batch lookup; the returned dictionary is keyed by GetDataKey, so keys with
                // no matching data are simply absent.
                var dataDictionary = await GetManyCore(operationScope, keys);
                // With nothing found there is nothing to attach includes to, so the load is
                // skipped.
                if (dataDictionary.Count > 0 &&
                    operationScope.OperationContext.DataIncludeHierarchy.Children.Count > 0)
                {
                    await LoadIncludes(operationScope, dataDictionary.Values,
                        operationScope.OperationContext.DataIncludeHierarchy);
                }
                // Receives the whole dictionary as one object, and, as in Get, its return value is
                // not used.
                await PostProcessDataQuery(operationScope, dataDictionary, cancellationToken);
                Dictionary<TKey, TDto> result = new Dictionary<TKey, TDto>();
                // Distinct keeps Dictionary.Add from throwing on repeated keys, and missing keys
                // are left out rather than mapped to null. Example: keys {1, 2, 2, 5} with data
                // for 1 and 2 give a result with exactly keys 1 and 2.
                foreach (TKey key in keys.Distinct())
                {
                    TData data;
                    if (dataDictionary.TryGetValue(key, out data))
                    {
                        result.Add(key, DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext));
                    }
                }
                // Post-processing gets the full result dictionary, not individual DTOs.
                await PostProcessDtoQuery(operationScope, result, cancellationToken);
                await CompleteOperation(operationScope);
                return await PostOperationProcessResult(operationScope, result);
            }
        }

        /// <summary>
        /// Creates a data instance which corresponds to <paramref name="dto"/>
        /// and saves it into database.
        /// </summary>
        /// <param name="dto">DTO to be inserted into database</param>
        /// <param name="cancellationToken"></param>
        /// <returns>DTO corresponding to new data</returns>
        /// <exception cref="ArgumentException">Data item with given <see cref="TKey"/> key is already present</exception>
        public virtual async Task<TDto> Create(TDto dto, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No includes are passed, so the context gets the mandatory include hierarchy alone.
            using (var operationScope = await BeginWriteOperation(nameof(Create), cancellationToken))
            {
                TKey key = GetDtoKey(dto);
                // Check if item with given key already exists
                TData data = await GetCore(operationScope, key);
                if (data != null)
                {
                    throw new ArgumentException("Item already exists: " + FormatItemDebugName(key), nameof(dto));
                }
                // CreateCore's default returns the mapped object unchanged; subclasses do the
                // actual insert and may return a different instance, which is why data is
                // reassigned.
                data = DtoToDataMapper.MapWithContext<TData>(dto, operationScope.OperationContext);
                data = await CreateCore(operationScope, data);
                // Only the after state is registered, since a new entity has no before state.
                await TrackEntityAfter(operationScope, data);
                await CompleteOperation(operationScope);
                // The returned DTO is mapped from the object CreateCore returned, after
                // completion.
                TDto resultDto = DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext);
                return await PostOperationProcessResult(operationScope, resultDto);
            }
        }

        /// <summary>
        /// Creates multiple data instances which correspond to <paramref name="dtos"/>
        /// and saves it into database
        /// </summary>
        /// <param name="dtos"></param>
        /// <param name="cancellationToken"></param>
        /// <returns>DTO corresponding to new data</returns>
        /// <exception cref="ArgumentException">One or more data item with given <see cref="TKey"/> key is already present</exception>
        public virtual async Task<IEnumerable<TDto>> CreateMany(IEnumerable<TDto> dtos,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(CreateMany), cancellationToken))
            {
                // Keys are collected up front for a single batch existence check; dtos is
                // enumerated here and again in the loop, so a lazy sequence is evaluated twice.
                var keyDtosArray = dtos.Select(x => GetDtoKey(x)).ToArray();
                // Check if any items with given keys already exist
                var existingDatas = await GetManyCore(operationScope, keyDtosArray);
                List<TData> datas = new List<TData>(keyDtosArray.Length);
                foreach (TDto dto in dtos)
                {
                    var key = GetDtoKey(dto);
                    TData existingData;
                    // TryGetValue leaves existingData null when the key is absent, which is the
                    // accepted case.
                    existingDatas.TryGetValue(key, out existingData);
                    // Only keys already in the source are rejected; two DTOs with the same key in
                    // one call are not compared with each other. A throw here leaves the loop
                    // after earlier items have passed through CreateCore, and CompleteOperation is
                    // skipped.
                    if (existingData != null)
                    {
                        throw new ArgumentException("Item already exists: " + FormatItemDebugName(key), nameof(dtos));
                    }
                    TData data = DtoToDataMapper.MapWithContext<TData>(dto, operationScope.OperationContext);
                    data = await CreateCore(operationScope, data);
                    await TrackEntityAfter(operationScope, data);
                    datas.Add(data);
                }
                await CompleteOperation(operationScope);
                // Result DTOs follow the input order because datas was filled in loop order.
                var resultDtos = datas.Select(x => DataToDtoMapper.MapWithContext<TDto>(x, operationScope.OperationContext)).ToList();
                return await PostOperationProcessResult(operationScope, resultDtos);
            }
        }

        /// <summary>
        /// Updates existing data with details provided in <paramref name="dto"/>
        /// </summary>
        /// <param name="dto">DTO with new values</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ArgumentException">Target data with given <see cref="TKey"/> key is missing</exception>
        public virtual async Task Update(TDto dto,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(Update), cancellationToken))
            {
                // The key comes from the DTO, so GetDtoKey must yield the same value GetDataKey
                // gives for the stored data.
                TKey key = GetDtoKey(dto);
                TData data = await GetCore(operationScope, key);
                if (data == null)
                {
                    throw new ArgumentException("Item not found: " + FormatItemDebugName(key), nameof(dto));
                }
                // The before state, with dependent includes loaded, is captured before mapping
                // changes the instance.
                await TrackEntityBefore(operationScope, data);
                // The two-type overload maps the DTO onto the loaded instance; the result is
                // reassigned in case the mapper returns a different object.
                data = DtoToDataMapper.MapWithContext<TDto, TData>(dto, data, operationScope.OperationContext);
                await UpdateCore(operationScope, data);
                await TrackEntityAfter(operationScope, data);
                await CompleteOperation(operationScope);
            }
        }

        /// <summary>
        /// Updates existing data with details provided in <paramref name="dtos"/>
        /// </summary>
        /// <param name="dtos">DTOs with new values</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ArgumentException">Target data with given <see cref="TKey"/> key is missing</exception>
        public virtual async Task UpdateMany(IEnumerable<TDto> dtos,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(UpdateMany), cancellationToken))
            {
                // Batch load of all targets; as in CreateMany, dtos is enumerated more than once.
                TKey[] keys = dtos.Select(x => GetDtoKey(x)).ToArray();
                var datas = await GetManyCore(operationScope, keys);
                foreach (TDto dto in dtos)
                {
                    var key = GetDtoKey(dto);

                    TData data;
                    datas.TryGetValue(key, out data);
                    // A missing key throws mid-loop, after earlier items were already tracked and
                    // updated, and CompleteOperation is skipped.
                    if (data == null)
                    {
                        throw new ArgumentException("Item not found: " + FormatItemDebugName(key), nameof(dtos));
                    }
                    await TrackEntityBefore(operationScope, data);
                    data = DtoToDataMapper.MapWithContext<TDto, TData>(dto, data, operationScope.OperationContext);
                    await UpdateCore(operationScope, data);
                    await TrackEntityAfter(operationScope, data);
                }
                await CompleteOperation(operationScope);
            }
        }

        /// <summary>
        /// Patches data with given <paramref name="key"/>
        /// </summary>
        /// <param name="key">Key identifier of data</param>
        /// <param name="patcher">Patching method which modifies data DTO</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ArgumentException">Target data with given key is missing</exception>
        public virtual async Task Patch(TKey key, Action<TDto> patcher,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(Patch), cancellationToken))
            {
                // Patch round-trips the data: load it, map to a DTO, let the caller mutate that
                // DTO, then map it back onto the same data instance.
                TData data = await GetCore(operationScope, key);
                if (data == null)
                {
                    throw new ArgumentException("Item not found: " + FormatItemDebugName(key), nameof(key));
                }
                // The before state is captured ahead of the DTO round-trip.
                await TrackEntityBefore(operationScope, data);
                TDto dto = DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext);
                patcher(dto);
                // Mapping back targets the loaded instance, so the change is applied to the
                // tracked object.
                data = DtoToDataMapper.MapWithContext(dto, data, operationScope.OperationContext);
                await UpdateCore(operationScope, data);
                await TrackEntityAfter(operationScope, data);
                await CompleteOperation(operationScope);
            }
        }

        /// <summary>
        /// Patches multiple data with given <paramref name="keys"/>
        /// </summary>
        /// <param name="keys">Key identifier of data</param>
        /// <param name="patcher">Patching method which modifies data DTO</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ArgumentException">Target data with given key is missing</exception>
        public virtual async Task PatchMany(IEnumerable<TKey> keys, Action<TKey, TDto> patcher,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(UpdateMany), cancellationToken))
            {
                // keys is enumerated twice, once here and once by the loop, so a lazy sequence is
                // evaluated twice.
                var datas = await GetManyCore(operationScope, keys.ToArray());
                // A key repeated in keys finds the same data object and is patched, updated and
                // tracked once per occurrence.
                foreach (TKey key in keys)
                {
                    TData data;
                    datas.TryGetValue(key, out data);
                    if (data == null)
                    {
                        throw new ArgumentException("Item not found: " + FormatItemDebugName(key), nameof(key));
                    }
                    await TrackEntityBefore(operationScope, data);
                    TDto dto = DataToDtoMapper.MapWithContext<TDto>(data, operationScope.OperationContext);
                    patcher(key, dto);
                    data = DtoToDataMapper.MapWithContext(dto, data, operationScope.OperationContext);
                    await UpdateCore(operationScope, data);
                    await TrackEntityAfter(operationScope, data);
                }
                await CompleteOperation(operationScope);
            }
        }

        /// <summary>
        /// Deletes data with given <paramref name="key"/> from database
        /// </summary>
        /// <param name="key">Key to delete item</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ArgumentException">Target data with given key is missing</exception>
        public virtual async Task Delete(TKey key, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(Delete), cancellationToken))
            {
                _ = operationScope.OperationContext;
                // Delete requires the item to exist; a missing key throws instead of being
                // ignored.
                TData data = await GetCore(operationScope, key);
                if (data == null)
                {
                    throw new ArgumentException("Item not found: " + FormatItemDebugName(key), nameof(key));
                }
                // Only the before state is registered, because the entity no longer exists
                // afterwards.
                await TrackEntityBefore(operationScope, data);
                await DeleteCore(operationScope, data);
                await CompleteOperation(operationScope);
            }
        }

        /// <summary>
        /// Deletes multiple data with given <paramref name="keys"/> from database
        /// </summary>
        /// <param name="keys">Keys to delete item</param>
        /// <param name="cancellationToken"></param>
        /// <exception cref="ArgumentException">Target data with given key is missing</exception>
        public virtual async Task DeleteMany(IEnumerable<TKey> keys,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operationScope = await BeginWriteOperation(nameof(DeleteMany), cancellationToken))
            {
                _ = operationScope.OperationContext;
                // One batch load; a missing key throws partway through the loop, after earlier
                // items were already passed to DeleteCore.
                var datas = await GetManyCore(operationScope, keys.ToArray());
                foreach (TKey key in keys)
                {
                    TData data;
                    datas.TryGetValue(key, out data);
                    if (data == null)
                    {
                        throw new ArgumentException("Item not found: " + FormatItemDebugName(key), nameof(keys));
                    }
                    await TrackEntityBefore(operationScope, data);
                    await DeleteCore(operationScope, data);
                }
                await CompleteOperation(operationScope);
            }
        }

        /// <summary>
        /// When the context has a tracker, dependent includes are loaded if not already present, so
        /// the tracker records the entity together with its dependants as they were before the
        /// change.
        /// </summary>
        protected async Task TrackEntityBefore(IOperationScope<TOpCtx> operationScope, TData data)
        {
            var operationContext = operationScope.OperationContext;
            if (operationContext.EntitiesTracker != null)
            {
                var dependants = await LoadIncludes(operationScope, new[] {data}, DependentDataIncludeHierarchy);
                // The tracker was null-checked above, so this call always runs inside that branch.
                operationContext.EntitiesTracker?.RegisterEntitiesBefore(data, dependants);
            }
        }

        /// <summary>
        /// Unlike the before step, this only collects dependants already reachable in memory and
        /// never loads, reflecting the state right after the change.
        /// </summary>
        protected async Task TrackEntityAfter(IOperationScope<TOpCtx> operationScope, TData data)
        {
            var operationContext = operationScope.OperationContext;
            if (operationContext.EntitiesTracker != null)
            {
                var dependants = await CollectIncludes(operationScope, new[] {data}, DependentDataIncludeHierarchy);
                operationContext.EntitiesTracker.RegisterEntitiesAfter(data, dependants);
            }
        }

        /// <summary>
        /// Used in exception messages. Example: ItemTypeDisplayName "Order" and key 42 give
        /// "Order:42".
        /// </summary>
        protected virtual string FormatItemDebugName(TKey key)
        {
            return string.Format("{0}:{1}", ItemTypeDisplayName, key);
        }

        /// <summary>
        /// Create <see cref="IExpressionMapper">expression mapper</see> which translates <see cref="TDto"/>-based
        /// expressions into expressions based on <see cref="TData"/> type.
        /// </summary>
        /// <returns></returns>
        protected virtual IExpressionMapper CreateDtoToDataExpressionMapper()
        {
            // Default mapper for translating DTO-based include and query expressions to the data
            // type; overridable when the default mapping does not fit.
            return ExpressionMapper.Create<TDto, TData>();
        }

        /// <summary>
        /// No-op hook passed to the operation manager at the start of each read scope.
        /// </summary>
        protected virtual Task OnReadOperationBegin(IOperationScope<TOpCtx> operationScope,
            CancellationToken cancellationToken)
        {
            return TasksConstants.CompletedTask;
        }

        protected virtual void OnReadOperationEnd(IOperationScope<TOpCtx> operationScope)
        {
        }

        /// <summary>
        /// No-op hook passed to the operation manager at the start of each write scope.
        /// </summary>
        protected virtual Task OnWriteOperationBegin(IOperationScope<TOpCtx> operationScope,
            CancellationToken cancellationToken)
        {
            return TasksConstants.CompletedTask;
        }

        protected virtual void OnWriteOperationEnd(IOperationScope<TOpCtx> operationScope)
        {
        }

        /// <summary>
        /// Runs the tracker's TrackChanges when one exists, then AfterTrackChanges; an override
        /// that skips base loses both.
        /// </summary>
        protected virtual Task CompleteOperation(IOperationScope<TOpCtx> operationScope)
        {
            operationScope.OperationContext.EntitiesTracker?.TrackChanges();
            return AfterTrackChanges(operationScope);
        }

        /// <summary>
        /// Extension point reached only through CompleteOperation, after changes have been tracked.
        /// </summary>
        protected virtual Task AfterTrackChanges(IOperationScope<TOpCtx> operationScope)
        {
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// Called by the query mapper with whatever the executed query produced: a sequence, a
        /// single data item or another object. It loads includes for that result and then passes it
        /// to PostProcessDataQuery.
        /// </summary>
        private async Task<object> PostProcessQueryableDataQuery(IOperationScope<TOpCtx> operationScope, object data,
            CancellationToken cancellationToken)
        {
            if (data == null)
            {
                return null;
            }
            // IEnumerable<object> matches only sequences of reference types because of covariance,
            // so a sequence such as IEnumerable<int> falls through to the non-generic branch
            // below.
            var enumerable = data as IEnumerable<object>;
            if (enumerable != null)
            {
                // Check if current data is materialized list
                Type dataType = data.GetType();
                // A List<T> is already materialized and kept as is; any other sequence is copied
                // once into a list.
                if (!dataType.IsGenericType || dataType.GetGenericTypeDefinition() != typeof(List<>))
                {
                    // If no element type can be found, the sequence is left unmaterialized and
                    // used as it is.
                    Type dataElementType = data.GetType().FindEnumerableElementType();
                    if (dataElementType != null)
                    {
                        // Example: a deferred IEnumerable<Order> becomes a List<Order>, so the
                        // same objects get includes and are returned, rather than being produced
                        // again on a second enumeration.
                        IList newList =
                            (IList) Activator.CreateInstance(typeof(List<>).MakeGenericType(dataElementType));
                        foreach (object item in enumerable)
                        {
                            newList.Add(item);
                        }
                        data = newList;
                        // Update enumerable with actual list
                        enumerable = (IEnumerable<object>) newList;
                    }
                }
                // Load data includes
                var operationContext = operationScope.OperationContext;
                // Checks the hierarchy for null here, whereas Get and GetMany check for children.
                if (operationContext.DataIncludeHierarchy != null)
                {
                    await LoadIncludes(operationScope, enumerable, operationContext.DataIncludeHierarchy);
                }
            }
            else
            {
                IEnumerable nonGenericEnumerable = data as IEnumerable;
                if (nonGenericEnumerable != null)
                {
                    // Load data includes
                    IEnumerable<object> nongenericEnumerable = nonGenericEnumerable.Cast<object>();
                    var operationContext = operationScope.OperationContext;
                    if (operationContext.DataIncludeHierarchy != null)
                    {
                        await LoadIncludes(operationScope, nongenericEnumerable, operationContext.DataIncludeHierarchy);
                    }
                }
                else
                {
                    TData singleData = data as TData;
                    if (singleData != null)
                    {
                        var operationContext = operationScope.OperationContext;
                        if (operationContext.DataIncludeHierarchy != null)
                        {
                            await LoadIncludes(operationScope, new[] {singleData}, operationContext.DataIncludeHierarchy);
                        }
                    }
                    else
                    {
                        // A non-TData, non-sequence object is still wrapped and passed to
                        // LoadIncludes, leaving GetDirectDataChildren to handle it.
                        var operationContext = operationScope.OperationContext;
                        if (operationContext.DataIncludeHierarchy != null)
                        {
                            await LoadIncludes(operationScope, new[] {data}, operationContext.DataIncludeHierarchy);
                        }
                    }
                }
            }
            // The hook's result replaces data as the value handed back to the query mapper.
            return await PostProcessDataQuery(operationScope, data, cancellationToken);
        }

        /// <summary>
        /// Identity by default; in the Items path its return value is used, while Get and GetMany
        /// ignore it.
        /// </summary>
        protected virtual Task<object> PostProcessDataQuery(IOperationScope<TOpCtx> operationScope, object data,
            CancellationToken cancellationToken)
        {
            return Task.FromResult(data);
        }

        /// <summary>
        /// Identity by default; receives either a single DTO or a whole result collection depending
        /// on the caller.
        /// </summary>
        protected virtual Task<object> PostProcessDtoQuery(IOperationScope<TOpCtx> operationScope, object dto,
            CancellationToken cancellationToken)
        {
            return Task.FromResult(dto);
        }

        /// <summary>
        /// Loads missing children along the hierarchy and returns every descendant reached, without
        /// the starting datas themselves. The HashSet merges objects reached by several paths,
        /// using their own equality.
        /// </summary>
        protected async Task<IEnumerable<object>> LoadIncludes(IOperationScope<TOpCtx> operationScope,
            IEnumerable<object> datas,
            IncludeHierarchy includeHierarchy)
        {
            HashSet<object> includesCollection = new HashSet<object>();
            await LoadAndCollectIncludes(operationScope, datas, includeHierarchy, true, true, includesCollection);
            return includesCollection;
        }

        /// <summary>
        /// Same walk as LoadIncludes but with loading off, so only children already present are
        /// gathered.
        /// </summary>
        protected async Task<IEnumerable<object>> CollectIncludes(IOperationScope<TOpCtx> operationScope,
            IEnumerable<object> datas,
            IncludeHierarchy includeHierarchy)
        {
            HashSet<object> includesCollection = new HashSet<object>();
            await LoadAndCollectIncludes(operationScope, datas, includeHierarchy, false, false, includesCollection);
            return includesCollection;
        }

        /// <summary>
        /// Walks the hierarchy depth-first, fetching each child level for all parents in one call.
        /// Example: for Lines then Product, it gets the Lines of all given items, adds them to the
        /// set, then the Products of those Lines.
        /// </summary>
        protected virtual async Task LoadAndCollectIncludes(IOperationScope<TOpCtx> operationScope,
            IEnumerable<object> datas, IncludeHierarchy includeHierarchy, bool loadIfNotPresent,
            bool mergeWithCache, HashSet<object> includesCollection)
        {
            foreach (IncludeHierarchy childrenIncludeHierarchy in includeHierarchy.Children)
            {
                var childrenIncludes =
                    await GetDirectDataChildren(operationScope, datas, childrenIncludeHierarchy,
                        loadIfNotPresent);
                // A null from GetDirectDataChildren ends that branch; deeper levels under it are
                // not visited.
                if (childrenIncludes != null)
                {
                    includesCollection.UnionWith(childrenIncludes);
                    await LoadAndCollectIncludes(operationScope, childrenIncludes, childrenIncludeHierarchy,
                        loadIfNotPresent, mergeWithCache, includesCollection);
                }
            }
        }

        /// <summary>
        /// Receives the already merged include hierarchy; the derived class builds its context type
        /// from it.
        /// </summary>
        protected abstract Task<TOpCtx> CreateOperationContext(string operationName, bool isReadOnly,
            IncludeHierarchy dataIncludeHierarchy);

        protected virtual async Task<TData> GetCore(IOperationScope<TOpCtx> operationScope, TKey key)
        {
            // Returns the first item matching the key filter, or null when none match.
            return await GetQuerySource(operationScope).Where(FilterByKey(key)).FirstOrDefaultAsync();
        }

        protected virtual async Task<Dictionary<TKey, TData>> GetManyCore(IOperationScope<TOpCtx> operationScope,
            TKey[] keys)
        {
            // ToDictionary throws if two returned items share a data key; requested keys with no
            // data are absent from the dictionary.
            return (await FilterByKeys(GetQuerySource(operationScope), keys).ToListAsync()).ToDictionary(
                x => GetDataKey(x));
        }

        protected abstract string ItemTypeDisplayName { get; }

        protected abstract IMapper DataToDtoMapper { get; }
        protected abstract IMapper DtoToDataMapper { get; }

        /// <summary>
        /// Merges mandatory, data, DTO and string includes into the one hierarchy the context will
        /// hold. An empty or childless argument counts as absent.
        /// </summary>
        private Task<TOpCtx> CreateOperationContext(string operationName, bool isReadOnly = false,
            IncludeHierarchy dataIncludeHierarchy = null, IEnumerable<Expression<Func<TDto, object>>> dtoIncludes = null,
            IEnumerable<string> stringIncludes = null)
        {
            IncludeHierarchy actualDataIncludeHierarchy;
            bool haveDataIncludes = dataIncludeHierarchy != null && dataIncludeHierarchy.Children.Any();
            bool haveDtoIncludes = dtoIncludes != null && dtoIncludes.Any();
            bool haveStringIncludes = stringIncludes != null && stringIncludes.Any();
            if (!haveDataIncludes && !haveDtoIncludes && !haveStringIncludes)
            {
                // With no extra includes, the shared mandatory hierarchy instance is handed over
                // directly instead of a copy.
                actualDataIncludeHierarchy = MandatoryDataIncludeHierarchy;
            }
            else
            {
                // With extras, a fresh empty hierarchy receives all parts, so merging never
                // changes the shared mandatory hierarchy. Example: mandatory Customer plus a DTO
                // include of Lines gives a new hierarchy with both.
                actualDataIncludeHierarchy = IncludeHierarchy.Empty<TData>();
                actualDataIncludeHierarchy.Merge(MandatoryDataIncludeHierarchy);
                if (haveDataIncludes)
                {
                    actualDataIncludeHierarchy.Merge(dataIncludeHierarchy);
                }
                if (haveDtoIncludes)
                {
                    var dataIncludeFromDtoIncludes = dtoIncludes.Select(
                        x => (Expression<Func<TData, object>>) DtoToDataExpressionMapper.MapExpression(x));
                    actualDataIncludeHierarchy.Merge(IncludeHierarchy.FromLambda(dataIncludeFromDtoIncludes));
                }
                if (haveStringIncludes)
                {
                    actualDataIncludeHierarchy.Merge(IncludeHierarchy.FromStrings<TData>(stringIncludes));
                }
            }
            // With three arguments the abstract overload is chosen, because C# prefers the
            // candidate that needs no omitted optional parameters.
            return CreateOperationContext(operationName, isReadOnly, actualDataIncludeHierarchy);
        }

        /// <summary>
        /// Default returns the input unchanged; subclasses perform the insert and may return the
        /// stored instance.
        /// </summary>
        protected virtual Task<TData> CreateCore(IOperationScope<TOpCtx> operationScope, TData data)
        {
            return Task.FromResult(data);
        }

        /// <summary>
        /// No-op by default; subclasses persist the changes applied to the loaded instance.
        /// </summary>
        protected virtual Task UpdateCore(IOperationScope<TOpCtx> operationScope, TData data)
        {
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// No-op by default; subclasses remove the item from the backend.
        /// </summary>
        protected virtual Task DeleteCore(IOperationScope<TOpCtx> operationScope, TData data)
        {
            return TasksConstants.CompletedTask;
        }

        /// <summary>
        /// Runs after CompleteOperation, and only in Get, GetMany, Create and CreateMany; overrides
        /// may replace the returned result.
        /// </summary>
        protected virtual Task<TResult> PostOperationProcessResult<TResult>(IOperationScope<TOpCtx> operationScope,
            TResult result)
            where TResult : class
        {
            return Task.FromResult(result);
        }

        /// <summary>
        /// Serves both the key lookups and the Items query, which calls it once per execution
        /// scope.
        /// </summary>
        protected abstract IQueryable<TData> GetQuerySource(IOperationScope<TOpCtx> operationScope);

        /// <summary>
        /// Must return the same key GetDtoKey gives for the matching DTO, because GetManyCore
        /// results keyed by this value are looked up with DTO-derived keys.
        /// </summary>
        protected abstract TKey GetDataKey(TData data);

        protected abstract TKey GetDtoKey(TDto dto);

        protected virtual IRepositoryHistory<TKey, TDto> History => null;
        /// <summary>
        /// The explicit interface member forwards to the protected History property, which is null
        /// unless overridden.
        /// </summary>
        IRepositoryHistory<TKey, TDto> IReadOnlyRepository<TKey, TDto>.History => History;

        /// <summary>
        /// Expression used by GetCore to select a single item by key.
        /// </summary>
        protected abstract Expression<Func<TData, bool>> FilterByKey(TKey key);

        /// <summary>
        /// Must narrow the source to the given keys; GetManyCore then keys the results by
        /// GetDataKey.
        /// </summary>
        protected abstract IQueryable<TData> FilterByKeys(IQueryable<TData> source, TKey[] keys);

        /// <summary>
        /// Returns the direct children for one hierarchy level for all given parents at once,
        /// loading them only when loadIfNotPresent is true; returning null stops the walk below
        /// that level.
        /// </summary>
        protected abstract Task<IEnumerable<object>> GetDirectDataChildren(IOperationScope<TOpCtx> operationScope,
            IEnumerable<object> datas, IncludeHierarchy dataIncludeHierarchy, bool loadIfNotPresent);
    }
}
