/*
 * Builds the name of the MCAD model for a component type or a harness connector. Each public
 * overload gathers three candidate strings: a footprint, a component id and an optional custom
 * property value. Generate orders them by the server's naming type and returns the first non-empty
 * one. The naming settings are read from the settings cache on every call. When no candidate has a
 * value, a warning is logged and null is returned.
 */
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Names the MCAD model of a component type or connector by the server's model naming rule:
    /// the footprint, the component id or a custom property comes first, the others are fallbacks.
    /// </summary>
    public class CadModelNameGenerator
    {
        private readonly ServerSettingsLazyCache serverSettingsCache;
        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// When true, a type id that parses is cut to its library and item parts, so every revision
        /// of the item gets one model name.
        /// </summary>
        private readonly bool ignoreVaultModelRevision;
        private readonly bool reportIssuesToUser;

        public CadModelNameGenerator(ServerSettingsLazyCache serverSettingsCache, IErrorHandlingService errorHandlingService,
            bool ignoreVaultModelRevision, bool reportIssuesToUser)
        {
            this.serverSettingsCache = serverSettingsCache;
            this.errorHandlingService = errorHandlingService;
            this.ignoreVaultModelRevision = ignoreVaultModelRevision;
            this.reportIssuesToUser = reportIssuesToUser;
        }

        public string GenerateModelName(BoardComponentType componentType)
        {
            // The first non-empty pattern among the type's components; null when no component has
            // one.
            var footprint = componentType.Components.Select(c => c.Pattern).FirstOrDefault(p => !string.IsNullOrEmpty(p));
            // Null when no property name is configured; otherwise the value of the first property
            // whose name equals it exactly.
            var customProperty = string.IsNullOrEmpty(serverSettingsCache.ComponentModelNamingCustomPropertyName)
                ? null
                : componentType.Properties?.FirstOrDefault(p => p.Item1 == serverSettingsCache.ComponentModelNamingCustomPropertyName)?.Item2;
            return Generate(componentType.Id, footprint, GetComponentId(componentType), customProperty);
        }

        public string GenerateModelName(Connector connector)
        {
            var footprint = connector.ModelData?.ModelPartName;
            var customProperty = string.IsNullOrEmpty(serverSettingsCache.ComponentModelNamingCustomPropertyName)
                ? null
                : connector.Parameters?[serverSettingsCache.ComponentModelNamingCustomPropertyName];
            // The designator is used only in the warning text; the connector's type id stands in
            // as the component id.
            return Generate(connector.Designator, footprint, connector.TypeId, customProperty);
        }

        /// <summary>
        /// The CCID when components are recognised by it and the type has one, otherwise the id;
        /// a library id loses its revision when revisions are ignored.
        /// </summary>
        private string GetComponentId(BoardComponentType componentType)
        {
            if (serverSettingsCache.ComponentRecognitionType == ComponentRecognitionType.ByCCID && componentType.HasCCID)
            {
                return componentType.CompanyComponentId;
            }

            string libraryGuid, itemGuid, revisionGuid;
            // An id made of library, item and revision becomes library + separator + item. An id
            // that does not parse is kept whole.
            if (ignoreVaultModelRevision && IdUtils.TryParseTypeId(componentType.Id, false, errorHandlingService, out libraryGuid, out itemGuid, out revisionGuid))
            {
                return libraryGuid + IdUtils.TypeIdSeparator + itemGuid;
            }

            return componentType.Id;
        }

        private string Generate(string objectName, string footprint, string componentId, string customProperty)
        {
            string[] order;
            // The custom property is a candidate only in the two custom-property modes. Example,
            // FootprintFirstCustomPropertyThen with an empty footprint, property "P" and id "X":
            // "P" is chosen. Any unlisted naming type tries the footprint, then the id.
            switch (serverSettingsCache.ComponentModelNamingType)
            {
                case ComponentModelNamingType.ComponentIdFirst:
                    order = new[] { componentId, footprint };
                    break;
                case ComponentModelNamingType.FootprintFirstCustomPropertyThen:
                    order = new[] { footprint, customProperty, componentId };
                    break;
                case ComponentModelNamingType.CustomPropertyFirstFootprintThen:
                    order = new[] { customProperty, footprint, componentId };
                    break;
                default:
                    order = new[] { footprint, componentId };
                    break;
            }

            // Both null and empty candidates are skipped.
            var name = order.FirstOrDefault(n => !string.IsNullOrEmpty(n));
            // The method still returns null here, so callers must handle a missing name.
            if (name == null)
            {
                var message = string.Format("Cannot generate a model name for {0}.", objectName);
                // A true flag routes the warning through the service's user-facing warning;
                // otherwise it goes only to its logger.
                if (reportIssuesToUser)
                {
                    errorHandlingService?.LogWarning(message);
                }
                else
                {
                    errorHandlingService?.Logger?.Warn(message);
                }
            }
            return name;
        }
    }
}
