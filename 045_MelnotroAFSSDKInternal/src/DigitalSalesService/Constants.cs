/*
 * Holds the public API's authorization scheme name and its endpoint paths as compile-time
 * constants.
 */
namespace Melnotro.AFSSDK.Internal.DigitalSalesService;

public static class Constants
{
    public const string PublicApiAuthorizationType = "HMAC-SHA512";

    public static class PublicApiEndpoints
    {
        public const string Subscription = "/Subscription";
        /// <summary>
        /// Built by concatenation at compile time, giving "/Subscription/GetSubscriptionLevel".
        /// </summary>
        public const string GetSubscriptionLevel = Subscription + "/GetSubscriptionLevel";
    }
}
