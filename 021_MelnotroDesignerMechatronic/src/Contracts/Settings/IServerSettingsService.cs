namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// MCAD settings the collaboration server keeps for the workspace.
    /// </summary>
    public interface IServerSettingsService
    {
        bool GetBoolSettingValue(string keyName);
        string GetStringSettingValue(string keyName);
        bool EnableComponentsRecognition { get; }
        bool UseNativeMCADModels { get; }
        string CompanyComponentId { get; }
        string MCompanyComponentId { get; }
        string ECompanyComponentId { get; }
        string DMSComponentName { get; }
        ComponentRecognitionType ComponentRecognitionType { get; }
        ComponentModelNamingType ComponentModelNamingType { get; }
        string ComponentModelNamingCustomPropertyName { get; }

        /// <summary>
        /// Drops whatever was read, so the next read asks the server again.
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// The connection to the collaboration server.
    /// </summary>
    public interface IServerConnectionService : IApplicationSpecific
    {
        /// <summary>The user signed out on purpose (no automatic sign-in until cleared).</summary>
        bool LoggedOut { get; set; }

        /// <summary>Cancels a browser (unified) sign-in in progress.</summary>
        void CancelUnifiedLogin();

        /// <summary>Signs in with the parameters; null when that fails.</summary>
        ServerConnectionData Connect(ServerConnectionParameters connectionParameters, out bool needToSaveCredentials);

        /// <summary>
        /// The current connection, or null when not logged in.
        /// </summary>
        ServerConnectionData Connection { get; }

        /// <summary>
        /// Address of the web application of the connected server.
        /// </summary>
        string GetApplicationUrl { get; }

        /// <summary>
        /// Returns the connection, logging in first when needed.
        /// </summary>
        ServerConnectionData CheckConnectionStatus(bool raiseOnCancel = false, bool throwExceptionsOnFailure = false);

        bool IsLoggedIn();
        void Logout(bool switchToCustomServer, bool dropSavedCredentials);

        bool IsFeatureAllowed(string featureId);
        bool IsCapabilitySupported(ServerConnectionData connection, Server.CollaborationCapabilities capability);
        bool DoesVaultSupportsCollaboration(ServerConnectionData connection);
        bool DoesVaultSupportMCADAdvancedHistory(ServerConnectionData connection);
        bool DoesVaultSupportMCADPushIssues(ServerConnectionData connection);

        event System.EventHandler<ServerConnectionDataEventArgs> OnLoggedInHandler;
    }
}
