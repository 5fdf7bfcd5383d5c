/*
 * Declares host access: initialization with a ServerModule, then version, login, module and
 * license subscription status.
 */
using DXP;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal interface IHostingService
    {
        void Initialize(ServerModule module);

        string ProductVersion { get; }
        
        string UserLogin { get; }

        ServerModule Module { get; }

        bool IsLicenseSubscriptionValid { get; }

    }
}
