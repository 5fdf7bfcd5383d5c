/*
 * Defines the mutation that orders a quantity of boards for an existing assembly and reads back
 * the order id, checkout URL, selected quote id and status.
 */
namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    class CreateOrderOperation : BelrozaOperation<Models.BelrozaGraphQL.MutationManCreateOrder>
    {
        const string CreateOrder =
            "\r\n" +
            "mutation CreateOrder($boardQuantity: Int!, $assemblyId: ID!) {\r\n" +
            "  manCreateOrder(qty: $boardQuantity, assemblyId: $assemblyId) {\r\n" +
            "    order {\r\n" +
            "      id\r\n" +
            "      checkoutURL\r\n" +
            "      rapidQuote {\r\n" +
            "        selectedQuote {\r\n" +
            "          id\r\n" +
            "        }\r\n" +
            "      }\r\n" +
            "      status\r\n" +
            "    }\r\n" +
            "  }\r\n" +
            "}\r\n";

        /// <summary>
        /// The property names become $boardQuantity and $assemblyId; the query passes the quantity
        /// on as the qty argument.
        /// </summary>
        public CreateOrderOperation(int boardQuantity, string assemblyId)
            : base(CreateOrder, new
            {
                boardQuantity,
                assemblyId
            })
        {
        }
    }
}
