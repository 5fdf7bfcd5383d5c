// Stand-in for the identity SDK's contract constants (Melnotro.Sdk.Ids.Contracts): the fault code the node
// identity service gives when a user name is taken.
namespace Melnotro.Sdk.Ids.Contracts
{
    public static class Constants
    {
        public static class Ids
        {
            public const string UsernameAlreadyInUse = "UsernameAlreadyInUse";
        }
    }
}
