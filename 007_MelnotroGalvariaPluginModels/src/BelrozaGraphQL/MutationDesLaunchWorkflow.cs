/*
 * Maps the JSON field desLaunchWorkflow onto a typed payload property.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesLaunchWorkflow
{
	[JsonProperty("desLaunchWorkflow")]
	public DesLaunchWorkflowPayload DesLaunchWorkflow { get; set; }
}
