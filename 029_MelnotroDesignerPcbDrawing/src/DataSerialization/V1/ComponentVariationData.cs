/*
 * Serializable component variation: designator, variation kind and footprint, copied field by
 * field in both directions by FromObject and ToObject.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "Variation")]
    internal class ComponentVariationData
    {

        [DataMember]
        public EDP.TVariationKind VariationKind { get; set; }
        [DataMember]
        public string Designator { get; set; }
        [DataMember]
        public string Footprint { get; set; }

        /// <summary>
        /// Neither FromObject nor ToObject reads or writes Parameters, so it is not carried through
        /// conversion and stays whatever deserialization supplies.
        /// </summary>
        [ObsoleteV17]
        [DataMember]
        public IEnumerable<Tuple<string, string>> Parameters { get; set; }

        public static ComponentVariationData FromObject(ComponentVariation obj)
        {
            return new ComponentVariationData
            {
                Designator = obj.Designator,
                VariationKind = obj.VariationKind,
                Footprint = obj.Footprint,
            };
        }

        public ComponentVariation ToObject()
        {
            return new ComponentVariation
            {
                Designator = Designator,
                VariationKind = VariationKind,
                Footprint = Footprint
            };
        }
    }
}
