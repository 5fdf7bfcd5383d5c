using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities
{
    /// <summary>
    /// Builds connector model names with the same generator and options as component types, so both
    /// follow one naming rule.
    /// </summary>
    public static class ConnectorExtensions
    {
        /// <summary>
        /// Extends the <see cref="Connector"/> class by creating the Model name.
        /// </summary>
        /// <param name="connector">Connector from which we generate the name.</param>
        /// <param name="serverSettingsCache">Server cache from wich we fetch server settings.</param>
        /// <param name="errorHandlingService">Service that dispays the errors .</param>
        /// <param name="ignoreVaultModelRevision">Should we ignore vault model revision.</param>
        /// <param name="reportIssuesToUser">Should we report issues to the user.</param>
        /// <returns></returns>
        public static string GenerateMcadModelName(this Connector connector, ServerSettingsLazyCache serverSettingsCache,
            IErrorHandlingService errorHandlingService, bool ignoreVaultModelRevision = false, bool reportIssuesToUser = false)
        {
            // A new generator is created on every call, so no state carries over between calls.
            var generator = new CadModelNameGenerator(serverSettingsCache, errorHandlingService, ignoreVaultModelRevision, reportIssuesToUser);
            return generator.GenerateModelName(connector);
        }
    }
}
