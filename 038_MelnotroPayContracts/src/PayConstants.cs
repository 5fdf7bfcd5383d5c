/*
 * Shared constants: the data contract XML namespace and two HTTP header names.
 */
namespace Melnotro.Pay.Contracts
{
    public static class PayConstants
    {
        public const string ContractNamespace = "http://melnotro.com/ns/Pay";

        public const string SignatureHeader = "X-Pay-Signature";

        public const string AppIdHeader = "X-Pay-AppId";
    }
}
