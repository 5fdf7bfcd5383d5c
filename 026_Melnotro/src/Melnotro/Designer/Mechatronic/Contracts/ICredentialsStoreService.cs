using Melnotro.Designer.Mechatronic.Shared;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Абстракция от хранилища параметров подключения к серверу.
    /// </summary>
    internal interface ICredentialsStoreService
    {
        /// <summary>
        /// Stores the given parameters so that a later LoadCredentials call can return them.
        /// </summary>
        void SaveCredentials(ServerConnectionParameters argParams);
        ServerConnectionParameters LoadCredentials();
        /// <summary>
        /// Removes the stored parameters; HasSavedCredentials should then report false.
        /// </summary>
        void DropSavedCredentials();
        bool HasSavedCredentials();
    }
}
