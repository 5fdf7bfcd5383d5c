/*
 * Serves as the COM-visible factory for output job objects. Initialize and CreateSettings store
 * the generator module and the settings in static properties that OutputJobHost.GenerateOutput
 * reads, so both must run before any output is generated.
 */
using System.Runtime.InteropServices;
using Melnotro.Ipc2581;
using DXP;

namespace Melnotro
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputJobFactory
    {
        #region Properties
        /// <summary>
        /// Shared by every host instance, and null until Initialize is called.
        /// </summary>
        public static GeneratorModule Module { get; private set; }

        public static OutputJobSettings Settings { get; private set; }
        #endregion

        #region Methods

        public OutputJobSettings CreateSettings()
        {
            // Each call replaces the static Settings, so exporting uses only the most recently
            // created instance.
            Settings = new OutputJobSettings();
            return Settings;
        }

        public void Initialize(IClient client)
        {
            Module = new GeneratorModule(client);
        }

        public OutputJobHost CreateHost()
        {
            return new OutputJobHost();
        }

        public OutputJobConfigurationDialog CreateConfigurationDialog()
        {
            return new OutputJobConfigurationDialog();
        }
        #endregion
    }

}
