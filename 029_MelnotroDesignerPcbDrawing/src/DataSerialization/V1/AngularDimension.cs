/*
 * Converts two angular dimension settings, arrow position and elbow position, between the model
 * enums and their V1 data enums. Each setting has its own static class with a ToData and a
 * ToObject extension method, and each method is a switch from a member to the member of the same
 * name on the other side. Automatic is both an ordinary member and the fallback for any unnamed
 * value, in both directions, so an unknown number read from data loads as Automatic rather than
 * raising an error.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class AngularDimensionArrowPositionDataConverter
    {
        public static AngularDimensionArrowPositionData ToData(this AngularDimensionArrowPosition obj)
        {
            switch (obj)
            {
                case AngularDimensionArrowPosition.Automatic: return AngularDimensionArrowPositionData.Automatic;
                case AngularDimensionArrowPosition.Outside: return AngularDimensionArrowPositionData.Outside;
                case AngularDimensionArrowPosition.Inside: return AngularDimensionArrowPositionData.Inside;
                // A value such as (AngularDimensionArrowPosition)7 is saved as Automatic, and
                // reading it back gives Automatic, not 7.
                default: return AngularDimensionArrowPositionData.Automatic;
            }
        }
        public static AngularDimensionArrowPosition ToObject(this AngularDimensionArrowPositionData data)
        {
            switch (data)
            {
                case AngularDimensionArrowPositionData.Automatic: return AngularDimensionArrowPosition.Automatic;
                case AngularDimensionArrowPositionData.Outside: return AngularDimensionArrowPosition.Outside;
                case AngularDimensionArrowPositionData.Inside: return AngularDimensionArrowPosition.Inside;
                default: return AngularDimensionArrowPosition.Automatic;
            }
        }
    }

    internal static class AngularDimensionElbowPositionDataConverter
    {
        public static AngularDimensionElbowPositionData ToData(this AngularDimensionElbowPosition obj)
        {
            switch (obj)
            {
                case AngularDimensionElbowPosition.Automatic: return AngularDimensionElbowPositionData.Automatic;
                case AngularDimensionElbowPosition.Left: return AngularDimensionElbowPositionData.Left;
                case AngularDimensionElbowPosition.Right: return AngularDimensionElbowPositionData.Right;
                default: return AngularDimensionElbowPositionData.Automatic;
            }
        }
        public static AngularDimensionElbowPosition ToObject(this AngularDimensionElbowPositionData data)
        {
            switch (data)
            {
                case AngularDimensionElbowPositionData.Automatic: return AngularDimensionElbowPosition.Automatic;
                case AngularDimensionElbowPositionData.Left: return AngularDimensionElbowPosition.Left;
                case AngularDimensionElbowPositionData.Right: return AngularDimensionElbowPosition.Right;
                // Elbow data with an unnamed value loads as Automatic, matching the fallback used
                // when writing.
                default: return AngularDimensionElbowPosition.Automatic;
            }
        }
    }
}
