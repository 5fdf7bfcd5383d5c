/*
 * A client-side repository for orders that forwards each order operation to a remote OData service
 * and converts data on the way in and out. Every public method follows the same path. It links the
 * caller's token with the unit of work's timeout token and opens a named read or write operation
 * scope. It then takes the scope's context and OData client, maps contract DTOs to client data
 * types with DtoToDataMapper, and invokes an action or function on the Orders set. Results are
 * mapped back with DataToDtoMapper, and any exception goes through UnitOfWork.HandleError. The
 * protected overrides at the end give ClientRepositoryBase the keys, filters, data set and history
 * calls it needs for orders.
 */
namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading;
    using System.Threading.Tasks;

    using global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
    using global::Melnotro.ActiveManufacturing.Client.Default;
    using static global::Melnotro.ActiveManufacturing.Client.Mapping.Mappers;
    using global::Melnotro.ActiveManufacturing.Contracts;
    using global::Melnotro.Infrastructure.Data.Repositories;
    using global::Melnotro.Infrastructure.Linq;
    using global::Melnotro.Infrastructure.Operations;

    using Microsoft.OData.Client;

    using DataContracts = global::Melnotro.Data.XLibraries.DataContracts;
    using Dto = global::Melnotro.ActiveManufacturing.Contracts.Dto;

    /// <summary>
    /// Two families of types share names here. Types qualified with Dto come from the contracts
    /// namespace and are what callers see. Unqualified names such as AmfOrderDto resolve to
    /// client-side data types and are what the OData client sends and receives. The generic
    /// arguments give the base class the Guid key, the data type and the contract type in that
    /// order.
    /// </summary>
    internal class OrdersRepository : ClientRepositoryBase<Guid, AmfOrderDto, Dto.AmfOrderDto>, IAmfServiceOrdersRepository
    {
        /// <summary>
        /// The unit of work is handed to the base class, and every method below reaches it through
        /// UnitOfWork for the timeout token and error handling. The repository itself keeps no
        /// other state.
        /// </summary>
        public OrdersRepository(RemoteUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        /// <summary>
        /// A collection-level call with no order key. The request is mapped to the client type,
        /// sent inside a read scope, and the single value returned is mapped back to the contract
        /// response type.
        /// </summary>
        public async Task<Dto.AmfDefaultOptionsResponseDto> RequestDefaultManufacturingOptions(Dto.AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                // The linked token is cancelled as soon as either the unit of work's timeout token
                // or the caller's token is cancelled. With the default caller token, only the
                // timeout applies. Reassigning the parameter means both the OData call and
                // HandleError in the catch block see the combined token.
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                // The scope name labels the operation. The using block disposes the scope on every
                // path, including when an exception leaves the block, and that disposal happens
                // before the catch below runs.
                using (var operationScope = await BeginReadOperation("RequestDefaultManufacturingOptions", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;

                    // Mapping uses the scope's context, so the conversion is tied to this
                    // operation rather than done in isolation.
                    var dataRequestDto = DtoToDataMapper.MapWithContext<AmfDefaultOptionsRequestDto>(request, context);
                    var componentDto = await client.Orders.RequestDefaultManufacturingOptions(dataRequestDto).GetValueAsync(cancellationToken);
                    return DataToDtoMapper.MapWithContext<Dto.AmfDefaultOptionsResponseDto>(componentDto, context);
                }
            }
            catch (Exception e)
            {
                // HandleError builds the exception to throw from the original one. If linking the
                // tokens itself failed, the token passed here is still the caller's original
                // token.
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Same shape as RequestDefaultManufacturingOptions: a read scope, a collection-level call
        /// and a single mapped result. It sends the validation request type instead.
        /// </summary>
        public async Task<Dto.AmfValidateOptionsResponseDto> ValidateManufacturingOptions(Dto.AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginReadOperation("ValidateManufacturingOptions", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;
                    
                    var dataRequestDto = DtoToDataMapper.MapWithContext<AmfValidateOptionsRequestDto>(request, context);
                    var componentDto = await client.Orders.ValidateManufacturingOptions(dataRequestDto).GetValueAsync(cancellationToken);
                    return DataToDtoMapper.MapWithContext<Dto.AmfValidateOptionsResponseDto>(componentDto, context);
                }
            }
            catch (Exception ex)
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Bound to one order through ByKey. The call returns a list that is awaited in full with
        /// GetAllPagesAsync, as in the other list reads, before it is mapped.
        /// </summary>
        public async Task<IEnumerable<Dto.AmfOrderOperationDto>> GetAllowedOrderOperations(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginReadOperation("GetAllowedOrderOperations", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDtos = await context.ODataClient.Orders.ByKey(orderId).GetAllowedOprations().GetAllPagesAsync(cancellationToken);
                    // Select is lazy, so ToList forces every mapping to run here. That keeps it
                    // inside the using block while the scope and its context are still open, not
                    // later when the caller enumerates.
                    return dataDtos.Select(x => DataToDtoMapper.MapWithContext<Dto.AmfOrderOperationDto>(x, context)).ToList();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Opens a write scope, unlike the reads above. The quote request is mapped and sent as a
        /// collection-level call, and the order the service returns is mapped back to the contract
        /// order type.
        /// </summary>
        public async Task<Dto.AmfOrderDto> RequestQuote(Dto.AmfQuoteRequestDto request, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginWriteOperation("RequestQuote", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDtoToAdd = DtoToDataMapper.MapWithContext<AmfQuoteRequestDto>(request, context);
                    var dataDto = await context.ODataClient.Orders.RequestQuote(dataDtoToAdd)
                        .GetValueAsync(cancellationToken);
                    return DataToDtoMapper.MapWithContext<Dto.AmfOrderDto>(dataDto, context);
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// The order key comes from the separate orderId argument, and quote.Id is not consulted.
        /// The quote is mapped to the client order type and sent to the order's UpdateQuote action,
        /// which yields no value.
        /// </summary>
        public async Task UpdateQuote(Guid orderId, Dto.AmfOrderDto quote, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("UpdateQuote", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDto = DtoToDataMapper.MapWithContext<AmfOrderDataDto>(quote, context);

                    await context.ODataClient.Orders.ByKey(orderId).UpdateQuote(dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Sends the mapped order together with any creation options in one collection-level call.
        /// No result is returned to the caller.
        /// </summary>
        public async Task CreateOrder(Dto.AmfOrderDto quote, IEnumerable<DataContracts.EntityDto> creationOptions, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("CreateOrder", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;

                    var dataDto = DtoToDataMapper.MapWithContext<AmfOrderDataDto>(quote, context);
                    // A null options argument becomes an empty sequence, so the service always
                    // receives a list. For example, null is sent as an empty list, while two
                    // options are sent as a list of two mapped entities. ToList runs the mappings
                    // while the scope is open.
                    var dataCreationOptions = (creationOptions ?? Enumerable.Empty<DataContracts.EntityDto>()).Select(x => DtoToDataMapper.MapWithContext<EntityDto>(x, context)).ToList();

                    await client.Orders.CreateOrder(dataDto, dataCreationOptions)
                        .ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// The two flags are forwarded unchanged to the order's BeginSendOrder action. The Guid the
        /// service returns is passed straight back to the caller without mapping.
        /// </summary>
        public async Task<Guid> BeginSendToManufacturer(Guid orderId, bool includeSrc, bool includeFab, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("BeginSendToManufacturer", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;

                    return await client.Orders.ByKey(orderId).BeginSendOrder(includeSrc, includeFab).GetValueAsync(cancellationToken);
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Unlike UpdateQuote, the key is read from order.Id itself, so the DTO must carry the Id
        /// of the order to change. The mapping runs before the key is read.
        /// </summary>
        public async Task UpdateOrder(Dto.AmfOrderDto order, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("UpdateOrder", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDto = DtoToDataMapper.MapWithContext<AmfOrderDataDto>(order, context);

                    await context.ODataClient.Orders.ByKey(order.Id).UpdateOrder(dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// CancelOrder, CompleteOrder, ArchiveOrder and DeleteOrder share one shape. Each opens a
        /// write scope and calls a parameterless action bound to the order key, sending no body and
        /// mapping nothing.
        /// </summary>
        public async Task CancelOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("CancelOrder", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Orders.ByKey(orderId).Cancel().ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        public async Task CompleteOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("CompleteOrder", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Orders.ByKey(orderId).Complete().ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        public async Task ArchiveOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("ArchiveOrder", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Orders.ByKey(orderId).Archive().ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        public async Task DeleteOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("DeleteOrder", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Orders.ByKey(orderId).Delete().ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Maps the address to its client type and sends it to the order's SetDeliveryAddress
        /// action.
        /// </summary>
        public async Task SetDeliveryAddress(Guid orderId, Dto.AmfDeliveryAddressDto deliveryAddress, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("SetDeliveryAddress", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDto = DtoToDataMapper.MapWithContext<AmfDeliveryAddressDto>(deliveryAddress, context);

                    await context.ODataClient.Orders.ByKey(orderId).SetDeliveryAddress(dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Sends only the two keys. The delivery option is identified by its Guid, so no mapping is
        /// involved.
        /// </summary>
        public async Task SetDeliveryOption(Guid orderId, Guid deliveryOptionId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("SetDeliveryOption", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Orders.ByKey(orderId).SetDeliveryOption(deliveryOptionId).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Like CreateOrder, but bound to an existing order through ByKey. The order is identified
        /// by orderId, not by quote.Id.
        /// </summary>
        public async Task UpdateManufacturingOptions(Guid orderId, Dto.AmfOrderDto quote, IEnumerable<DataContracts.EntityDto> creationOptions, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("UpdateManufacturingOptions", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;

                    var dataDto = DtoToDataMapper.MapWithContext<AmfOrderDataDto>(quote, context);
                    // Null options are treated as an empty list here too, the same as in
                    // CreateOrder.
                    var dataCreationOptions = (creationOptions ?? Enumerable.Empty<DataContracts.EntityDto>()).Select(x => DtoToDataMapper.MapWithContext<EntityDto>(x, context)).ToList();

                    await client.Orders.ByKey(orderId).UpdateManufacturingOptions(dataDto, dataCreationOptions)
                        .ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Reads the progress entries of a whole order within a read scope. All entries are
        /// gathered and then mapped to contract DTOs before the scope closes.
        /// </summary>
        public async Task<IEnumerable<Dto.AmfProgressDetailsDto>> GetOrderProgressDetails(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginReadOperation("GetOrderProgressDetails", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDtos = await context.ODataClient.Orders.ByKey(orderId).GetOrderProgressDetails().GetAllPagesAsync(cancellationToken);
                    return dataDtos.Select(x => DataToDtoMapper.MapWithContext<Dto.AmfProgressDetailsDto>(x, context)).ToList();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// The item-level form of GetOrderProgressDetails: the item key goes as an argument to a
        /// function bound to the order.
        /// </summary>
        public async Task<IEnumerable<Dto.AmfProgressDetailsDto>> GetOrderItemProgressDetails(Guid orderId, Guid orderItemId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginReadOperation("GetOrderItemProgressDetails", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDtos = await context.ODataClient.Orders.ByKey(orderId).GetOrderItemProgressDetails(orderItemId).GetAllPagesAsync(cancellationToken);
                    return dataDtos.Select(x => DataToDtoMapper.MapWithContext<Dto.AmfProgressDetailsDto>(x, context)).ToList();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Adds one progress entry to an order. The entry is mapped to the client type before it is
        /// sent.
        /// </summary>
        public async Task AddOrderProgressDetails(Guid orderId, Dto.AmfProgressDetailsDto progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("AddOrderProgressDetails", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDto = DtoToDataMapper.MapWithContext<AmfProgressDetailsDto>(progressDetailsDto, context);

                    await context.ODataClient.Orders.ByKey(orderId).AddOrderProgressDetails(dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// The item-level form of AddOrderProgressDetails, with the item key passed alongside the
        /// mapped entry.
        /// </summary>
        public async Task AddOrderItemProgressDetails(Guid orderId, Guid orderItemId, Dto.AmfProgressDetailsDto progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("AddOrderItemProgressDetails", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var dataDto = DtoToDataMapper.MapWithContext<AmfProgressDetailsDto>(progressDetailsDto, context);

                    await context.ODataClient.Orders.ByKey(orderId).AddOrderItemProgressDetails(orderItemId, dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Sends the state string exactly as given, along with the mapped progress entries, to the
        /// order's UpdateOrderProgressDetails action.
        /// </summary>
        public async Task UpdateOrderProgressDetails(Guid orderId, string state, IEnumerable<Dto.AmfProgressDetailsDto> progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("UpdateOrderProgressDetails", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;

                    // Unlike the creation options above, a null list is not replaced by an empty
                    // one. Select throws ArgumentNullException, which reaches HandleError like any
                    // other failure. An empty list is sent as an empty list.
                    var dataDto = progressDetailsDto.Select(x => DtoToDataMapper.MapWithContext<AmfProgressDetailsDto>(x, context)).ToList();

                    await client.Orders.ByKey(orderId).UpdateOrderProgressDetails(state, dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// The item-level form of UpdateOrderProgressDetails, with the same handling of the state
        /// and of a null list.
        /// </summary>
        public async Task UpdateOrderItemProgressDetails(Guid orderId, Guid orderItemId, string state, IEnumerable<Dto.AmfProgressDetailsDto> progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("UpdateOrderItemProgressDetails", cancellationToken))
                {
                    var context = operationScope.OperationContext;
                    var client = context.ODataClient;
 
                    var dataDto = progressDetailsDto.Select(x => DtoToDataMapper.MapWithContext<AmfProgressDetailsDto>(x, context)).ToList();

                    await client.Orders.ByKey(orderId).UpdateOrderItemProgressDetails(orderItemId, state, dataDto).ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Sends only the order key. The client supplies no shipping data in this call.
        /// </summary>
        public async Task UpdateOrderShippingDetails(Guid orderId, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation("UpdateOrderShippingDetails", cancellationToken))
                {
                    await operationScope.OperationContext.ODataClient.Orders.ByKey(orderId).UpdateOrderShippingDetails().ExecuteAsync();
                }
            }
            catch (Exception e)
            {
                throw UnitOfWork.HandleError(e, cancellationToken);
            }
        }

        /// <summary>
        /// Gives the base class the word used for this item type.
        /// </summary>
        protected override string ItemTypeDisplayName
        {
            get
            {
                return "Order";
            }
        }

        /// <summary>
        /// GetDataKey and GetDtoKey let the base class read the Guid key from either side of the
        /// mapping. Both use the Id property.
        /// </summary>
        protected override Guid GetDataKey(AmfOrderDto data)
        {
            return data.Id;
        }

        protected override Guid GetDtoKey(Dto.AmfOrderDto dto)
        {
            return dto.Id;
        }

        /// <summary>
        /// Returned as an expression tree rather than a delegate, so a query provider can translate
        /// the comparison instead of running it in memory.
        /// </summary>
        protected override Expression<Func<AmfOrderDto, bool>> FilterByKey(Guid key)
        {
            return data => data.Id == key;
        }

        /// <summary>
        /// Narrows the query to the orders whose Id is among the given keys, with the matching done
        /// by WherePropertyIn.
        /// </summary>
        protected override IQueryable<AmfOrderDto> FilterByKeys(IQueryable<AmfOrderDto> source, Guid[] keys)
        {
            return source.WherePropertyIn(keys, x => x.Id);
        }

        /// <summary>
        /// Points the base class's generic queries at the service's Orders set.
        /// </summary>
        protected override DataServiceQuery<AmfOrderDto> GetDataSet(Container client)
        {
            return client.Orders;
        }

        /// <summary>
        /// Addresses one order by its key, the same ByKey form the methods above use.
        /// </summary>
        protected override DataServiceQuerySingle<AmfOrderDto> GetSingle(DataServiceQuery<AmfOrderDto> dataSet, Guid key)
        {
            return dataSet.ByKey(key);
        }

        /// <summary>
        /// Lists the related data of an order as expressions the base class can consume. These are
        /// the delivery address, the Properties of each quote request option, the Properties of
        /// each option, and the items. A new array is built on each read.
        /// </summary>
        public override Expression<Func<Dto.AmfOrderDto, object>>[] AllDependants =>
            new Expression<Func<Dto.AmfOrderDto, object>>[]
            {
                x => x.DeliveryAddress,
                x => x.QuoteRequestOptions.Select(o => o.Properties),
                x => x.Options.Select(o => o.Properties),
                x => x.Items
            };

        /// <summary>
        /// Orders cannot go through the base class's generic create path, so any call here throws
        /// NotSupportedException. The shown ways to start an order are RequestQuote and
        /// CreateOrder.
        /// </summary>
        protected override Task<AmfOrderDto> CreateCore(IOperationScope<OperationContext> operationScope, AmfOrderDto data)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reports to the base class that revision and history reads are available. The three Core
        /// overrides below back those reads.
        /// </summary>
        protected override bool IsHistorySupported
        {
            get { return true; }
        }

        /// <summary>
        /// Fetches one numbered revision of the order with the given includes. The result is
        /// returned as a plain object, leaving any conversion to the caller.
        /// </summary>
        protected override async Task<object> GetRevisionCore(DataServiceQuerySingle<AmfOrderDto> singleItem, int revision, ICollection<string> includes, CancellationToken cancellationToken)
        {
            return await singleItem.GetRevision(revision, includes).GetValueAsync(cancellationToken);
        }

        /// <summary>
        /// A null sinceRevision is forwarded as null. The history is read through the paged-results
        /// helper used by the other list reads.
        /// </summary>
        protected override async Task<IEnumerable<object>> GetHistoryCore(DataServiceQuerySingle<AmfOrderDto> singleItem, int? sinceRevision, ICollection<string> includes, CancellationToken cancellationToken)
        {
            return await singleItem.GetHistory(sinceRevision, includes).GetAllPagesAsync(cancellationToken);
        }

        protected override async Task<IEnumerable<object>> GetHistoryByDateCore(DataServiceQuerySingle<AmfOrderDto> singleItem, DateTime? sinceDate, ICollection<string> includes, CancellationToken cancellationToken)
        {
            // The implicit conversion keeps null as null and uses the DateTime's Kind. A Utc value
            // such as 12:00 becomes 12:00 with a zero offset. A Local or Unspecified value gets
            // the machine's local offset.
            DateTimeOffset? sinceOffset = sinceDate;
            return await singleItem.GetHistoryByDate(sinceOffset, includes).GetAllPagesAsync(cancellationToken);
        }
    }
}
