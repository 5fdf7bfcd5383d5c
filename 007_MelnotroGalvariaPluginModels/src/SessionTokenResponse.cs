/*
 * Maps the JSON "token" field onto Token through Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace Melnotro.Galvaria.Plugin.Models
{
    class SessionTokenResponse
    {
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
