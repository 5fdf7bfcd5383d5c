/*
 * Declares a check for whether a type supports a given hosting application.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public interface IApplicationSpecific
    {
        bool SupportsApplication(HostingApplicationType application);
    }
}
