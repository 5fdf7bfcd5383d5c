/*
 * Maps the JSON field desTerminateWorkflows onto a typed payload property with Newtonsoft.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using Newtonsoft.Json;

public class MutationDesTerminateWorkflows
{
	[JsonProperty("desTerminateWorkflows")]
	public DesTerminateWorkflowsPayload DesTerminateWorkflows { get; set; }
}
