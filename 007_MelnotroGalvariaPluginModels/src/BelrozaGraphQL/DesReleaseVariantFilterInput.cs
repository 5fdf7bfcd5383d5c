/*
 * Filters release variants by a string condition on name and a list condition on their schematics,
 * with And and Or nesting further variant filters of this class.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesReleaseVariantFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesReleaseVariantFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesReleaseVariantFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        /// <summary>
        /// Schematics is a list filter: its all, none and some members each take a
        /// DesSchematicFilterInput, and its any member is a bool?.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("schematics", Required = Newtonsoft.Json.Required.Default)]
        public ListFilterInputTypeOfDesSchematicFilterInput Schematics { get; set; }
    }
}

#pragma warning restore 1591
