using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Automatic Release mode
    /// </summary>
    public enum TAutomaticReleaseMode
    {
        /// <summary>
        /// Generate a Zip file with item and all dependencies
        /// </summary>
        [Description("Generate local Zip File")]
        LocalZip = 0,

        /// <summary>
        /// Generate a Zip forlder Releases managed by the Vault
        /// </summary>
        [Description("Create Managed Releases")]
        Managed = 1,
    }
}
