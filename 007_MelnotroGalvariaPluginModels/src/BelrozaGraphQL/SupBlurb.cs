using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// The `blurb` object type that unpacks the joined `blurbs` and `blurb_localizations` tables, made available by
    /// `SupClassification.blurbs`
    /// </summary>
    public class SupBlurb
    {
        /// <summary>
        /// The translated name of the blurb
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The hierarchical localized group that the blurb belongs to, such as: `Product` <strong>></strong> `Blurbs`
        /// </summary>
        [JsonProperty("pathName")]
        public string PathName { get; set; }

        /// <summary>
        /// The translated blurb description
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// The translated blurb content that holds the product information. It comes as clean HTML that require minimal styling to
        /// comfortably fit the viewing experience
        /// </summary>
        [JsonProperty("content")]
        public string Content { get; set; }
    }
}
