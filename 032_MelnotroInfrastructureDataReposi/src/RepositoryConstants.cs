/*
 * Holds the contract namespace string used by this namespace's data-contract types.
 */
namespace Melnotro.Infrastructure.Data.Repositories
{
    public static class RepositoryConstants
    {
        public const string ContractNamespace =
            "http://contracts.example/ns/Data/Repositories";
    }
}
