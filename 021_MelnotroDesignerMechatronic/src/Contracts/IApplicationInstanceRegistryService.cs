namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Provides access to the Application Instance Registry stored on the Collaboration Server.
    /// </summary>
    public interface IApplicationInstanceRegistryService
    {
        /// <summary>
        /// Registers an application instance.
        /// </summary>
        /// <param name="instanceData">The instance data.</param>
        /// <param name="serverConnection">The connection to the server.</param>
        void RegisterInstance(ApplicationInstanceData instanceData, ServerConnectionData serverConnection);
        /// <summary>
        /// Retrieves all registered application instances.
        /// </summary>
        /// <param name="serverConnection">The connection to the server.</param>
        ApplicationInstanceData[] GetRegisteredInstances(ServerConnectionData serverConnection);
    }
}
