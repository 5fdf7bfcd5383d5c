/*
 * Describes one user: their ids and names, email, a picture URL string and the groups they belong
 * to, each mapped from a camelCase JSON key.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesUser
    {
        [JsonProperty("pictureUrl")]
        public string PictureUrl { get; set; }

        [JsonProperty("groups")]
        public List<DesUserGroup> Groups { get; set; }

        /// <summary>
        /// UserId serves as the identifier here; unlike DesUserGroup, this class has no separate id
        /// field.
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }
    }
}
