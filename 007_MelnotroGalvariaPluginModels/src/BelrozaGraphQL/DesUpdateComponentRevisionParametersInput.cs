/*
 * Carries a component id, a naming scheme id, a release note, a replaceExisting flag and a list of
 * name-value parameters for a component revision.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUpdateComponentRevisionParametersInput
    {
        [Newtonsoft.Json.JsonProperty("componentId", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("componentRevisionNamingSchemeId", Required = Newtonsoft.Json.Required.Default)]
        public string ComponentRevisionNamingSchemeId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("releaseNote", Required = Newtonsoft.Json.Required.Default)]
        public string ReleaseNote { get; set; }
        
        /// <summary>
        /// ReplaceExisting is bool?, so it has three states: true, false, and null when left unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("replaceExisting", Required = Newtonsoft.Json.Required.Default)]
        public bool? ReplaceExisting { get; set; }
        
        /// <summary>
        /// Parameters uses the same DesRevisionParameterInput pairs as the release input; null
        /// means no list was given.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("parameters", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesRevisionParameterInput> Parameters { get; set; }
    }
}

#pragma warning restore 1591
