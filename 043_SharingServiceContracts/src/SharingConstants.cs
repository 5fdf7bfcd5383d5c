/*
 * Holds the XML namespace shared by the token data contracts and CreationTokenResult.
 */
namespace SharingService.Contracts
{
    public class SharingConstants
    {
        public const string ContractNamespace = "http://token.melnotro.example/";
    }
}
