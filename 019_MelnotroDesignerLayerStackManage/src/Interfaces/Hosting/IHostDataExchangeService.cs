/*
 * Moves raw bytes between the editor and its host as a HostingConfiguration describes.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Hosting {
    internal interface IHostDataExchangeService {
        byte[] LoadData(HostingConfiguration configuration);

        void SaveData(HostingConfiguration configuration, byte[] data);

        /// <summary>
        /// Both dialog methods take the current data, a substack id, and a parent window handle
        /// passed as a long, to which the dialog is modal.
        /// </summary>
        void OpenDrillPairsConfigurationDialog(HostingConfiguration configuration, byte[] data, string substackId, 
            long modalParentHandle);

        void OpenImpedanceCalculationDialog(HostingConfiguration configuration, byte[] data, string substackId, long modalParentHandle);
    }
}
