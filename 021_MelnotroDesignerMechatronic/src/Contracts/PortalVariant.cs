/*
 * Chooses one of two regional portal deployments; Global is 0, so it is the default value.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public enum PortalVariant
    {
        Global, China
    }
}
