/*
 * Contract for the order lifecycle with manufacturers. It covers default and validated options,
 * requesting and updating quotes, turning a quote into an order with creation options, setting
 * delivery, sending to the manufacturer, and tracking progress details per order and per item.
 * Orders end by being cancelled, completed, archived or deleted. The interface imposes no call
 * order; each step is a separate asynchronous call with an optional cancellation token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
	public interface IAmfServiceOrdersRepository : IReadOnlyRepository<Guid, AmfOrderDto>
    {
		Task<AmfDefaultOptionsResponseDto> RequestDefaultManufacturingOptions(
			AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Takes the same ManufacturerId and Options pair as a quote request and answers with only
		/// the entities found invalid.
		/// </summary>
		Task<AmfValidateOptionsResponseDto> ValidateManufacturingOptions(
			AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default(CancellationToken));

		Task<IEnumerable<AmfOrderOperationDto>> GetAllowedOrderOperations(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Returns the quote as an AmfOrderDto; the request's ExistingOrderId and SaveQuote fields
		/// travel with it.
		/// </summary>
		Task<AmfOrderDto> RequestQuote(
			AmfQuoteRequestDto request, CancellationToken cancellationToken = default(CancellationToken));

		Task UpdateQuote(
			Guid orderId,
			AmfOrderDto quote,
			CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Returns a plain Task with no result, unlike RequestQuote.
		/// </summary>
		Task CreateOrder(
			AmfOrderDto quote,
			IEnumerable<EntityDto> creationOptions,
			CancellationToken cancellationToken = default(CancellationToken));

		Task SetDeliveryAddress(
			Guid orderId,
			AmfDeliveryAddressDto deliveryAddress,
			CancellationToken cancellationToken = default(CancellationToken));

		Task SetDeliveryOption(
			Guid orderId,
			Guid deliveryOptionId,
			CancellationToken cancellationToken = default(CancellationToken));

		Task UpdateManufacturingOptions(
			Guid orderId,
			AmfOrderDto quote,
			IEnumerable<EntityDto> creationOptions,
			CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Takes two include flags and returns a Guid instead of an order record.
		/// </summary>
		Task<Guid> BeginSendToManufacturer(
			Guid orderId, bool includeSrc, bool includeFab, 
			CancellationToken cancellationToken = default(CancellationToken));

		Task UpdateOrder(AmfOrderDto order, CancellationToken cancellationToken = default(CancellationToken));

		Task<IEnumerable<AmfProgressDetailsDto>> GetOrderProgressDetails(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));
		Task<IEnumerable<AmfProgressDetailsDto>> GetOrderItemProgressDetails(Guid orderId, Guid orderItemId, CancellationToken cancellationToken = default(CancellationToken));

		Task AddOrderProgressDetails(Guid orderId, AmfProgressDetailsDto progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken));
		Task AddOrderItemProgressDetails(Guid orderId, Guid orderItemId, AmfProgressDetailsDto progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// Update calls take a state string together with a whole sequence of progress entries,
		/// while Add calls take one entry at a time.
		/// </summary>
		Task UpdateOrderProgressDetails(Guid orderId, string state, IEnumerable<AmfProgressDetailsDto> progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken));
		Task UpdateOrderItemProgressDetails(Guid orderId, Guid orderItemId, string state, IEnumerable<AmfProgressDetailsDto> progressDetailsDto, CancellationToken cancellationToken = default(CancellationToken));

		Task UpdateOrderShippingDetails(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// These lifecycle calls need only the order id and return no result.
		/// </summary>
		Task CancelOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));
		Task CompleteOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));
		Task ArchiveOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));

		Task DeleteOrder(Guid orderId, CancellationToken cancellationToken = default(CancellationToken));
	}
}
