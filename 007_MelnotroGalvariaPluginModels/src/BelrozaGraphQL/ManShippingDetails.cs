using Newtonsoft.Json;
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Shipping address information
    /// </summary>
    public class ManShippingDetails
    {
        /// <summary>
        /// Ship to name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Ship to email
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Ship to phone number
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }

        /// <summary>
        /// Ship to address line 1
        /// </summary>
        [JsonProperty("line1")]
        public string Line1 { get; set; }

        /// <summary>
        /// Ship to address line 2
        /// </summary>
        [JsonProperty("line2")]
        public string Line2 { get; set; }

        /// <summary>
        /// Ship to country
        /// </summary>
        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// Ship to city
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// Ship to state
        /// </summary>
        [JsonProperty("state")]
        public string State { get; set; }

        /// <summary>
        /// Ship to postal code
        /// </summary>
        [JsonProperty("postal")]
        public string Postal { get; set; }

        /// <summary>
        /// Ship method
        /// </summary>
        [JsonProperty("method")]
        public ManShippingMethod Method { get; set; }
    }
}
