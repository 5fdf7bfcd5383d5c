// The add-ins' server connection (exported by PluginServerConnectionService): the common connection service plus
// what the add-ins' sign-in and server views call on it (044: LoginViewModel, LoggedInViewModel,
// ServerActivitiesViewModel). No file declared it; written from those callers and the class's own members.
using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    public interface IPluginServerConnectionService : IServerConnectionService
    {
        ServerConnectionData Connect(ServerConnectionParameters connectionParameters, out bool needToSaveCredentials);

        bool ReconnectToWorkspace(int workspaceIndex, UiProgressData progress = null);

        void CancelUnifiedLogin();

        string GetServerName(ServerConnectionData connection);

        event EventHandler<WorkspaceSelectionRequestedEventArgs> WorkspaceSelectionRequested;

        event EventHandler<ServerConnectionDataEventArgs> OnConnectionChanged;
    }
}
