/*
 * Wraps the assembly returned under the assembly JSON key.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManCreateAssemblyResponse
    {
        [JsonProperty("assembly")]
        public ManAssembly Assembly { get; set; }
    }

}
