/*
 * Opens the configuration UI with the output job's current configuration, writes back the
 * configuration the UI returns, and reports the UI's result.
 */
using System.Runtime.InteropServices;
using Melnotro.Ipc2581.Configuration;

namespace Melnotro
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputJobConfigurationDialog
    {
        #region Methods
        public bool Show(OutputJobSettings settings)
        {
            Ipc2581.Configuration.Configuration configuration;
            var result = ConfigurationService.ShowConfigurationUi(settings.Configuration, out configuration);
            // The returned configuration replaces the stored one whatever the result is, so the
            // settings take the UI's out value even when false comes back.
            settings.Configuration = configuration;
            return result;
        }
        #endregion
    }

}
