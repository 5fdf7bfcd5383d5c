/*
 * Defines the query that lists a project's orders with reference, creator email, creation and ship
 * dates, board name, checkout URL, status, the requested quantity and the selected quote's total.
 */
namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    class ListProjectOrdersOperation : BelrozaOperation<Models.BelrozaGraphQL.QueryManListProjectOrders>
    {
        const string ManListProjectOrders =
            "\r\n" +
            "query ListProjectOrders($projectId: ID!) {\r\n" +
            "  manListProjectOrders(id: $projectId) {\r\n" +
            "    id\r\n" +
            "    reference\r\n" +
            "    createdBy {\r\n" +
            "      email\r\n" +
            "    }\r\n" +
            "    createdAt\r\n" +
            "    shipDate\r\n" +
            "    boardName\r\n" +
            "    checkoutURL\r\n" +
            "    rapidQuote {\r\n" +
            "      quoteRequest {\r\n" +
            "        qty\r\n" +
            "      }\r\n" +
            "      selectedQuote {\r\n" +
            "        total\r\n" +
            "      }\r\n" +
            "    }\r\n" +
            "    status\r\n" +
            "  }\r\n" +
            "}\r\n";

        /// <summary>
        /// projectId is sent as $projectId and handed to the field's id argument; the query types
        /// it ID!, so it must not be null.
        /// </summary>
        public ListProjectOrdersOperation(string projectId)
            : base(ManListProjectOrders, new
            {
                projectId
            })
        {
        }
    }
}
