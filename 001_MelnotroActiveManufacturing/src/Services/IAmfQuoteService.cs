/*
 * Declares the remote quote operations: default PCB fabrication options, option-set validation and
 * quote requests, each asynchronous and cancellable, together with connection state and its change
 * event.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;

namespace Melnotro.ActiveManufacturing.Services
{
    public interface IAmfQuoteService
    {
        bool IsConnected { get; }

        bool RequoteOnStart { get; }

        Task<AmfDefaultOptionsResponseDto>
            RequestDefaultPcbFabOptionSet(AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default);


        Task<AmfValidateOptionsResponseDto>
            ValidatePcbFabOptionSet(AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default);


        /// <summary>
        /// Returns the quote as an order DTO.
        /// </summary>
        Task<AmfOrderDto> RequestQuote(AmfQuoteRequestDto request, CancellationToken cancellationToken = default);

        event EventHandler ConnectionChanged;
    }
}
