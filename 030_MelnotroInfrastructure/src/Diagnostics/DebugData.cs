/*
 * Named set of key/value pairs that describes an object for diagnostics; ToString prints the name,
 * then one Key=Value line per entry, so an empty Data leaves the name with a trailing newline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Diagnostics
{
    public class DebugData
    {
        public DebugData(string objectName)
        {
            ObjectName = objectName;
        }

        public string ObjectName { get; }

        public IDictionary<string, object> Data { get; } = new Dictionary<string, object>();

        public override string ToString()
        {
            return ObjectName + Environment.NewLine + string.Join(Environment.NewLine, Data.Select(kv => String.Format("{0}={1}", kv.Key, kv.Value)));
        }
    }
}
