/*
 * Asynchronous contract for the pay service, in three groups: public provider listings,
 * administration of providers and applications including their logos, and the payment flow. Pay
 * returns a PayAppResponseDto whose Guid RequestId matches the parameter GetPayAppRequestInfo
 * takes. Transactions are then read by id, searched by optional filters, or canceled by id. All
 * DTOs it exchanges are the data contracts in the Dto namespace.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melnotro.Pay.Contracts.Dto;

namespace Melnotro.Pay.Contracts
{
    public interface IPayServiceProxy
    {
        Task<List<PayProviderInfoDto>> GetProviderInfos();
        Task<PayProviderInfoDto> GetProviderInfo(string providerId);

        Task<IEnumerable<PayProviderDto>> GetProviders();
        Task<PayProviderDto> GetProvider(string providerId);
        Task CreateProvider(PayProviderDto providerDto);
        Task UpdateProvider(PayProviderDto providerDto);
        Task DeleteProvider(string providerId);
        Task<string> GetProviderLogoUrl(string providerId);
        /// <summary>
        /// Returns the logo as a pair of raw bytes and a string, whereas GetProviderLogoUrl returns
        /// only a URL.
        /// </summary>
        Task<Tuple<byte[], string>> GetProviderLogo(string providerId);
        Task SetProviderLogo(string providerId, string contentType, byte[] logoData);

        Task<IEnumerable<PayApplicationDto>> GetApplications();
        Task<PayApplicationDto> GetApplication(string applicationId);
        Task CreateApplication(PayApplicationDto applicationDto);
        Task UpdateApplication(PayApplicationDto applicationDto);
        Task DeleteApplication(string applicationId);
        Task<string> GetApplicationLogoUrl(string applicationId);
        Task<Tuple<byte[], string>> GetApplicationLogo(string applicationId);
        Task SetApplicationLogo(string applicationId, string contentType, byte[] logoData);

        Task<PayAppResponseDto> Pay(PayAppRequestDto requestDto);
        Task<PayAppRequestInfoDto> GetPayAppRequestInfo(Guid requestId);
        Task<PayTransactionDto> GetById(Guid transactionId);
        /// <summary>
        /// Each filter is optional and defaults to null, so a caller can name only what it has, for
        /// example FindTransactions(applicationRef: someRef).
        /// </summary>
        Task<IEnumerable<PayTransactionDto>> FindTransactions(Guid? transactionId = null, string applicationRef = null, string providerRef = null);
        Task Cancel(Guid transactionId);
    }
}
