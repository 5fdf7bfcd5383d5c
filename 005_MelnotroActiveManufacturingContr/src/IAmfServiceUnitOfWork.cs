using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Pay.Contracts.Dto;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// The unit of work to be used for Amf service operations.
    /// </summary>
    public interface IAmfServiceUnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// Gets the repository for manufacturer information.
        /// </summary>
        IAmfServiceManufacturerInfosRepository ManufacturerInfos { get; }

        /// <summary>
        /// Gets the repository for manufacturels.
        /// </summary>
        IAmfServiceManufacturersRepository Manufacturers { get; }

        /// <summary>
        /// Retrieves the manufacturer profile of the user.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task<AmfManufacturerDto> GetManufacturerProfile(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the repository for orders.
        /// </summary>
        IAmfServiceOrdersRepository Orders { get; }

        /// <summary>
        /// Gets the repository for running tasks.
        /// </summary>
        IAmfServiceTasksRepository Tasks { get; }

        /// <summary>
        /// Gets the saved delivery address repository
        /// </summary>
        IAmfServiceSavedDeliveryAddressRepository SavedDeliveryAddresses { get; }

        /// <summary>
        /// Gets the saved company details repository
        /// </summary>
        IAmfServiceSavedCompanyDetailsRepository SavedCompanyDetails { get; }

        /// <summary>
        /// Gets the list of accepted payment providers.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        Task<List<PayProviderInfoDto>> GetPayProviders(CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Starts a payment (initiates pay online)
        /// </summary>
        /// <param name="requestDto">
        /// The request.</param>
        /// <param name="cancellationToken">
        /// The cancellation token.
        /// </param>
        /// <returns>Response</returns>
        Task<PayAppResponseDto> Pay(PayAppRequestDto requestDto, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the repository for order items attachments.
        /// </summary>
        IAmfServiceAttachmentsRepository Attachments { get; }

        /// <summary>
        /// Gets the repository for invoices.
        /// </summary>
        IAmfServiceInvoicesRepository Invoices { get; }
    }
}
