/*
 * Serializes a snap anchor, which ties an item to a page point or to a snap primitive. Most values
 * are written more than once: the anchor type into AnchorType, AnchorType2 and AnchorTypeV3, the
 * point into PointOnPage and ContentPoint, the snap id into SnapId and SnapIdV2, and the
 * designation into two fields. ToObject prefers the newer field of each pair and passes the older
 * one in as an argument or fallback. When only a snap id is present, it looks the snap primitive
 * up by that id.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    using System.Runtime.Serialization;
    using Melnotro.Designer.PcbDrawing.Contracts;

    [DataContract(Name = "DimensionAnchor")]
    class SnapAnchorData
    {

        [DataMember]
        [ObsoleteV19]
        public SnapAnchorTypeData AnchorType { get; set; }

        /// <summary>
        /// Obsolete.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public SnapAnchorTypeData? AnchorType2 { get; set; }

        [DataMember]
        public int? AnchorTypeV3 { get; set; }

        [DataMember]
        public PointData PointOnPage { get; set; }

        /// <summary>
        /// Obsolete
        /// </summary>
        [DataMember]
        public PointData ContentPoint { get; set; }

        [DataMember]
        public VectorData SnapPointOffset { get; set; }

        [DataMember]
        public int SnapTargetItemId { get; set; }

        /// <summary>
        /// Obsolete V18
        /// </summary>
        [DataMember]
        [ObsoleteV18]
        public string SnapId { get; set; }

        [DataMember]
        public string SnapIdV2 { get; set; }

        [DataMember]
        [ObsoleteV19]
        public DrawingSnapDesignationData SnapDesignationData { get; set; }

        [DataMember]
        public int? SnapDesignationDataV2 { get; set; }

        [DataMember]
        public DrawingSnapPrimitiveData Snap { get; set; }
        public static SnapAnchorData FromObject(SnapAnchor obj)
        {
            if (obj == null)
            {
                return null;
            }

            SnapAnchorData snapAnchorData = new SnapAnchorData
                                            {
                                                AnchorType = SnapAnchorTypeDataConverter.FromObject(obj.AnchorType),
                                                AnchorType2 = SnapAnchorTypeDataConverter.FromObject(obj.AnchorType),
                                                AnchorTypeV3 = obj.AnchorType.ToDataV2(),
                                                PointOnPage = PointData.FromObject(obj.AnchorPoint),
                                                ContentPoint = PointData.FromObject(obj.AnchorPoint),
                                                SnapPointOffset = VectorData.FromObject(obj.SnapPointOffset),
                                                SnapTargetItemId = obj.SnapTargetItemId
                                            };

            // For rectangle snaps, SnapId gets the id converted by GetOldRectIndex, while SnapIdV2
            // always holds the unparsed id as it is. For other snap types, and when Snap is null,
            // the two fields are equal.
            snapAnchorData.SnapId = obj.Snap?.SnapType == DrawingSnapType.Rectangle
                                        ? DrawingSnapPrimitiveIndex.GetOldRectIndex(obj.UnparsedSnapId)
                                        : obj.UnparsedSnapId;
            snapAnchorData.SnapIdV2 = obj.UnparsedSnapId;

            // When there is no snap, the designation is stored as DrawingSnapDesignation.None in
            // both forms.
            snapAnchorData.SnapDesignationData = DrawingSnapDesignationDataConverter.FromObject(obj.Snap?.SnapDesignation ?? DrawingSnapDesignation.None);
            snapAnchorData.SnapDesignationDataV2 = (obj.Snap?.SnapDesignation ?? DrawingSnapDesignation.None).ToDataV2();

            snapAnchorData.Snap = obj.Snap.ToData();
            return snapAnchorData;
        }

        /// <summary>
        /// An instance shortcut for the static overload, which also accepts a null argument.
        /// </summary>
        public SnapAnchor ToObject() => ToObject(this);

        public static SnapAnchor ToObject(SnapAnchorData data)
        {
            if (data == null)
            {
                return null;
            }

            // The anchor type's fallback comes from AnchorType2 when it has a value, and from
            // AnchorType otherwise. The snap id prefers SnapIdV2 over SnapId. A missing
            // PointOnPage gives the point (0,0).
            var result = new SnapAnchor
                         {
                             AnchorType = data.AnchorTypeV3.ToObject(data.AnchorType2.HasValue ? SnapAnchorTypeDataConverter.ToObject(data.AnchorType2.Value) : SnapAnchorTypeDataConverter.ToObject(data.AnchorType)),
                             AnchorPoint = data.PointOnPage?.ToObject(true) ?? new System.Windows.Point(),
                             SnapPointOffset = data.SnapPointOffset.ToObject(),
                             SnapTargetItemId = data.SnapTargetItemId,
                             UnparsedSnapId = data.SnapIdV2 ?? data.SnapId,
                             UnparsedSnapDesignation = data.SnapDesignationDataV2.ToObject(DrawingSnapDesignationDataConverter.ToObject(data.SnapDesignationData)),
                             Snap = data.Snap.ToObject()
                         };

            // When the data names a snap id but carries no Snap primitive, the primitive is looked
            // up from the id. If one is found, it takes the saved designation, and an anchor typed
            // as PointOnPage is switched to Snap.
            if (!string.IsNullOrEmpty(result.UnparsedSnapId) && result.Snap == null)
            {
                result.Snap = DrawingSnapPrimitiveIndex.GetPrimitive(result.UnparsedSnapId);
                if (result.Snap != null)
                {
                    result.Snap.SnapDesignation = result.UnparsedSnapDesignation;
                    if (result.AnchorType == SnapAnchorType.PointOnPage)
                    {
                        result.AnchorType = SnapAnchorType.Snap;
                    }
                }
            }
            return result;
        }
    }
}
