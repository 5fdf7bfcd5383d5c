/*
 * Carries the fields for a new user: workspace URL, user name, password, first and last name and
 * email, all plain strings.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesCreateUserInput
    {
        [Newtonsoft.Json.JsonProperty("workspaceUrl", Required = Newtonsoft.Json.Required.Default)]
        public string WorkspaceUrl { get; set; }
        
        [Newtonsoft.Json.JsonProperty("userName", Required = Newtonsoft.Json.Required.Default)]
        public string UserName { get; set; }
        
        /// <summary>
        /// Password is an ordinary string property, so it is written into the JSON along with the
        /// other members whenever the object is serialized.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("password", Required = Newtonsoft.Json.Required.Default)]
        public string Password { get; set; }
        
        [Newtonsoft.Json.JsonProperty("firstName", Required = Newtonsoft.Json.Required.Default)]
        public string FirstName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("lastName", Required = Newtonsoft.Json.Required.Default)]
        public string LastName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("email", Required = Newtonsoft.Json.Required.Default)]
        public string Email { get; set; }
    }
}

#pragma warning restore 1591
