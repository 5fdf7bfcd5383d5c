/*
 * Looks up localized strings in a ResourceManager and folds an optional section into the resource
 * key.
 */
using System.Resources;

namespace Melnotro.Infrastructure.Globalization
{
    public class ResourceManagerLocalizationProvider : ILocalizationProvider
    {
        public ResourceManagerLocalizationProvider(ResourceManager resourceManager)
        {
            this.resourceManager = resourceManager;
        }

        public string GetString(string key, string section = null)
        {
            // A null or empty section uses the key as it is; otherwise section "Errors" with key
            // "NotFound" looks up "Errors/NotFound".
            if (string.IsNullOrEmpty(section))
            {
                return resourceManager.GetString(key);
            }
            return resourceManager.GetString(string.Format("{0}/{1}", section, key));
        }

        private readonly ResourceManager resourceManager;
    }
}
