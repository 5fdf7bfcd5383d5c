// Written for this part (no file held it): the commands provider AmfAppManager registers in each
// document's UI container for 002's AppViewModel: sign-in and workspace connection go to the host's portal
// sign-in, registration opens the module's "RegisterUrl" option; the host adds no panel commands of its own.
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using DXP;

    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.ActiveManufacturing.Plugin.App.Client;
    using Melnotro.Manufacturing.App.UI.Common.Services;

    internal class AmfAppUICommandsProvider2 : IAmfAppUICommandsProvider
    {
        private const string LoginCaption = "Active Manufacturing";

        private readonly AmfDxpModule dxpModule;
        private readonly IAmfConnectionProvider connectionProvider;

        public AmfAppUICommandsProvider2(AmfDxpModule dxpModule, IAmfConnectionProvider connectionProvider)
        {
            this.dxpModule = dxpModule;
            this.connectionProvider = connectionProvider;
        }

        public event EventHandler CommandsChanged;

        public IEnumerable<AmfAppUICommand> GetCommands()
        {
            return Enumerable.Empty<AmfAppUICommand>();
        }

        public void Login()
        {
            dxpModule.Client.GetDXPMelnotroPortal()?.Login(true, LoginCaption, null);
            connectionProvider.ValidateConnection();
        }

        public void RegisterToA365()
        {
            var url = dxpModule.Client.GetOptionsManager()?.GetOptionsReader(AmfDxpModule.ServerModuleName, null)
                ?.ReadString(ConnectionProvider.ConnectionSection, "RegisterUrl", null);
            if (!string.IsNullOrEmpty(url))
            {
                Process.Start(url);
            }
        }

        public void ConnectToWorkspace()
        {
            Login();
        }
    }
}
