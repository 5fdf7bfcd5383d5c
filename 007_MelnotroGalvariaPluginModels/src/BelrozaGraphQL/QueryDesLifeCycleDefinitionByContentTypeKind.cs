/*
 * Maps the JSON key desLifeCycleDefinitionByContentTypeKind to one DesLifeCycleDefinition, which
 * stays null when the key is absent.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class QueryDesLifeCycleDefinitionByContentTypeKind
    {
        [JsonProperty("desLifeCycleDefinitionByContentTypeKind")]
        public DesLifeCycleDefinition DesLifeCycleDefinitionByContentTypeKind { get; set; }
    }
}
