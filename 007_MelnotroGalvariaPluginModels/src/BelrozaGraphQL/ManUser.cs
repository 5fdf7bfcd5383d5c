using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    /// <summary>
    /// Creator of an order, as given by ManOrder.CreatedBy. Every field is a plain string and stays
    /// null when the JSON leaves it out, so check it before display.
    /// </summary>
    public class ManUser
    {
        /// <summary>
        /// Identifier for the user
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// The username
        /// </summary>
        [JsonProperty("userName")]
        public string UserName { get; set; }

        /// <summary>
        /// The user's email
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// The user's first name
        /// </summary>
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// The user's last name
        /// </summary>
        [JsonProperty("lastName")]
        public string LastName { get; set; }
    }
}
