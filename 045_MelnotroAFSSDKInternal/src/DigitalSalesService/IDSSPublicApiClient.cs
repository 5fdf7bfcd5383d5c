using Melnotro.AFSSDK.Internal.DigitalSalesService.DTO;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal.DigitalSalesService
{
    /// <summary>
    /// Subscription lookups against the public sales API. Requests to it use the HMAC-SHA512
    /// authorization type from Constants.
    /// </summary>
    public interface IDSSPublicApiClient
    {
        /// <summary>
        /// Using this method, you can get current Subscription level for entire organizations.
        /// </summary>
        /// <param name="accountId">The account identifier.</param>
        /// <returns>The <see cref="DTOSubscriptionLevel"/> object describes current subscription level.</returns>
        Task<DTOSubscriptionLevel> GetSubscriptionLevelAsync(string accountId);

    }
}
