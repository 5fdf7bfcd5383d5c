/*
 * Relative route segments, each starting with a slash, for the pay service's groups of operations.
 */
namespace Melnotro.Pay.Contracts
{
    public static class PayEndpoints
    {
        public const string Admin = "/Admin";
        public const string ProviderInfos = "/ProviderInfos";
        public const string Providers = "/Providers";
        public const string Applications = "/Applications";
        public const string Operations = "/Operations";
        public const string Transactions = "/Transactions";
    }
}
