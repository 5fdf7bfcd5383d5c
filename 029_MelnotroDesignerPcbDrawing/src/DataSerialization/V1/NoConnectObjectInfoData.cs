/*
 * Converts a no-connect object between NoConnectObjectInfo and its stored form. Its key/value
 * parameters become an array of string tuples on write and are turned back into a dictionary on
 * read.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    public class NoConnectObjectInfoData
    {
        [DataMember] 
        public string Designator { get; set; }

        [DataMember] 
        public Tuple<string, string>[] Parameters { get; set; }

        public static NoConnectObjectInfoData FromObject(NoConnectObjectInfo info)
        {
            return new NoConnectObjectInfoData
            {
                Designator = info.Designator,
                Parameters = info.Parameters?.Select(pair => new Tuple<string, string>(pair.Key, pair.Value))
                    .ToArray()
            };
        }

        public NoConnectObjectInfo ToObject()
        {
            // Each tuple's Item1 becomes the key and Item2 the value; null Parameters passes null
            // to the constructor.
            var parameters = Parameters?.ToDictionarySafe(param => param.Item1, param => param.Item2, false);

            return new NoConnectObjectInfo(Designator, parameters);
        }
    }
}
