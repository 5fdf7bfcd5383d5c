using Microsoft.Win32;

namespace Melnotro.Designer.Mechatronic.Utils
{
    /// <summary>
    /// Switches of the add-in read from the registry (beside the test-machine key the add-in reads at start).
    /// </summary>
    public static class RegistryUtils
    {
        private const string AddInKey = @"HKEY_CURRENT_USER\SOFTWARE\Melnotro\Designer\NXAddIn";

        /// <summary>
        /// Decal images the add-in renders are kept on disk (for checking them) when the value NotDeleteCachedDecals is 1.
        /// </summary>
        public static bool NotDeleteCachedDecals
        {
            get
            {
                try
                {
                    return Registry.GetValue(AddInKey, "NotDeleteCachedDecals", null)?.ToString() == "1";
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
