/*
 * Plain settings holder with a parameterless constructor: a name, a description, two assertion
 * consumer URLs and a single logout URL, all strings set after construction.
 */
using System.Security.Cryptography;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService.Dto
{
    public class ServiceProviderDefaultConfiguration
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string AssertionConsumerServiceUrl  { get; set; }
        public string AssertionConsumerServiceUrlSecure { get; set; }
        public string SingleLogoutServiceUrl { get; set; }
        public ServiceProviderDefaultConfiguration()
        {
        }
    }
}
