/*
 * Filters a list of schematics: all, none and some each hold a schematic filter, and any is a
 * separate flag; members left null add no condition.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ListFilterInputTypeOfDesSchematicFilterInput
    {
        [Newtonsoft.Json.JsonProperty("all", Required = Newtonsoft.Json.Required.Default)]
        public DesSchematicFilterInput All { get; set; }
        
        [Newtonsoft.Json.JsonProperty("none", Required = Newtonsoft.Json.Required.Default)]
        public DesSchematicFilterInput None { get; set; }
        
        [Newtonsoft.Json.JsonProperty("some", Required = Newtonsoft.Json.Required.Default)]
        public DesSchematicFilterInput Some { get; set; }
        
        /// <summary>
        /// Any is bool?, so it has three states: true, false, and null when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("any", Required = Newtonsoft.Json.Required.Default)]
        public bool? Any { get; set; }
    }
}

#pragma warning restore 1591
