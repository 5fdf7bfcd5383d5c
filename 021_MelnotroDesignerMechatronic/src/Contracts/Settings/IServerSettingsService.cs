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
    public interface IServerConnectionService
    {
        ServerConnectionData CheckConnectionStatus(bool raiseOnCancel, bool throwExceptionsOnFailure = false);

        event System.EventHandler<ServerConnectionDataEventArgs> OnLoggedInHandler;
    }
}
