// The PCB host's share of the MCAD collaboration layer. The host shows the collaboration panel of 059 (Plugin.Common:
// UiFactory, which AdUiService also calls as the concrete class, its UiService, and the collaboration commands its pane
// answers, which 048's project manager runs) and signs in through the plug-in
// server layer of 041 (Plugin.Server.Net: PluginServerConnectionService, whose other version answers this host, with its
// saved credentials; RepositoryService, the fullest copy of the one this part holds, with its user look-up). Those
// assemblies cannot be in the module's catalog: they also export the MCAD hosts' product flags, error handling and
// analytics, which would stand beside this part's (SWPCB_PSF, PlatformErrorHandlingService, AnalyticsService) and
// leave those imports ambiguous. So this part exports these classes itself, as they are (their imports are filled
// from the module's catalog).
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Server;

namespace Melnotro.Designer.Mechatronic.Platform
{
    [Export(typeof(IUiFactory))]
    [Export(typeof(IUiFactoryEx))]
    public class PlatformUiFactory : UiFactory
    {
    }

    [Export(typeof(IUiService))]
    public class PlatformUiService : UiService
    {
    }

    [Export(typeof(Contracts.UI.ICollaborationCommandsService))]
    internal class PlatformCollaborationCommandsService : Plugin.Common.Services.CollaborationCommandsService
    {
    }

    [Export(typeof(IServerConnectionService))]
    [Export(typeof(IPluginServerConnectionService))]
    [Export(typeof(IServerConnectionRefreshService))]
    public class PlatformServerConnectionService : PluginServerConnectionService
    {
    }

    [Export(typeof(ICredentialsStoreService))]
    internal class PlatformCredentialsStoreService : PluginCredentialsStoreService
    {
    }

    [Export(typeof(IRepositoryService))]
    internal class PlatformRepositoryService : RepositoryService
    {
    }

    [Export(typeof(UserInfoService))]
    public class PlatformUserInfoService : UserInfoService
    {
        [ImportingConstructor]
        public PlatformUserInfoService(IPluginServerConnectionService serverConnection, IErrorHandlingService errorHandling)
            : base(serverConnection, errorHandling)
        {
        }
    }
}
