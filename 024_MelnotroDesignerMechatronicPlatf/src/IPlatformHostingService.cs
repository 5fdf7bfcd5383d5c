/*
 * Contract that exposes the host server module, the product version and the user login after
 * initialization with a module.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    using DXP;

    public interface IPlatformHostingService
    {
        void Initialize(ServerModule module);

        string ProductVersion { get; }

        string UserLogin { get; }

        ServerModule Module { get; }
    }
}
