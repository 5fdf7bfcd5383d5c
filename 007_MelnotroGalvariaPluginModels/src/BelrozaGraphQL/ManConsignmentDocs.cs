/*
 * Holds two strings read from the pdf and html JSON keys.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class ManConsignmentDocs
    {
        [JsonProperty("pdf")]
        public string Pdf { get; set; }

        [JsonProperty("html")]
        public string Html { get; set; }
    }
}
