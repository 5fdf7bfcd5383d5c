/*
 * Contract for a component that runs authorization and reports an AuthorizationResult.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public interface IAuthorizationProvider
    {
        AuthorizationResult Validate();
    }
}
