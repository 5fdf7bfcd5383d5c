/*
 * Copies a harness bundle's designator, length and two end-vertex connection point ids between
 * HarnessBundleInfo and a data-contract form that is written to and read from stored documents.
 * FromObject and ToObject move the same four fields in opposite directions, so a field added to
 * one must also be added to the other or it is lost on a round trip.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Scene;
using HarnessGeometryInformation = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.HarnessGeometryInformation;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [global::System.Runtime.Serialization.DataContract]
    internal class HarnessBundleInfoData
    {
        [global::System.Runtime.Serialization.DataMember]
        public double Length { get; set; }
        [global::System.Runtime.Serialization.DataMember]
        public string Designator { get; set; }
        [global::System.Runtime.Serialization.DataMember]
        public string EndVertexConnectionPontId1 { get; set; }
        [global::System.Runtime.Serialization.DataMember]
        public string EndVertexConnectionPontId2 { get; set; }

        /// <summary>
        /// Reads info without a null check, so a null bundle throws; in the code shown it is called
        /// only for entries of a layout drawing's Bundles list.
        /// </summary>
        public static HarnessBundleInfoData FromObject(HarnessBundleInfo info)
        {
            return new HarnessBundleInfoData
            {
                Designator = info.Designator,
                Length = info.Length,
                EndVertexConnectionPontId1 = info.EndVertexConnectionPontId1,
                EndVertexConnectionPontId2 = info.EndVertexConnectionPontId2,
            };
        }

        public HarnessBundleInfo ToObject()
        {
            return new HarnessBundleInfo
            {
                Designator = Designator,
                Length = Length,
                EndVertexConnectionPontId1 = EndVertexConnectionPontId1,
                EndVertexConnectionPontId2 = EndVertexConnectionPontId2
            };
        }

    }
}
