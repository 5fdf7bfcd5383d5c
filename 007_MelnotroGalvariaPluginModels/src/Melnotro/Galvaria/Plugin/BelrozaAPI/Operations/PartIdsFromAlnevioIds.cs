/*
 * Wraps the supPartIdsFromAlnevioIds query so a whole sequence of ids is resolved in one request.
 */
using System.Collections.Generic;

namespace Melnotro.Galvaria.Plugin.BelrozaAPI.Operations
{
    /// <summary>
    /// Maps a list of AlnevioIds to part ids through one query.
    /// </summary>
    class PartIdsFromAlnevioIds : BelrozaOperation<Models.BelrozaGraphQL.QuerySupPartIdsFromAlnevioIds>
    {
        const string SupPartsFromAlnevioIds =
            "\r\n" +
            "query PartIdsFromAlnevioIds($alnevioIds: [String!]!) {\r\n" +
            "  supPartIdsFromAlnevioIds(alnevioIds: $alnevioIds)\r\n" +
            "}\r\n";

        /// <summary>
        /// The sequence goes out as a JSON array; the type [String!]! rejects a null list or null
        /// elements.
        /// </summary>
        public PartIdsFromAlnevioIds(IEnumerable<string> alnevioIds)
            : base(SupPartsFromAlnevioIds, new
            {
                alnevioIds
            })
        {
        }
    }
}
