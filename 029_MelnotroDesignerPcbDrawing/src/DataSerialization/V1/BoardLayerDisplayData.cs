/*
 * Data-contract shape of a board layer's display settings: the layer id, visibility and a
 * ColorData, converted by BoardLayerDisplayDataExtensions.
 */
using System.Runtime.Serialization;
using Contracts = Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class BoardLayerDisplayData
    {
        [DataMember]
        public uint V7LayerId { get; set; }

        [DataMember]
        public bool Visible { get; set; }

        [DataMember]
        public ColorData Color { get; set; }
    }


}
