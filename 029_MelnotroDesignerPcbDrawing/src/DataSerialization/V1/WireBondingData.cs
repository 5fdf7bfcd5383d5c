/*
 * Converts wire-bonding information to and from a data-contract form. Layers are stored only by
 * their IDs, and bond finger pads are stored as per-component pad lists.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class WireBondingData
    {
        [DataMember]
        public uint[] BondLayers { get; set; }
        
        [DataMember]
        public uint[] DiePadLayers { get; set; }

        [DataMember]
        public ComponentPadsData[] BondFingerPads { get; set; }

        public static WireBondingData FromObject(WireBondingInformation obj)
        {
            if (obj == null)
                return null;

            return new WireBondingData
            {
                BondFingerPads = obj.BondFingerPads.Select(pair => ComponentPadsData.FromObject(pair.Value, pair.Key)).ToArray(),
                BondLayers = obj.BondLayers.Select(layer => layer.ID).ToArray(),
                DiePadLayers = obj.DiePadLayers.Select(layer => layer.ID).ToArray()
            };
        }

        public WireBondingInformation ToObject()
        {
            // Bond finger pads are rebuilt as a dictionary keyed by component designator, each
            // entry holding its converted pad list.
            var retval =  new WireBondingInformation
            {
                BondFingerPads = BondFingerPads.ToDictionarySafe(
                    comp => comp.ComponentDesignator,
                    comp => comp.Pads.Select(pads => pads.ToObject()).ToList())
            };

            // Only indices 0 and 1 are written into the layer arrays the new object already holds,
            // so each stored layer array needs at least two entries. Each rebuilt layer carries
            // only its ID.
            retval.BondLayers[0] = new V7_Layer {ID = BondLayers[0]};
            retval.BondLayers[1] = new V7_Layer { ID = BondLayers[1] };
            retval.DiePadLayers[0] = new V7_Layer { ID = DiePadLayers[0] };
            retval.DiePadLayers[1] = new V7_Layer { ID = DiePadLayers[1] };

            return retval;
        }
    }
}
