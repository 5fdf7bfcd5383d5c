/*
 * Defines the mutation that asks for rapid manufacturing quotes for a board quantity and board
 * metadata. The response carries the request id, a BOM resolution URL with issue and warning
 * counts, and the quotes, each with cost items, lead time, total and violations. The waitTime
 * value goes to the quotes field's wait argument, not to the mutation itself.
 */
using Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL;

namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    class CreateRapidQuoteRequestOperation : BelrozaOperation<Models.BelrozaGraphQL.MutationManCreateRapidQuoteRequest>
    {
        const string CreateRapidQuoteRequest =
            "\r\n" +
            "mutation CreateRapidQuoteRequest(\r\n" +
            "  $boardQuantity: Int!\r\n" +
            "  $boardMetadata: ManBoardMetaInput!\r\n" +
            "  $waitTime: Int!\r\n" +
            ") {\r\n" +
            "  manCreateRapidQuoteRequest(qty: $boardQuantity, meta: $boardMetadata) {\r\n" +
            "    id\r\n" +
            "    request {\r\n" +
            "      bomResolutionUrl\r\n" +
            "      meta {\r\n" +
            "        bomIssues {\r\n" +
            "          issueCount\r\n" +
            "          warningCount\r\n" +
            "        }\r\n" +
            "      }\r\n" +
            "    }\r\n" +
            "    quotes(wait: $waitTime) {\r\n" +
            "      id\r\n" +
            "      type\r\n" +
            "      items {\r\n" +
            "        category\r\n" +
            "        ident\r\n" +
            "        amount\r\n" +
            "      }\r\n" +
            "      leadtime\r\n" +
            "      total\r\n" +
            "      violations {\r\n" +
            "        field\r\n" +
            "        type\r\n" +
            "        description\r\n" +
            "      }\r\n" +
            "    }\r\n" +
            "  }\r\n" +
            "}\r\n";

        /// <summary>
        /// All three variables are non-null in the query (Int!, ManBoardMetaInput!, Int!), so
        /// boardMetadata must be supplied; it is serialized by the operation's Newtonsoft
        /// serializer.
        /// </summary>
        public CreateRapidQuoteRequestOperation(int boardQuantity, ManBoardMetaInput boardMetadata, int waitTime)
            : base(CreateRapidQuoteRequest, new
            {
                boardQuantity,
                boardMetadata,
                waitTime
            })
        {
        }
    }
}
