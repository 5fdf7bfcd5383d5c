/*
 * Maps dimension anchors, ordinate anchors and callout anchors between their in-memory types and
 * the V1 data-contract classes used for serialization. Each anchor kind has a ToData or FromObject
 * direction and a ToObject direction that copy fields one to one. Anchor-type enums go through
 * switch-based converters that throw on any value they do not list. Points and vectors pass
 * through the PointData and VectorData conversions, and a Units helper returns its numeric input
 * unchanged.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    #region DimensionAnchor

    internal static class DimensionAnchorDataExtensions
    {
        public static DimensionAnchorData ToData(this DimensionAnchor obj)
        {
            // Null in, null out, so an absent anchor stays absent when saved.
            if (obj == null)
                return null;

            // The anchor type goes through the converter rather than a cast, so the numeric values
            // of the two enums need not line up.
            return new DimensionAnchorData
            {
                AnchorType = DimensionAnchorTypeDataConverter.ToData(obj.AnchorType),
                PointOnPage = obj.PointOnPage.ToData(),
                SnapTargetItemId = obj.SnapTargetItemId,
                SnapId = obj.SnapId,
            };
        }

        public static DimensionAnchor ToObject(this DimensionAnchorData data)
        {
            // Mirrors ToData: a missing anchor reads back as null.
            if (data == null)
                return null;

            return new DimensionAnchor
            {
                AnchorType = DimensionAnchorTypeDataConverter.ToObject(data.AnchorType),
                PointOnPage = data.PointOnPage.ToObject(),
                SnapTargetItemId = data.SnapTargetItemId,
                SnapId = data.SnapId
            };
        }
    }

    /// <summary>Data transfer representation of <see cref="DimensionAnchor"/>.</summary>
    [DataContract(Name = "DimensionAnchor")]
    internal class DimensionAnchorData
    {
        [DataMember]
        public DimensionAnchorTypeData AnchorType { get; set; }
        [DataMember]
        public PointData PointOnPage { get; set; }
        [DataMember]
        public int SnapTargetItemId { get; set; }
        [DataMember]
        public string SnapId { get; set; }
    }

    /// <summary>
    /// A page-point anchor is stored as PagePoint but is named PointOnPage in memory; Snap maps to
    /// Snap.
    /// </summary>
    internal static class DimensionAnchorTypeDataConverter
    {
        public static DimensionAnchorTypeData ToData(this DimensionAnchorType obj)
        {
            switch (obj)
            {
                case DimensionAnchorType.PointOnPage:
                    return DimensionAnchorTypeData.PagePoint;
                case DimensionAnchorType.Snap:
                    return DimensionAnchorTypeData.Snap;
                default:
                    // Any value added to DimensionAnchorType needs a case here and in ToObject, or
                    // saving and loading it throws.
                    throw new Exception("Unknown value: " + obj);
            }
        }

        public static DimensionAnchorType ToObject(DimensionAnchorTypeData data)
        {
            switch (data)
            {
                case DimensionAnchorTypeData.PagePoint:
                    return DimensionAnchorType.PointOnPage;
                case DimensionAnchorTypeData.Snap:
                    return DimensionAnchorType.Snap;
                default:
                    throw new Exception("Unknown value: " + data);
            }
        }
    }

    #endregion

    #region CalloutAnchor

    internal static class AnchorDataExtensions
    {
        /// <summary>
        /// Ordinate anchors reuse the dimension anchor type converter, so only PointOnPage and Snap
        /// are accepted.
        /// </summary>
        public static AnchorData ToData(this Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.Anchor obj)
        {
            return new AnchorData
            {
                AnchorType = DimensionAnchorTypeDataConverter.ToData(obj.AnchorType),
                ItemId = obj.ItemId,
                SnapId = obj.SnapId,
            };
        }

        public static Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.Anchor ToObject(this AnchorData data)
        {
            // Rebuilds the anchor through its constructor, passing type, item ID and snap ID in
            // that order.
            return new Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.Anchor(DimensionAnchorTypeDataConverter.ToObject(data.AnchorType), data.ItemId, data.SnapId);
        }
    }

    /// <summary>Data transfer representation of <see cref="Interfaces.Data.Document.Page.Items.Dimensions.Ordinate.Anchor"/>.</summary>
    [DataContract(Name = "Anchor")]
    internal class AnchorData
    {
        [DataMember]
        public DimensionAnchorTypeData AnchorType { get; set; }
        [DataMember]
        public int ItemId { get; set; }
        [DataMember]
        public string SnapId { get; set; }
    }

    /// <summary>Data transfer representation of <see cref="CalloutAnchor"/>.</summary>
    [DataContract(Name = "CalloutAnchor")]
    internal class CalloutAnchorData
    {
        [DataMember]
        public CalloutAnchorTypeData AnchorType { get; set; }
        [DataMember]
        public PointData PointOnPage { get; set; }
        [DataMember]
        public PointData ContentPoint { get; set; }
        [DataMember]
        public VectorData SnapPointOffset { get; set; }
        [DataMember]
        public int SnapTargetItemId { get; set; }
        [DataMember]
        public string SnapId { get; set; }

        /// <summary>
        /// Copies every field: both points and the snap offset are stored regardless of AnchorType.
        /// </summary>
        public static CalloutAnchorData FromObject(CalloutAnchor obj)
        {
            return new CalloutAnchorData
            {
                AnchorType = CalloutAnchorTypeDataConverter.FromObject(obj.AnchorType),
                PointOnPage = PointData.FromObject(obj.PointOnPage),
                ContentPoint = PointData.FromObject(obj.ContentPoint),
                SnapPointOffset = VectorData.FromObject(obj.SnapPointOffset),
                SnapTargetItemId = obj.SnapTargetItemId,
                SnapId = obj.SnapId,
            };
        }

        /// <summary>
        /// Reverse of FromObject, reading from this instance's own members.
        /// </summary>
        public CalloutAnchor ToObject()
        {
            return new CalloutAnchor
            {
                AnchorType = CalloutAnchorTypeDataConverter.ToObject(AnchorType),
                PointOnPage = PointOnPage.ToObject(),
                ContentPoint = ContentPoint.ToObject(),
                SnapPointOffset = SnapPointOffset.ToObject(),
                SnapTargetItemId = SnapTargetItemId,
                SnapId = SnapId
            };
        }
    }

    /// <summary>
    /// Callout anchor types map by identical names for all three values; an unlisted value throws
    /// in either direction.
    /// </summary>
    internal static class CalloutAnchorTypeDataConverter
    {
        public static CalloutAnchorTypeData FromObject(CalloutAnchorType obj)
        {
            switch (obj)
            {
                case CalloutAnchorType.PointOnPage:
                    return CalloutAnchorTypeData.PointOnPage;
                case CalloutAnchorType.ContentPoint:
                    return CalloutAnchorTypeData.ContentPoint;
                case CalloutAnchorType.Snap:
                    return CalloutAnchorTypeData.Snap;
                default:
                    throw new Exception("Unknown value: " + obj);
            }
        }

        public static CalloutAnchorType ToObject(CalloutAnchorTypeData data)
        {
            switch (data)
            {
                case CalloutAnchorTypeData.PointOnPage:
                    return CalloutAnchorType.PointOnPage;
                case CalloutAnchorTypeData.ContentPoint:
                    return CalloutAnchorType.ContentPoint;
                case CalloutAnchorTypeData.Snap:
                    return CalloutAnchorType.Snap;
                default:
                    throw new Exception("Unknown value: " + data);
            }
        }
    }

    #endregion

    /// <summary>
    /// Both methods return their argument unchanged, so V1 data holds values in the same units as
    /// the in-memory model.
    /// </summary>
    internal static class Units
    {
        public static double PointsData(double points)
        {
            return points;
        }

        public static double AngleDegreesData(double points)
        {
            return points;
        }
    }
}
