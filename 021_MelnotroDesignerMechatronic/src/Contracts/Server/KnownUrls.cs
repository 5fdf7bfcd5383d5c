/*
 * Holds one fixed web address, for upgrading a subscription, as a compile-time constant.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Server
{
    public static class KnownUrls
    {
        public const string UpgradeMelnotroDesignerSubscriptionUrl =
            "https://www.vendor.example/designer-suite/subscription";
    }
}
