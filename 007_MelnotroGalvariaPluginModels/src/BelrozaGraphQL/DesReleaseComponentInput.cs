/*
 * Gathers every field for releasing a component together with its symbol and footprint. Each of
 * the three parts has its own release folder, item name, revision naming scheme id and lifecycle
 * definition id, so the parts can differ in each. The component part adds comment, description and
 * a list of name-value parameters, while the symbol and footprint parts each add a list of files
 * given as file id and relative path. All scalar members are strings.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseComponentInput
    {
        /// <summary>
        /// WorkspaceUrl is the only member shared by all three parts; every other member belongs to
        /// the component, symbol or footprint group.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentReleaseFolder", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentReleaseFolder { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentItemName", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentItemName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentRevisionNamingSchemeId", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentRevisionNamingSchemeId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentLifeCycleDefinitionId", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentLifeCycleDefinitionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentComment", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentComment { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentDescription", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentDescription { get; set; }
        
        /// <summary>
        /// Parameters holds DesRevisionParameterInput name-value string pairs, the same type used
        /// when updating revision parameters.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("parameters", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesRevisionParameterInput> Parameters { get; set; }
        
        /// <summary>
        /// The symbol fields mirror the component's folder, item name, naming scheme and lifecycle
        /// fields, and add a file list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("symbolReleaseFolder", Required = Newtonsoft.Json.Required.Default)]
        public string SymbolReleaseFolder { get; set; }
        
        [Newtonsoft.Json.JsonProperty("symbolItemName", Required = Newtonsoft.Json.Required.Default)]
        public string SymbolItemName { get; set; }
        
        /// <summary>
        /// Each entry pairs a fileId with a relativePath; null means no list, which differs from an
        /// empty one.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("symbolFiles", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesReleaseComponentFileInput> SymbolFiles { get; set; }
        
        [Newtonsoft.Json.JsonProperty("symbolRevisionNamingSchemeId", Required = Newtonsoft.Json.Required.Default)]
        public string SymbolRevisionNamingSchemeId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("symbolLifeCycleDefinitionId", Required = Newtonsoft.Json.Required.Default)]
        public string SymbolLifeCycleDefinitionId { get; set; }
        
        /// <summary>
        /// The footprint fields follow the same pattern as the symbol fields, with their own file
        /// list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("footprintReleaseFolder", Required = Newtonsoft.Json.Required.Default)]
        public string FootprintReleaseFolder { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footprintItemName", Required = Newtonsoft.Json.Required.Default)]
        public string FootprintItemName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footprintFiles", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesReleaseComponentFileInput> FootprintFiles { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footprintRevisionNamingSchemeId", Required = Newtonsoft.Json.Required.Default)]
        public string FootprintRevisionNamingSchemeId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("footprintLifeCycleDefinitionId", Required = Newtonsoft.Json.Required.Default)]
        public string FootprintLifeCycleDefinitionId { get; set; }
    }
}

#pragma warning restore 1591
