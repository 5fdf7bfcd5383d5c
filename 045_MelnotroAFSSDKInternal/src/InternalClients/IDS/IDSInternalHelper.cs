/*
 * Adds an extension method that copies any string sequence into a new _StringList, in the
 * sequence's order.
 */
using System.Collections.Generic;

namespace Melnotro.AFSSDK.Internal.InternalClients.IDS
{
    public static class IDSInternalHelper
    {
        public static _StringList ToStringList(this IEnumerable<string> source)
        {
            // A null source gives null, not an empty list, so callers can tell "no list" from
            // "empty list".
            if (source == null) return null;
            var retVal = new _StringList();
            retVal.AddRange(source);
            return retVal;
        }
    }
}
