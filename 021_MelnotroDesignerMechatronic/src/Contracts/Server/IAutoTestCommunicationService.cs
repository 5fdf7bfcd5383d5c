namespace Melnotro.Designer.Mechatronic.Contracts.Server
{
    /// <summary>
    /// Test communication is application specific; IsEnabled should be checked before calling
    /// AsClient.
    /// </summary>
    public interface IAutoTestCommunicationService : IApplicationSpecific
    {
        IAutoTestClient AsClient();
        bool IsEnabled();
        /// <summary>
        /// flush defaults to false, so pending data is discarded unless requested.
        /// </summary>
        void CloseChannel(bool flush = false);

        /// <summary>Set while an automation API call runs; the service is enabled only then.</summary>
        bool AutomationAPIInProgress { get; set; }
    }
}
