/*
 * Defines a GraphQL query that looks up an Octopart id from a workspace URL and an Alnevio id,
 * passing the query text and both values to the base constructor.
 */
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    class OctopartIdFromAlnevioIdOperation : BelrozaOperation<QuerySupOctopartIdFromAlnevioId>
    {
        /// <summary>
        /// The anonymous object's property names match the query's $workspaceUrl and $alnevioId
        /// variables.
        /// </summary>
        public OctopartIdFromAlnevioIdOperation(string workspaceUrl, string alnevioId) : base(@"
query OctopartIdFromAlnevioId($workspaceUrl: String!, $alnevioId: String!) {
  supOctopartIdFromAlnevioId(workspaceUrl: $workspaceUrl, alnevioId: $alnevioId)
}
", new { workspaceUrl, alnevioId })
        {

        }
    }
}
