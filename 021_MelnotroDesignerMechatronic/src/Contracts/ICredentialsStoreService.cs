namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Provides access to the credentials stored by the client application
    /// </summary>
    public interface ICredentialsStoreService
    {
        /// <summary>Saves credentials to the Platform</summary>
        void SaveCredentials(ServerConnectionParameters argumentParameters);
        /// <summary>Reads saved credentials</summary>
        ServerConnectionParameters LoadCredentials();
        /// <summary>Determines whether client has saved credentials.</summary>
        bool HasSavedCredentials();
    }
}
