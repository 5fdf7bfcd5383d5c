/*
 * Maps the JSON field admOrganizations onto a list of AdmOrganization objects.
 */
namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

using System.Collections.Generic;
using Newtonsoft.Json;

public class QueryAdmOrganizations
{
	[JsonProperty("admOrganizations")]
	public List<AdmOrganization> AdmOrganizations { get; set; }
}
