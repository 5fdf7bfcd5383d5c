/*
 * Contract with a single Validate method that yields an AuthorizationResult.
 */
namespace Melnotro.Designer.Mechatronic.SolidWorks.Server
{
    public interface IAuthorizationProvider
    {
        AuthorizationResult Validate();
    }
}
