/*
 * Maps the JSON field desUploadProject onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;
using Newtonsoft.Json;

public class MutationDesUploadProject
{
	[JsonProperty("desUploadProject")]
	public DesUploadProjectPayload DesUploadProject { get; set; }
}
