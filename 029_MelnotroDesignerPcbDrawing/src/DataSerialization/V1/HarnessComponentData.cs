/*
 * Converts a harness component between HarnessComponentInfo and its stored form: designator,
 * associated part designators, and the cavity parts grouped by pin. Writing fills both the per-pin
 * Pins array and a flat CavityParts array. Reading prefers Pins and falls back to CavityParts only
 * when Pins is absent, so data that holds only the flat list still loads.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using Data = HarnessComponentInfo;
    [DataContract]
    internal class HarnessComponentData
    {
        [DataMember]
        public string Designator { get; set; }
        
        [DataMember]
        public string[] AssociatedParts { get; set; }

        [ObsoleteV24]
        [DataMember]
        public CavityPartData[] CavityParts { get; set; }

        [DataMember]
        public HarnessPinData[] Pins { get; set; }

        /// <summary>
        /// Each PartCavities entry becomes one pin keyed by its pin designator. For CavityParts,
        /// null cavity lists are skipped and the rest are flattened, so pins with lists [a,b] and
        /// [c] give CavityParts [a,b,c].
        /// </summary>
        public static HarnessComponentData FromObject(Data info) =>
            new HarnessComponentData()
            {
                Designator = info.Designator,
                AssociatedParts = info.AssociatedParts?.ToArray(),
                CavityParts = info.PartCavities?.Values.Where(x => x != null).SelectMany(
                        cavityList => cavityList)?.Select(cavity => CavityPartData.ToData(cavity)).ToArray(),
                Pins = info.PartCavities?.Select(pair => HarnessPinData.ToData(pair.Key, pair.Value)).ToArray()
            };

        public Data ToObject()
        {
            HarnessComponentInfo obj = new HarnessComponentInfo(Designator)
            {
                AssociatedParts = AssociatedParts?.ToList(),
            };

            if (Pins != null)
            {
                foreach (var pin in Pins)
                {
                    // A pin stored with null Parts is restored as an empty cavity so that the pin
                    // survives the round trip, while an empty Parts array adds no cavity at all.
                    if (pin.Parts != null)
                    {
                        foreach (var part in pin.Parts)
                        {
                            obj.AddPartCavity(part.ToObject());
                        }
                    }
                    else
                    {
                        obj.AddPartEmptyCavity(pin.Designator);
                    }
                }
            }
            else if (CavityParts != null) // backward compatibility
            {
                foreach (var part in CavityParts)
                {
                    obj.AddPartCavity(part.ToObject());
                }
            }

            return obj;
        }

    }
}
