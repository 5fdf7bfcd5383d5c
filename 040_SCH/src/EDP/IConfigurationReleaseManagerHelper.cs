/*
 * Adds an extension to IConfigurationReleaseManager that reads the current configuration through
 * Internal_DM_CurrentConfiguration and types it as IVaultConfiguration.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IConfigurationReleaseManagerHelper
    /// </summary>
    public static class  IConfigurationReleaseManagerHelper
    {
        /// <summary>DM_CurrentConfiguration</summary>
        /// <param name="configurationreleasemanagerIntf">IConfigurationReleaseManager</para>
        /// <returns>IVaultConfiguration</returns>
        public static
            IVaultConfiguration
                DM_CurrentConfiguration(
                    this
                    IConfigurationReleaseManager
                        configurationreleasemanagerIntf)
	    {
			// Null comes back both when there is no result and when the result is not an
			// IVaultConfiguration; the as-cast cannot tell these apart.
			return
			    configurationreleasemanagerIntf
			        .Internal_DM_CurrentConfiguration() as
			        IVaultConfiguration;
        }
    }
}
