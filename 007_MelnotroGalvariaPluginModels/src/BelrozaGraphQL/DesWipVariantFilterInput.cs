/*
 * Has the same shape as the release variant filter, a name string condition and a schematics list
 * condition, with And and Or nesting filters of this class.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWipVariantFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWipVariantFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWipVariantFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        /// <summary>
        /// Schematics uses the same list filter type as on release variants, with all, none and
        /// some schematic filters and a bool? any.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("schematics", Required = Newtonsoft.Json.Required.Default)]
        public ListFilterInputTypeOfDesSchematicFilterInput Schematics { get; set; }
    }
}

#pragma warning restore 1591
