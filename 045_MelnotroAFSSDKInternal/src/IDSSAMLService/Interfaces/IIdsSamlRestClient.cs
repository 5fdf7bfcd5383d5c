using Melnotro.AFSSDK.Internal.IDSSAMLService.Dto;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces
{
    /// <summary>
    /// IDS SAML REST service abstraction endpoint
    /// </summary>
    public interface IIdsSamlRestClient
    {
        /// <summary>
        /// Get default SAML settings from IDS SAML REST endpoint
        /// </summary>
        /// <returns>Default Service provider settings or null</returns>
        Task<ServiceProviderDefaultConfiguration> GetDefaultSAMLSettings();
    }
}
