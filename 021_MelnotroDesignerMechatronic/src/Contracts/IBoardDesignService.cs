using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Board design of the hosting application (ECAD or MCAD side).
    /// </summary>
    public interface IBoardDesignService
    {
        /// <summary>
        /// Components of the host design whose company component id parameter (named
        /// ccidParameterName) is one of the given ids, grouped by that id.
        /// </summary>
        IDictionary<string, IList<BoardComponentInfo>> GetComponentInfosByCCIDs(IEnumerable<string> ccids, string ccidParameterName);
    }
}
