/*
 * Holds the data contract namespace string shared by IO types.
 */
namespace Melnotro.Infrastructure.IO
{
    public static class IOConstants
    {
        public const string ContractNamespace = "http://schemas.example/ns/IO";
    }
}
