/*
 * Stores one harness pin as its designator plus its cavity parts; a null parts sequence stays null
 * instead of becoming an empty array, and HarnessComponentData reads that null as an empty cavity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    public class HarnessPinData
    {
        [DataMember]
        public string Designator { get; set; }

        [DataMember]
        public CavityPartData[] Parts { get; set; }

        public static HarnessPinData ToData(string pin, IEnumerable<HarnessCavityPartInfo> parts) =>
            new HarnessPinData()
            {
                Designator = pin,
                Parts = parts?.Select(part => CavityPartData.ToData(part)).ToArray()
            };
    }
}
