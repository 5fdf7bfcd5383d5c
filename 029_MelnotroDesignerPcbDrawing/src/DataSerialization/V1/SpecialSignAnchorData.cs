/*
 * Serializes a special sign anchor's snap ID, point offset and target item ID. The resolved Snap
 * object is not stored and must be found again from SnapId after loading.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class SpecialSignAnchorData
    {
        [DataMember]
        public string SnapId { get; set; }

        [DataMember]
        public VectorData SnapPointOffset { get; set; }

        [DataMember]
        public int SnapTargetItemId { get; set; }

        public static SpecialSignAnchorData FromObject(SpecialSignAnchor obj)
        {
            // A missing anchor is stored as null.
            if (obj == null)
                return null;

            return new SpecialSignAnchorData
            {
                SnapId = obj.SnapId,
                SnapPointOffset = VectorData.FromObject(obj.SnapPointOffset),
                SnapTargetItemId = obj.SnapTargetItemId
            };
        }

        public SpecialSignAnchor ToObject()
        {
            // SnapId goes through the model's setter, which leaves Snap null because no snap is
            // attached yet.
            return new SpecialSignAnchor
            {
                SnapId = SnapId,
                SnapPointOffset = SnapPointOffset.ToObject(),
                SnapTargetItemId  = SnapTargetItemId
            };
        }
    }
}
