/*
 * Defines the mutation that turns a quote request into an assembly for a project, optionally tied
 * to a commit, and reads back the assembly id, its board meta id, project, commit, variant and BOM
 * selection.
 */
namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    class CreateAssemblyOperation : BelrozaOperation<Models.BelrozaGraphQL.MutationManCreateAssembly>
    {
        const string CreateAssembly =
            "\r\n" +
            "mutation CreateAssembly($quoteRequestId: ID!, $commitId: ID, $projectId: ID!) {\r\n" +
            "  manCreateAssembly(\r\n" +
            "    quoteRequest: $quoteRequestId\r\n" +
            "    commitId: $commitId\r\n" +
            "    projectId: $projectId\r\n" +
            "  ) {\r\n" +
            "    assembly {\r\n" +
            "      id\r\n" +
            "      boardMeta {\r\n" +
            "        id\r\n" +
            "      }\r\n" +
            "      projectId\r\n" +
            "      commitId\r\n" +
            "      variant\r\n" +
            "      bomSelection\r\n" +
            "    }\r\n" +
            "  }\r\n" +
            "}\r\n";

        /// <summary>
        /// The anonymous object's property names become the GraphQL variable names, so each
        /// parameter name must match $quoteRequestId, $commitId or $projectId; only commitId is
        /// typed nullable in the query.
        /// </summary>
        public CreateAssemblyOperation(string quoteRequestId, string commitId, string projectId)
            : base(CreateAssembly, new
            {
                quoteRequestId,
                commitId,
                projectId
            })
        {
        }
    }
}
