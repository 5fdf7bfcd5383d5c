/*
 * Converts snap anchor types between SnapAnchorType and the stored SnapAnchorTypeData, matching
 * the three kinds by name. These are plain static methods rather than extensions.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Defines the different kinds of connection points for snapping.
    /// </summary>
    internal enum SnapAnchorTypeData
    {
        PointOnPage,
        ContentPoint,
        Snap
    }

    internal static class SnapAnchorTypeDataConverter
    {
        /// <summary>
        /// Values outside the three named kinds fall back to PointOnPage instead of throwing.
        /// </summary>
        public static SnapAnchorTypeData FromObject(SnapAnchorType obj)
        {
            switch (obj)
            {
                case SnapAnchorType.PointOnPage: return SnapAnchorTypeData.PointOnPage;
                case SnapAnchorType.ContentPoint: return SnapAnchorTypeData.ContentPoint;
                case SnapAnchorType.Snap: return SnapAnchorTypeData.Snap;
                default: return SnapAnchorTypeData.PointOnPage;
            }
        }

        /// <summary>
        /// Same fallback on load: an unknown stored number becomes PointOnPage.
        /// </summary>
        public static SnapAnchorType ToObject(SnapAnchorTypeData data)
        {
            switch (data)
            {
                case SnapAnchorTypeData.PointOnPage: return SnapAnchorType.PointOnPage;
                case SnapAnchorTypeData.ContentPoint: return SnapAnchorType.ContentPoint;
                case SnapAnchorTypeData.Snap: return SnapAnchorType.Snap;
                default: return SnapAnchorType.PointOnPage;
            }
        }
    }
}
